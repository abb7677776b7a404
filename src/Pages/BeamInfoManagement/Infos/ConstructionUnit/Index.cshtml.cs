/*
 * The construction unit list page model does no loading: OnGetAsync only awaits an already
 * completed task.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.ConstructionUnit
{
    public class IndexModel : BeamInfoManagementPageModel
    {
        /// <summary>
        /// Has no [BindProperty], so Razor Pages never fills it from the request and it stays null
        /// here. Its type only supplies the filter input's label key and small control size.
        /// </summary>
        public ConstructionUnitFilterInput ConstructionUnitFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }

    public class ConstructionUnitFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "ConstructionUnitName")]
        public string Name { get; set; }
    }
}
