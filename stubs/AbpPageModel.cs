// Stand-in for ABP's AbpPageModel (Volo.Abp.AspNetCore.Mvc), a package no registry serves here:
// the members the module's page models call.
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider => HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected IObjectMapper ObjectMapper { get; } = new MapsterObjectMapper();

        protected virtual NoContentResult NoContent() => new NoContentResult();
    }
}
