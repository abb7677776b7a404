/*
 * The supervision unit list page model loads nothing: OnGetAsync only awaits a completed task.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.SupervisionUnit
{
    public class IndexModel : BeamInfoManagementPageModel
    {
        /// <summary>
        /// Has no [BindProperty], so it is never bound from the request and is null in the handler.
        /// Its type only describes the small Name filter input.
        /// </summary>
        public SupervisionUnitFilterInput SupervisionUnitFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }

    public class SupervisionUnitFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "SupervisionUnitName")]
        public string Name { get; set; }
    }
}
