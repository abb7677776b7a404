/*
 * Adds a localized BeamInfoManagement group to the main menu, holding one link for each page the
 * current user is permitted to open. ConfigureMenuAsync acts only on the menu named "Main" and
 * hands off to ConfigureMainMenuAsync. That method checks seven permissions in a fixed order and
 * appends a child item for each one granted. It attaches the group only if at least one child was
 * added.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.BeamInfoManagement.Localization;
using Microsoft.Extensions.Localization;
using Volo.Abp.UI.Navigation;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Menus
{
    public class BeamInfoManagementMenuContributor : IMenuContributor
    {
        public async Task ConfigureMenuAsync(MenuConfigurationContext context)
        {
            // Any other menu passes through untouched.
            if (context.Menu.Name == "Main")
            {
                await ConfigureMainMenuAsync(context);
            }
        }

        private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
        {
            // Every label below is looked up by a "Menu:" key in the module's localization
            // resource.
            var l = context.GetLocalizer<BeamInfoManagementResource>();

            // The group is built first but attached only at the end, once its children are known.
            var group = new ApplicationMenuItem(
                "BeamInfoManagement",
                l["Menu:BeamInfoManagement"]
            );

            // Each check uses a permission name that is also the child item's name, and the order
            // of these blocks is the order of the links. For example, a user granted only BeamType
            // and DesignUnit gets a group with exactly those two links, BeamType first.
            if (await context.IsGrantedAsync("BeamInfoManagement.BeamInfoRecord"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.BeamInfoRecord",
                    l["Menu:BeamInfoRecord"],
                    url: "/BeamInfoManagement/Records/BeamInfoRecord"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.ProjectInfo"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.ProjectInfo",
                    l["Menu:ProjectInfo"],
                    url: "/BeamInfoManagement/Infos/ProjectInfo"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.BeamType"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.BeamType",
                    l["Menu:BeamType"],
                    url: "/BeamInfoManagement/Infos/BeamType"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.ConcreteStrength"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.ConcreteStrength",
                    l["Menu:ConcreteStrength"],
                    url: "/BeamInfoManagement/Infos/ConcreteStrength"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.DesignUnit"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.DesignUnit",
                    l["Menu:DesignUnit"],
                    url: "/BeamInfoManagement/Infos/DesignUnit"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.SupervisionUnit"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.SupervisionUnit",
                    l["Menu:SupervisionUnit"],
                    url: "/BeamInfoManagement/Infos/SupervisionUnit"
                ));
            }
            if (await context.IsGrantedAsync("BeamInfoManagement.ConstructionUnit"))
            {
                group.AddItem(new ApplicationMenuItem(
                    "BeamInfoManagement.ConstructionUnit",
                    l["Menu:ConstructionUnit"],
                    url: "/BeamInfoManagement/Infos/ConstructionUnit"
                ));
            }

            // With no granted children the group is dropped, so a user with none of these
            // permissions sees no empty heading.
            if (group.Items.Count > 0)
            {
                context.Menu.AddItem(group);
            }
        }
    }
}
