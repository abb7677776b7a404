/*
 * Form shape shared by the construction unit create and edit modals: Name is required, Remark is
 * an optional three-row text area, and the Display names serve as label keys.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit.ViewModels
{
    public class CreateEditConstructionUnitViewModel
    {
        [Required]
        [Display(Name = "ConstructionUnitName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "ConstructionUnitRemark")]
        public string Remark { get; set; }
    }
}
