/*
 * Drives each info list end to end through TestApp, pairing every page with its JSON list. A
 * theory runs the same create, filter and edit steps against all six lists. Two facts check that a
 * blank name is refused, and that the design unit filter matches name and remark by substring.
 * Every test builds its own TestApp, so each starts on an empty database. Entries are created
 * through the modal forms and read back through the list API, and Rows turns them into sorted
 * "name: remark" strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Tests
{
    public class InfoListTests
    {
        /// <summary>
        /// Each pair holds the page segment under /BeamInfoManagement/Infos and the list segment
        /// under /api/beam-info-management for the same list. The theory receives them as page and
        /// list.
        /// </summary>
        public static TheoryData<string, string> Lists => new()
        {
            { "ProjectInfo", "project-info" },
            { "BeamType", "beam-type" },
            { "ConcreteStrength", "concrete-strength" },
            { "DesignUnit", "design-unit" },
            { "SupervisionUnit", "supervision-unit" },
            { "ConstructionUnit", "construction-unit" },
        };

        /// <summary>
        /// Fills in only the name and remark; any other fields the create form renders are carried
        /// along unchanged by PostModalAsync.
        /// </summary>
        private static Task<HttpResponseMessage> CreateAsync(TestApp app, string page, string name, string remark)
        {
            return app.PostModalAsync($"/BeamInfoManagement/Infos/{page}/CreateModal",
                new Dictionary<string, string> { ["ViewModel.Name"] = name, ["ViewModel.Remark"] = remark });
        }

        private static IEnumerable<string> Rows(IEnumerable<JsonElement> items)
        {
            // Sorting makes the comparison independent of the order the API returns items in; for
            // example South before North still yields "North: changed", "South: second".
            return items.Select(item => $"{item.GetProperty("name")}: {item.GetProperty("remark")}").Order();
        }

        [Theory]
        [MemberData(nameof(Lists))]
        public async Task ListCreatesFiltersAndEdits(string page, string list)
        {
            using var app = new TestApp();
            // The page must point its client-side list at the matching API endpoint, which is what
            // ties page and list together.
            Assert.Contains($"data-list=\"/api/beam-info-management/{list}\"", await app.Client.GetStringAsync($"/BeamInfoManagement/Infos/{page}"));

            Assert.Equal(HttpStatusCode.NoContent, (await CreateAsync(app, page, "North", "first")).StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, (await CreateAsync(app, page, "South", "second")).StatusCode);
            // "ort" lies only inside "North", so exactly one item must come back, which shows the
            // name filter matches part of a name.
            var north = Assert.Single(await app.ListAsync(list, "name=ort"));

            // Only the remark is given; the name is posted from the value the edit form renders,
            // so it must stay "North".
            var edited = await app.PostModalAsync($"/BeamInfoManagement/Infos/{page}/EditModal?id={north.GetProperty("id")}",
                new Dictionary<string, string> { ["ViewModel.Remark"] = "changed" });

            Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
            Assert.Equal(new[] { "North: changed", "South: second" }, Rows(await app.ListAsync(list)));
        }

        [Fact]
        public async Task EmptyNameIsRefusedOnCreateAndEdit()
        {
            using var app = new TestApp();
            // The form must mark the name input as required for the browser, while the posts below
            // check that the server refuses a blank name as well.
            Assert.Matches("name=\"ViewModel.Name\"[^>]* required", await app.Client.GetStringAsync("/BeamInfoManagement/Infos/BeamType/CreateModal"));

            var created = await CreateAsync(app, "BeamType", "", "no name");
            Assert.Equal(HttpStatusCode.BadRequest, created.StatusCode);
            // The error response must mention the failing field.
            Assert.Contains("Name", await created.Content.ReadAsStringAsync());
            Assert.Empty(await app.ListAsync("beam-type"));

            await CreateAsync(app, "BeamType", "T-beam", "kept");
            var id = Assert.Single(await app.ListAsync("beam-type")).GetProperty("id");
            // The name is blanked explicitly, overriding the rendered value; a refused edit must
            // leave both name and remark as they were, as the next assertion checks.
            var edited = await app.PostModalAsync($"/BeamInfoManagement/Infos/BeamType/EditModal?id={id}",
                new Dictionary<string, string> { ["ViewModel.Name"] = "", ["ViewModel.Remark"] = "lost" });
            Assert.Equal(HttpStatusCode.BadRequest, edited.StatusCode);
            Assert.Equal(new[] { "T-beam: kept" }, Rows(await app.ListAsync("beam-type")));
        }

        [Fact]
        public async Task DesignUnitFilterMatchesNameAndRemarkInPart()
        {
            using var app = new TestApp();
            Assert.Contains("name=\"DesignUnitFilter.Remark\"", await app.Client.GetStringAsync("/BeamInfoManagement/Infos/DesignUnit"));
            await CreateAsync(app, "DesignUnit", "Alpha Design", "steel");
            await CreateAsync(app, "DesignUnit", "Beta Design", "concrete");
            await CreateAsync(app, "DesignUnit", "Alpha Works", "precast concrete");

            Assert.Equal(new[] { "Alpha Design: steel", "Alpha Works: precast concrete" }, Rows(await app.ListAsync("design-unit", "name=Alpha")));
            // "crete" is part of both "concrete" and "precast concrete", so the remark filter
            // returns two rows.
            Assert.Equal(new[] { "Alpha Works: precast concrete", "Beta Design: concrete" }, Rows(await app.ListAsync("design-unit", "remark=crete")));
            // With both filters given, a row must satisfy each of them.
            Assert.Equal(new[] { "Alpha Works: precast concrete" }, Rows(await app.ListAsync("design-unit", "name=Alpha&remark=crete")));
            // Empty filter values must act as no filter and return all three rows.
            Assert.Equal(3, (await app.ListAsync("design-unit", "name=&remark=")).Length);
            Assert.Empty(await app.ListAsync("design-unit", "name=Gamma"));
        }
    }
}
