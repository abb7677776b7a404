using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Pages.BeamInfoManagement
{
    /// <summary>
    /// Base of the module's page models.
    /// </summary>
    public abstract class BeamInfoManagementPageModel : AbpPageModel
    {
    }
}
