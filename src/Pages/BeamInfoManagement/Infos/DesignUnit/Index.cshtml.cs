/*
 * The design unit list page model loads no data; OnGetAsync only awaits a completed task.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.DesignUnit
{
    public class IndexModel : BeamInfoManagementPageModel
    {
        /// <summary>
        /// Not marked [BindProperty], so it is never bound from the request and is null in the
        /// handler. Its type describes the filter inputs.
        /// </summary>
        public DesignUnitFilterInput DesignUnitFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }
    }

    /// <summary>
    /// Two small filter inputs, Name and Remark, each labelled through its Display name.
    /// </summary>
    public class DesignUnitFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "DesignUnitName")]
        public string Name { get; set; }

        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "DesignUnitRemark")]
        public string Remark { get; set; }
    }
}
