/*
 * ABP module that registers the web services and the SQLite context and creates the schema once
 * the application initializes. It also supplies the request pipeline, which Program applies after
 * initialization.
 */
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.BeamInfoManagement.EntityFrameworkCore;
using Zalvotia.Ics.BeamInfoManagement.Localization;
using Zalvotia.Ics.BeamInfoManagement.Web.Menus;

namespace Zalvotia.Ics.BeamInfoManagement.Web
{
    public class BeamInfoManagementWebModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddLocalization();
            context.Services.AddRazorPages()
                .AddViewLocalization()
                .AddDataAnnotationsLocalization(options =>
                    options.DataAnnotationLocalizerProvider = (_, factory) => factory.Create(typeof(BeamInfoManagementResource)));

            Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new BeamInfoManagementMenuContributor()));
            context.Services.AddTransient<IMenuManager, MenuManager>();

            // The connection string "Default" is read whenever a context is created; AddDbContext
            // registers the context as scoped, so one request's services share one context.
            context.Services.AddDbContext<BeamInfoManagementDbContext>((services, options) =>
                options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("Default")));
        }

        public override async Task OnApplicationInitializationAsync(ApplicationInitializationContext context)
        {
            // The context is scoped, so it is taken from a scope made here and disposed with that
            // scope. EnsureCreated builds the schema only when the database does not exist and
            // never alters an existing one.
            using var scope = context.ServiceProvider.CreateScope();
            await scope.ServiceProvider.GetRequiredService<BeamInfoManagementDbContext>().Database.EnsureCreatedAsync();
        }

        /// <summary>
        /// The request pipeline: an input that an app service refuses answers 400 with the reason; the
        /// pages, the page script and the list endpoints.
        /// </summary>
        public static void ConfigurePipeline(WebApplication app)
        {
            // Registered first so that it wraps every later handler, and it catches only
            // ValidationException. For example, a record posted without Weight answers 400 with
            // the Validator's message about Weight, while any other exception passes on.
            app.Use(async (context, next) =>
            {
                try
                {
                    await next(context);
                }
                catch (ValidationException exception)
                {
                    context.Response.StatusCode = StatusCodes.Status400BadRequest;
                    await context.Response.WriteAsync(exception.Message);
                }
            });
            app.UseStaticFiles();
            app.MapRazorPages();
            app.MapControllers();
        }
    }
}
