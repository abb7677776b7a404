/*
 * Form model for the beam type create and edit pages; Name must be supplied to pass validation,
 * while Remark is optional and shown as a three-row text area.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.BeamInfoManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType.ViewModels
{
    public class CreateEditBeamTypeViewModel
    {
        [Required]
        [Display(Name = "BeamTypeName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "BeamTypeRemark")]
        public string Remark { get; set; }
    }
}
