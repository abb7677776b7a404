// Stand-in for ABP's menu system (Volo.Abp.UI.Navigation), a package no registry serves here.
// Sign-in and ABP's permission system are not rebuilt: IsGrantedAsync answers from the comma-separated
// names in the "GrantedPermissions" setting.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;

namespace Volo.Abp.UI.Navigation
{
    public interface IMenuContributor
    {
        Task ConfigureMenuAsync(MenuConfigurationContext context);
    }

    public class AbpNavigationOptions
    {
        public List<IMenuContributor> MenuContributors { get; } = new();
    }

    public class ApplicationMenuItem
    {
        public string Name { get; }
        public string DisplayName { get; }
        public string Url { get; }
        public List<ApplicationMenuItem> Items { get; } = new();

        public ApplicationMenuItem(string name, string displayName, string url = null)
        {
            Name = name;
            DisplayName = displayName;
            Url = url;
        }

        public ApplicationMenuItem AddItem(ApplicationMenuItem item)
        {
            Items.Add(item);
            return this;
        }
    }

    public class ApplicationMenu : ApplicationMenuItem
    {
        public ApplicationMenu(string name) : base(name, name)
        {
        }
    }

    public class MenuConfigurationContext
    {
        public ApplicationMenu Menu { get; }
        private readonly IServiceProvider _services;

        public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider services)
        {
            Menu = menu;
            _services = services;
        }

        public IStringLocalizer GetLocalizer<T>() => _services.GetRequiredService<IStringLocalizer<T>>();

        public Task<bool> IsGrantedAsync(string name)
        {
            var granted = _services.GetRequiredService<IConfiguration>()["GrantedPermissions"] ?? "";
            // Names match exactly, case included, after spaces are trimmed, and an unset setting
            // grants nothing; ABP instead asks its permission checker whether the current user
            // holds the permission.
            return Task.FromResult(granted.Split(',').Select(p => p.Trim()).Contains(name));
        }
    }

    public interface IMenuManager
    {
        Task<ApplicationMenu> GetAsync(string name);
    }

    /// <summary>
    /// Builds a menu by running every registered contributor on it.
    /// </summary>
    public class MenuManager : IMenuManager
    {
        private readonly AbpNavigationOptions _options;
        private readonly IServiceProvider _services;

        public MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider services)
        {
            _options = options.Value;
            _services = services;
        }

        public async Task<ApplicationMenu> GetAsync(string name)
        {
            var menu = new ApplicationMenu(name);
            var context = new MenuConfigurationContext(menu, _services);
            foreach (var contributor in _options.MenuContributors)
            {
                await contributor.ConfigureMenuAsync(context);
            }
            return menu;
        }
    }
}
