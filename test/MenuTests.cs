/*
 * Checks the home page menu against the permissions granted to the app. For each case it cuts the
 * nav block with id main-menu out of the HTML, reads each link as "href text", and compares the
 * result in order. A null argument leaves the setting unset and expects all seven entries. A
 * comma-separated list expects only those entries, in menu order rather than the order given; an
 * empty string expects none.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Each constant is one expected entry in the form the test builds: link target, a space,
        /// then link text.
        /// </summary>
        private const string Record = "/BeamInfoManagement/Records/BeamInfoRecord Beam info records";
        private const string Project = "/BeamInfoManagement/Infos/ProjectInfo Projects";
        private const string BeamType = "/BeamInfoManagement/Infos/BeamType Beam types";
        private const string Strength = "/BeamInfoManagement/Infos/ConcreteStrength Concrete strengths";
        private const string Design = "/BeamInfoManagement/Infos/DesignUnit Design units";
        private const string Supervision = "/BeamInfoManagement/Infos/SupervisionUnit Supervision units";
        private const string Construction = "/BeamInfoManagement/Infos/ConstructionUnit Construction units";

        [Theory]
        [InlineData(null, new[] { Record, Project, BeamType, Strength, Design, Supervision, Construction })]
        [InlineData("BeamInfoManagement.ConstructionUnit,BeamInfoManagement.BeamType", new[] { BeamType, Construction })]
        [InlineData("", new string[0])]
        public async Task HomePageMenuShowsTheGrantedEntriesInOrder(string grantedPermissions, string[] expected)
        {
            using var app = new TestApp(grantedPermissions);

            var html = await app.Client.GetStringAsync("/");

            var menu = Regex.Match(html, "<nav id=\"main-menu\">(.*?)</nav>", RegexOptions.Singleline).Groups[1].Value;
            var entries = Regex.Matches(menu, "<a href=\"([^\"]+)\">([^<]+)</a>").Select(m => $"{m.Groups[1].Value} {m.Groups[2].Value}");
            Assert.Equal(expected, entries);
            // The "Beam info management" heading must appear exactly when at least one entry is
            // shown.
            Assert.Equal(expected.Length > 0, menu.Contains("Beam info management"));
        }
    }
}
