/*
 * Each instance hosts the program in memory with its own database file, named from a new GUID in
 * the temp folder, and an optional GrantedPermissions setting. Both are applied in
 * ConfigureWebHost when the host is first built. PostModalAsync and ListAsync build on the shared
 * client to act as a browser and to read the JSON list API. Dispose removes the database file once
 * the host is gone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;

namespace Zalvotia.Ics.BeamInfoManagement.Web.Tests
{
    /// <summary>
    /// The program as it is joined, on a temporary SQLite file, with a client that keeps cookies.
    /// </summary>
    public sealed class TestApp : WebApplicationFactory<Program>
    {
        private readonly string _database = Path.Combine(Path.GetTempPath(), $"beam-info-{Guid.NewGuid():N}.db");
        private readonly string _grantedPermissions;
        private HttpClient _client;

        public TestApp(string grantedPermissions = null)
        {
            _grantedPermissions = grantedPermissions;
        }

        /// <summary>
        /// Created on first use and then reused, so every call shares one client and its cookies.
        /// </summary>
        public HttpClient Client => _client ??= CreateClient();

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:Default", $"Data Source={_database}");
            // Left unset when null so the program's own configuration decides; an empty string is
            // still applied and grants nothing.
            if (_grantedPermissions != null)
            {
                builder.UseSetting("GrantedPermissions", _grantedPermissions);
            }
        }

        /// <summary>
        /// Opens a modal page and posts its form as a browser would: the fields it renders, with the
        /// given values put in, to the form's action.
        /// </summary>
        public async Task<HttpResponseMessage> PostModalAsync(string page, Dictionary<string, string> values)
        {
            var html = await Client.GetStringAsync(page);
            var fields = new Dictionary<string, string>();
            // The pattern needs name before value in the tag, so inputs written the other way
            // round are not collected. Values are HTML-decoded so entities are posted as the
            // characters they stand for.
            foreach (Match input in Regex.Matches(html, "<input[^>]* name=\"([^\"]+)\"[^>]* value=\"([^\"]*)\""))
            {
                fields[input.Groups[1].Value] = WebUtility.HtmlDecode(input.Groups[2].Value);
            }
            foreach (Match textArea in Regex.Matches(html, "<textarea[^>]* name=\"([^\"]+)\"[^>]*>([^<]*)</textarea>"))
            {
                fields[textArea.Groups[1].Value] = WebUtility.HtmlDecode(textArea.Groups[2].Value);
            }
            foreach (Match select in Regex.Matches(html, "<select[^>]* name=\"([^\"]+)\"[^>]*>(.*?)</select>"))
            {
                // Takes the option marked selected; if no option matches, the empty group gives an
                // empty string.
                fields[select.Groups[1].Value] = Regex.Match(select.Groups[2].Value, "value=\"([^\"]*)\" selected").Groups[1].Value;
            }
            // Given values are applied last, so they override rendered ones and can add fields the
            // page lacks.
            foreach (var value in values)
            {
                fields[value.Key] = value.Value;
            }
            var action = Regex.Match(html, "<form method=\"post\" action=\"([^\"]+)\"").Groups[1].Value;
            return await Client.PostAsync(action, new FormUrlEncodedContent(fields));
        }

        public async Task<JsonElement[]> ListAsync(string list, string query = "")
        {
            using var json = JsonDocument.Parse(await Client.GetStringAsync($"/api/beam-info-management/{list}?{query}"));
            // Items are cloned because the JsonDocument is disposed when the method returns, after
            // which uncloned elements could not be read.
            return json.RootElement.GetProperty("items").EnumerateArray().Select(item => item.Clone()).ToArray();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Pooled SQLite connections can hold the file open; clearing the pools first lets
            // File.Delete remove it.
            SqliteConnection.ClearAllPools();
            File.Delete(_database);
        }
    }
}
