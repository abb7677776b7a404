/*
 * Create and edit form model for a concrete strength; Name is required for validation to pass,
 * while Remark is an optional free-text field shown as a three-row text area.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.BeamInfoManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConcreteStrength.ViewModels
{
    public class CreateEditConcreteStrengthViewModel
    {
        [Required]
        [Display(Name = "ConcreteStrengthName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "ConcreteStrengthRemark")]
        public string Remark { get; set; }
    }
}
