/*
 * The project info list page model does no work on load: OnGetAsync only awaits a completed task.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ProjectInfo
{
    public class IndexModel : BeamInfoManagementPageModel
    {
        /// <summary>
        /// Lacks [BindProperty], so the request never fills it and it stays null in the handler.
        /// Its type supplies the filter field's label key and small size.
        /// </summary>
        public ProjectInfoFilterInput ProjectInfoFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }

    public class ProjectInfoFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "ProjectInfoName")]
        public string Name { get; set; }
    }
}
