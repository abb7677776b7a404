/*
 * Form shape used by both the design unit create and edit modals: Name is required and Remark is
 * an optional three-row text area.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.DesignUnit.ViewModels
{
    public class CreateEditDesignUnitViewModel
    {
        [Required]
        [Display(Name = "DesignUnitName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "DesignUnitRemark")]
        public string Remark { get; set; }
    }
}
