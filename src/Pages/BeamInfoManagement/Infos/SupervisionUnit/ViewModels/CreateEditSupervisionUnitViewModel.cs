/*
 * Form shape shared by the supervision unit create and edit modals: Name is required, Remark is an
 * optional three-row text area, and the Display names act as label keys.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit.ViewModels
{
    public class CreateEditSupervisionUnitViewModel
    {
        [Required]
        [Display(Name = "SupervisionUnitName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "SupervisionUnitRemark")]
        public string Remark { get; set; }
    }
}
