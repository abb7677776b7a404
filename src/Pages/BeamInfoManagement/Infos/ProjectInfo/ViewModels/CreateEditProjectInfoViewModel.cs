/*
 * Form shape shared by the project info create and edit modals: Name is required and Remark is an
 * optional three-row text area.
 */
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using System.ComponentModel.DataAnnotations;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ProjectInfo.ViewModels
{
    public class CreateEditProjectInfoViewModel
    {
        [Required]
        [Display(Name = "ProjectInfoName")]
        public string Name { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "ProjectInfoRemark")]
        public string Remark { get; set; }
    }
}
