/*
 * Backs the beam type index page; the GET handler does no work, and BeamTypeFilter has no
 * BindProperty attribute or initializer, so it stays null when the page renders.
 */
using Zalvotia.Ics.BeamInfoManagement.Localization;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement.Infos.BeamType;

public class IndexModel : BeamInfoManagementPageModel
{
    public BeamTypeFilterInput BeamTypeFilter { get; set; }

    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
