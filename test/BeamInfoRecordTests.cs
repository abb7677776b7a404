/*
 * Integration tests for beam records over TestApp. Each test creates two items in every reference
 * list, posts records through the create and edit modals, and reads them back as JSON from the
 * record list endpoint.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Xunit;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Tests
{
    public class BeamInfoRecordTests
    {
        private const string Page = "/BeamInfoManagement/Records/BeamInfoRecord";

        /// <summary>
        /// Each row links a reference page, its list endpoint and the record field that holds its
        /// id; the page name also starts the name of each created item.
        /// </summary>
        private static readonly (string Page, string List, string Field)[] References =
        {
            ("ProjectInfo", "project-info", "ProjectId"),
            ("DesignUnit", "design-unit", "DesignUnitId"),
            ("ConstructionUnit", "construction-unit", "ConstructionUnitId"),
            ("SupervisionUnit", "supervision-unit", "SupervisionUnitId"),
            ("BeamType", "beam-type", "BeamTypeId"),
            ("ConcreteStrength", "concrete-strength", "ConcreteStrengthId"),
        };

        /// <summary>
        /// Creates items "{Page} 1" and "{Page} 2" in each reference list; returns their ids by field
        /// and number.
        /// </summary>
        private static async Task<Dictionary<string, string>> CreateReferencesAsync(TestApp app)
        {
            var ids = new Dictionary<string, string>();
            foreach (var reference in References)
            {
                foreach (var number in new[] { "1", "2" })
                {
                    await app.PostModalAsync($"/BeamInfoManagement/Infos/{reference.Page}/CreateModal",
                        new Dictionary<string, string> { ["ViewModel.Name"] = $"{reference.Page} {number}" });
                    // The name filter matches in part, but "ProjectInfo 1" is not contained in
                    // "ProjectInfo 2", so Assert.Single finds exactly the item just made.
                    var item = Assert.Single(await app.ListAsync(reference.List, $"name={reference.Page} {number}"));
                    // Keys join the field and the number, for example "ProjectId1".
                    ids[reference.Field + number] = item.GetProperty("id").GetString();
                }
            }
            return ids;
        }

        private static Dictionary<string, string> Record(Dictionary<string, string> ids, string number, string name)
        {
            // For number "2", every reference field gets the second item's id, Size becomes
            // "200x600" and Weight "2t", so the two records differ in every filterable field.
            var values = References.ToDictionary(r => $"ViewModel.{r.Field}", r => ids[r.Field + number]);
            values["ViewModel.Name"] = name;
            values["ViewModel.Size"] = $"{number}00x600";
            values["ViewModel.Weight"] = $"{number}t";
            return values;
        }

        private static async Task<string[]> NamesAsync(TestApp app, string query = "")
        {
            // Sorting the names keeps the comparisons independent of the order in which rows come
            // back.
            return (await app.ListAsync("beam-info-record", query)).Select(r => r.GetProperty("name").GetString()).Order().ToArray();
        }

        [Fact]
        public async Task RecordsAreCreatedFilteredAndEdited()
        {
            using var app = new TestApp();
            var ids = await CreateReferencesAsync(app);
            // The blank option must come first and selected, because the unbound view model gives
            // an empty value equal to the blank option's value, and ProjectInfo 1 must follow it.
            Assert.Contains($"<option value=\"\" selected></option><option value=\"{ids["ProjectId1"]}\">ProjectInfo 1</option>", await app.Client.GetStringAsync(Page));

            Assert.Equal(HttpStatusCode.NoContent, (await app.PostModalAsync($"{Page}/CreateModal", Record(ids, "1", "B-101"))).StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, (await app.PostModalAsync($"{Page}/CreateModal", Record(ids, "2", "B-202"))).StatusCode);
            Assert.Equal(new[] { "B-202" }, await NamesAsync(app, $"projectId={ids["ProjectId2"]}"));
            // The name filter matches in part, so "101" finds B-101 alone.
            var first = Assert.Single(await app.ListAsync("beam-info-record", "name=101"));

            // The edit posts only Weight and BeamTypeId; the assertions below check that B-101
            // keeps its other values and that B-202 is untouched.
            var edited = await app.PostModalAsync($"{Page}/EditModal?id={first.GetProperty("id")}",
                new Dictionary<string, string> { ["ViewModel.Weight"] = "3t", ["ViewModel.BeamTypeId"] = ids["BeamTypeId2"] });

            Assert.Equal(HttpStatusCode.NoContent, edited.StatusCode);
            var records = (await app.ListAsync("beam-info-record")).ToDictionary(r => r.GetProperty("name").GetString());
            Assert.Equal("3t", records["B-101"].GetProperty("weight").GetString());
            Assert.Equal(ids["BeamTypeId2"], records["B-101"].GetProperty("beamTypeId").GetString());
            Assert.Equal(ids["ProjectId1"], records["B-101"].GetProperty("projectId").GetString());
            Assert.Equal("100x600", records["B-101"].GetProperty("size").GetString());
            Assert.Equal("2t", records["B-202"].GetProperty("weight").GetString());
            Assert.Equal(ids["BeamTypeId2"], records["B-202"].GetProperty("beamTypeId").GetString());
        }

        [Fact]
        public async Task EachFilterFieldMatchesAndBlankFieldsFilterNothing()
        {
            using var app = new TestApp();
            var ids = await CreateReferencesAsync(app);
            await app.PostModalAsync($"{Page}/CreateModal", Record(ids, "1", "B-101"));
            await app.PostModalAsync($"{Page}/CreateModal", Record(ids, "2", "B-202"));

            foreach (var reference in References)
            {
                Assert.Equal(new[] { "B-202" }, await NamesAsync(app, $"{reference.Field}={ids[reference.Field + "2"]}"));
            }
            // "-1" is contained in "B-101" but not in "B-202".
            Assert.Equal(new[] { "B-101" }, await NamesAsync(app, "name=-1"));
            // Filters combine with AND: project 1 holds only B-101 and "202" matches only B-202,
            // so no record matches both.
            Assert.Empty(await NamesAsync(app, $"projectId={ids["ProjectId1"]}&name=202"));
            // Every filter key is sent with an empty value, which binds as null, so no filter
            // applies and both records come back.
            Assert.Equal(new[] { "B-101", "B-202" }, await NamesAsync(app, string.Join("&", References.Select(r => r.Field + "=")) + "&name="));
        }

        [Fact]
        public async Task MissingRequiredFieldIsRefusedAndNothingStored()
        {
            using var app = new TestApp();
            var ids = await CreateReferencesAsync(app);
            var values = Record(ids, "1", "B-101");
            // An empty Weight binds as null, and the test expects CreateAsync to refuse it with a
            // 400 and to store nothing.
            values["ViewModel.Weight"] = "";

            var response = await app.PostModalAsync($"{Page}/CreateModal", values);

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Empty(await NamesAsync(app));
        }
    }
}
