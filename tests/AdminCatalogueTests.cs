/*
 * Drives the admin catalogue pages over HTTP as a browser would and checks the results directly in
 * the database. Each test creates a record through Submit and reads its row back with Row. It then
 * edits the record by typing only a few fields, so the assertions show that the untouched ones are
 * kept from the scraped form. Finally it finds the record with Search, removes it with Delete and
 * checks that the row is gone. Parent rows a test needs are inserted with Site.Sql first and
 * deleted at the end.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Calvoro.Tests
{
    public class AdminCatalogueTests
    {
        /// <summary>
        /// One generator shared by every test in the class.
        /// </summary>
        static readonly Random random = new Random();

        /// <summary>
        /// Next excludes its upper bound, so ids run from 100000000 to 2147483646, far above small
        /// seeded ids such as HardwareID 1 or ExtrasID 2 that the tests post as parents.
        /// </summary>
        static int NewID() => random.Next(100000000, int.MaxValue);

        /// <summary>
        /// Blocks on the read, since the tests are synchronous.
        /// </summary>
        static string Text(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        /// <summary>
        /// Appends the first 12 hex digits of a new GUID, e.g. "Modem" plus "3f2a9c01b7de".
        /// Searches and name lookups then match only this run's row.
        /// </summary>
        static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>The row with that key as JSON, or null.</summary>
        static string Row(string table, string key, object id) =>
            (string)Site.Sql("SELECT row_to_json(t)::text FROM \"" + table + "\" t WHERE \"" + key + "\" = @p0", id);

        /// <summary>The fields a page's form posts as it stands: inputs, checked boxes, selected options, text areas.</summary>
        static List<(string, string)> Form(string page)
        {
            var fields = new List<(string, string)>();
            // A checkbox input is kept only when it carries checked=, as a browser leaves unticked
            // boxes out of the post. An input without a value attribute posts "", because a failed
            // Match gives an empty group.
            foreach (Match input in Regex.Matches(page, "<input [^>]*>"))
            {
                var name = Regex.Match(input.Value, "name=\"([^\"]*)\"");
                if (name.Success && (!input.Value.Contains("type=\"checkbox\"") || input.Value.Contains("checked=")))
                    fields.Add((name.Groups[1].Value, WebUtility.HtmlDecode(Regex.Match(input.Value, "value=\"([^\"]*)\"").Groups[1].Value)));
            }
            // Singleline lets the options span lines, and the lazy .*? stops at the first
            // </select>, so each select is read on its own.
            foreach (Match select in Regex.Matches(page, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var option = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                // With no option marked selected, the first option is posted, as a browser does; a
                // select with no options posts "".
                if (!option.Success) option = Regex.Match(select.Groups[2].Value, "<option value=\"([^\"]*)\"");
                fields.Add((select.Groups[1].Value, option.Groups[1].Value));
            }
            // The optional line break right after the opening tag is skipped, as HTML parsing
            // drops it, so an untouched text area posts back exactly its stored text.
            foreach (Match area in Regex.Matches(page, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
                fields.Add((area.Groups[1].Value, WebUtility.HtmlDecode(area.Groups[2].Value)));
            return fields;
        }

        /// <summary>Fills the form at path as a user would (what the page holds, then what is typed), posts it and answers the list it redirects to.</summary>
        static string Submit(Site site, string path, params (string, string)[] typed)
        {
            // Typed fields replace every scraped field with the same name and go at the end. For
            // example, a page holding SubHardwareName=Old with a typed SubHardwareName=New posts
            // only New. Hidden inputs scraped from the page are carried along unchanged.
            var fields = Form(site.GetText(path)).Where(f => !typed.Any(t => t.Item1 == f.Item1)).Concat(typed).ToArray();
            var response = site.Post(path, fields);
            // The body goes into the message, so a form redisplayed with validation errors shows
            // why the save failed.
            Assert.True(response.StatusCode == HttpStatusCode.Redirect, path + " answered " + response.StatusCode + ": " + Text(response));
            // The redirect is followed by hand, and the list page it leads to is returned so
            // callers can check its status message.
            return site.GetText(response.Headers.Location.OriginalString);
        }

        /// <summary>The list's search for text; asserts it finds exactly one row.</summary>
        static string Search(Site site, string path, string text)
        {
            var response = site.Post(path, ("searchString", text));
            var page = Text(response);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // One <tr> belongs to the header, so a count of 2 means exactly one matching data row.
            Assert.Equal(2, Regex.Matches(page, "<tr>").Count);
            return page;
        }

        /// <summary>Deletes as the list's Delete button does (a GET of the address deletes nothing); answers the list.</summary>
        static string Delete(Site site, string list, string path)
        {
            // The GET must give 404, which shows that deletion only happens on POST with a
            // verification token taken from the list page.
            Assert.Equal(HttpStatusCode.NotFound, site.Get(path).StatusCode);
            var response = site.Post(path, ("__RequestVerificationToken", Site.Token(site.GetText(list))));
            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            return site.GetText(response.Headers.Location.OriginalString);
        }

        [Fact]
        public void SubHardwareIsCreatedEditedSearchedAndDeleted()
        {
            var site = new Site();
            int id = NewID();
            var name = Unique("Modem");
            // The Agreement is posted without a class; the row at 279 shows the site stores it
            // with class='agree' on the ul.
            var list = Submit(site, "/Admin/CreatesubHardware", ("SubHardwareID", id.ToString()), ("SubHardwareName", name),
                ("SubHardwarePrice", "12.50"), ("HardwareID", "1"), ("Agreement", "<ul><li>24 months</li></ul>"), ("VisiblePublic", "true"));
            Assert.Contains("subHardware saved successfully", list);
            Assert.Contains(name, list);
            var row = Row("SubHardwares", "SubHardwareID", id);
            Assert.Contains("\"SubHardwareName\":\"" + name + "\"", row);
            Assert.Contains("\"Agreement\":\"<ul class='agree'><li>24 months</li></ul>\"", row);

            // Only the name and detail are typed; the assertion below shows price 12.50,
            // HardwareID 1, the agreement and VisiblePublic true all survive from the scraped edit
            // form.
            Submit(site, "/Admin/EditSubHardware/" + id, ("SubHardwareName", name + "b"), ("SubHardwareDetail", "ADSL2+"));
            row = Row("SubHardwares", "SubHardwareID", id);
            Assert.Contains("\"SubHardwareName\":\"" + name + "b\",\"SubHardwareDetail\":\"ADSL2+\",\"SubHardwarePrice\":12.50,\"HardwareID\":1,\"Agreement\":\"<ul class='agree'><li>24 months</li></ul>\",\"VisiblePublic\":true", row);

            Assert.Contains(name + "b", Search(site, "/Admin/subHardware", name));
            Assert.Contains("subHardware Deleted successfully", Delete(site, "/Admin/subHardware", "/Admin/DeletesubHardware/" + id));
            Assert.Null(Row("SubHardwares", "SubHardwareID", id));
        }

        [Fact]
        public void SubHardwareDetailIsCreatedEditedSearchedAndDeleted()
        {
            var site = new Site();
            int parent = NewID(), id = NewID();
            var name = Unique("Filter");
            // The parent sub-hardware is inserted directly with HardwareID 1 so the detail's
            // SubHardwareID refers to an existing row.
            Site.Sql("INSERT INTO \"SubHardwares\" (\"SubHardwareID\", \"SubHardwareName\", \"HardwareID\") VALUES (@p0, @p1, 1)", parent, Unique("Parent"));
            Assert.Contains(name, Submit(site, "/Admin/CreateSubHardwareDetails", ("SubHardwareDetailID", id.ToString()),
                ("SubHardwareDetailName", name), ("SubHardwareDetailPrice", "5.25"), ("SubHardwareID", parent.ToString())));
            // VisiblePublic was not typed, so the unticked box is left out of the post and the row
            // stores false.
            Assert.Contains("\"SubHardwareDetailName\":\"" + name + "\",\"SubHardwareDetailPrice\":5.25,\"SubHardwareID\":" + parent + ",\"VisiblePublic\":false",
                Row("SubHardwaresDetails", "SubHardwareDetailID", id));

            Submit(site, "/Admin/EditSubHardwareDetails/" + id, ("SubHardwareDetailName", name + "b"), ("VisiblePublic", "true"));
            Assert.Contains("\"SubHardwareDetailName\":\"" + name + "b\",\"SubHardwareDetailPrice\":5.25,\"SubHardwareID\":" + parent + ",\"VisiblePublic\":true",
                Row("SubHardwaresDetails", "SubHardwareDetailID", id));

            Assert.Contains(name + "b", Search(site, "/Admin/SubHardwareDetails", name));
            Delete(site, "/Admin/SubHardwareDetails", "/Admin/DeleteSubHardwareDetails/" + id);
            Assert.Null(Row("SubHardwaresDetails", "SubHardwareDetailID", id));
            // The parent is removed last, after its detail row is already gone.
            Site.Sql("DELETE FROM \"SubHardwares\" WHERE \"SubHardwareID\" = @p0", parent);
        }

        [Fact]
        public void SubExtraIsCreatedEditedSearchedAndDeleted()
        {
            var site = new Site();
            int id = NewID();
            var name = Unique("Voip");
            Assert.Contains(name, Submit(site, "/Admin/CreatesubExtra", ("SubExtrasID", id.ToString()), ("SubExtrasName", name),
                ("SubExtrasPrice", "9.95"), ("ExtrasID", "2"), ("Agreement", "<ul><li>monthly</li></ul>")));
            // SubExtrasDetail was not typed; posting it blank leaves null in the row.
            Assert.Contains("\"SubExtrasName\":\"" + name + "\",\"SubExtrasDetail\":null,\"SubExtrasPrice\":9.95,\"ExtrasID\":2,\"Agreement\":\"<ul class='agree'><li>monthly</li></ul>\"",
                Row("SubExtras", "SubExtrasID", id));

            Submit(site, "/Admin/EditSubExtras/" + id, ("SubExtrasName", name + "b"), ("SubExtrasDetail", "line"));
            Assert.Contains("\"SubExtrasName\":\"" + name + "b\",\"SubExtrasDetail\":\"line\",\"SubExtrasPrice\":9.95,\"ExtrasID\":2,\"Agreement\":\"<ul class='agree'><li>monthly</li></ul>\"",
                Row("SubExtras", "SubExtrasID", id));

            Assert.Contains(name + "b", Search(site, "/Admin/subExtra", name));
            Delete(site, "/Admin/subExtra", "/Admin/DeletesubExtra/" + id);
            Assert.Null(Row("SubExtras", "SubExtrasID", id));
        }

        [Fact]
        public void SubExtrasDetailIsCreatedEditedSearchedAndDeleted()
        {
            var site = new Site();
            int parent = NewID(), id = NewID();
            var name = Unique("Number");
            Site.Sql("INSERT INTO \"SubExtras\" (\"SubExtrasID\", \"SubExtrasName\", \"ExtrasID\") VALUES (@p0, @p1, 1)", parent, Unique("Parent"));
            Assert.Contains(name, Submit(site, "/Admin/CreateSubExtrasDetails", ("SubExtrasDetailID", id.ToString()),
                ("SubExtrasDetailName", name), ("SubExtrasDetailPrice", "3.00"), ("SubExtrasID", parent.ToString())));
            // SubExtrasDetailPrice posted as "3.00" comes back from row_to_json as the numeric
            // 3.00.
            Assert.Contains("\"SubExtrasDetailName\":\"" + name + "\",\"SubExtrasDetailPrice\":3.00,\"SubExtrasID\":" + parent,
                Row("SubExtrasDetails", "SubExtrasDetailID", id));

            Submit(site, "/Admin/EditSubExtrasDetails/" + id, ("SubExtrasDetailName", name + "b"));
            Assert.Contains("\"SubExtrasDetailName\":\"" + name + "b\",\"SubExtrasDetailPrice\":3.00,\"SubExtrasID\":" + parent,
                Row("SubExtrasDetails", "SubExtrasDetailID", id));

            Assert.Contains(name + "b", Search(site, "/Admin/SubExtrasDetails", name));
            Delete(site, "/Admin/SubExtrasDetails", "/Admin/DeleteSubExtrasDetails/" + id);
            Assert.Null(Row("SubExtrasDetails", "SubExtrasDetailID", id));
            Site.Sql("DELETE FROM \"SubExtras\" WHERE \"SubExtrasID\" = @p0", parent);
        }

        [Fact]
        public void ExtraPlanQuotaIsCreatedEditedAndDeleted()
        {
            var site = new Site();
            int parent = NewID();
            var interval = Unique("Month");
            Site.Sql("INSERT INTO \"SubExtras\" (\"SubExtrasID\", \"SubExtrasName\", \"ExtrasID\") VALUES (@p0, @p1, 1)", parent, Unique("Parent"));
            Assert.Contains(interval, Submit(site, "/Admin/CreateExtraPlanQuota", ("ExtraPlanQuotaValue", "50"),
                ("ExtraPlanQuotaInterval", interval), ("ExtraSetupCost", "20.00"), ("SubExtrasID", parent.ToString())));
            // The id is generated by the database, so it is found through the interval, which
            // Unique makes distinct to this test.
            var id = (int)Site.Sql("SELECT \"ExtraPlanQuotaID\" FROM \"ExtraPlanQuotas\" WHERE \"ExtraPlanQuotaInterval\" = @p0", interval);
            Assert.Contains("\"ExtraPlanQuotaValue\":50,\"ExtraPlanQuotaInterval\":\"" + interval + "\",\"ExtraSetupCost\":20.00,\"SubExtrasID\":" + parent,
                Row("ExtraPlanQuotas", "ExtraPlanQuotaID", id));

            Submit(site, "/Admin/EditExtraPlanQuota/" + id, ("ExtraPlanQuotaValue", "100"), ("VisiblePublic", "true"));
            Assert.Contains("\"ExtraPlanQuotaValue\":100,\"ExtraPlanQuotaInterval\":\"" + interval + "\",\"ExtraSetupCost\":20.00,\"SubExtrasID\":" + parent + ",\"VisiblePublic\":true",
                Row("ExtraPlanQuotas", "ExtraPlanQuotaID", id));

            Delete(site, "/Admin/ExtraPlanQuota", "/Admin/DeleteExtraPlanQuota/" + id);
            Assert.Null(Row("ExtraPlanQuotas", "ExtraPlanQuotaID", id));
            Site.Sql("DELETE FROM \"SubExtras\" WHERE \"SubExtrasID\" = @p0", parent);
        }

        [Fact]
        public void PlanQuotaIsCreatedEditedAndDeletedWithTheDetailsOfItsPlanAndAnInvalidOneIsRefused()
        {
            var site = new Site();
            int detail = NewID();
            var detailName = Unique("Detail");
            var comment = Unique("Quota");
            // The insert gives no column list, so the values follow the table's order: id, name,
            // price 29.95, PlanNamesID 3, quota '100GB', visible true.
            Site.Sql("INSERT INTO \"PlanNamesDetails\" VALUES (@p0, @p1, 29.95, 3, '100GB', true)", detail, detailName);
            // getDetail answers the details of the plan family given as ID as JSON Text/Value
            // pairs; the new detail appears for family 3 and not for family 4.
            var response = site.Post("/Admin/getDetail", ("ID", "3"));
            Assert.Contains("\"Text\":\"" + detailName + "\",\"Value\":\"" + detail + "\"", Text(response));
            Assert.DoesNotContain(detailName, Text(site.Post("/Admin/getDetail", ("ID", "4"))));

            // Posted directly, without scraping the form. "many" cannot be bound to the number
            // field, so the page is redisplayed with status 200 and the binder's message, with the
            // quotes HTML-encoded as &#39;.
            var invalid = site.Post("/Admin/CreatePlanQuota", ("PlanNamesID", "3"), ("PlanNamesDetailID", detail.ToString()), ("PlanQuotaValue", "many"), ("Comment", comment));
            Assert.Equal(HttpStatusCode.OK, invalid.StatusCode);
            Assert.Contains("The value &#39;many&#39; is not valid for PlanQuotaValue.", Text(invalid));
            // count(*) is bigint in PostgreSQL, hence the 0L.
            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"PlanQuotas\" WHERE \"Comment\" = @p0", comment));

            Assert.Contains(comment, Submit(site, "/Admin/CreatePlanQuota", ("PlanNamesID", "3"), ("PlanNamesDetailID", detail.ToString()),
                ("PlanQuotaValue", "100"), ("PlanQuotaInterval", "Month"), ("SetupCost", "0.00"), ("EarlyExitFee", "79.00"), ("Comment", comment)));
            var id = (int)Site.Sql("SELECT \"PlanQuotaID\" FROM \"PlanQuotas\" WHERE \"Comment\" = @p0", comment);
            Assert.Contains("\"PlanQuotaValue\":100,\"PlanQuotaInterval\":\"Month\",\"SetupCost\":0.00,\"PlanNamesID\":3,\"VisiblePublic\":false,\"PlanNamesDetailID\":" + detail + ",\"EarlyExitFee\":79.00",
                Row("PlanQuotas", "PlanQuotaID", id));

            // The edit asserted below adds the Comment column, which the create check stopped
            // short of.
            Submit(site, "/Admin/EditPlanQuota/" + id, ("PlanQuotaValue", "200"), ("VisiblePublic", "true"));
            Assert.Contains("\"PlanQuotaValue\":200,\"PlanQuotaInterval\":\"Month\",\"SetupCost\":0.00,\"PlanNamesID\":3,\"VisiblePublic\":true,\"PlanNamesDetailID\":" + detail + ",\"EarlyExitFee\":79.00,\"Comment\":\"" + comment + "\"",
                Row("PlanQuotas", "PlanQuotaID", id));

            Delete(site, "/Admin/PlanQuota", "/Admin/DeletePlanQuota/" + id);
            Assert.Null(Row("PlanQuotas", "PlanQuotaID", id));
            Site.Sql("DELETE FROM \"PlanNamesDetails\" WHERE \"PlanNamesDetailID\" = @p0", detail);
        }

        [Fact]
        public void AdslProviderIsCreatedEditedSearchedAndDeletedAndABlankNameIsRefused()
        {
            var site = new Site();
            var name = Unique("Provider");
            Assert.Contains(name, Submit(site, "/Admin/CreateAdslProvider", ("ADSLName", name)));
            // ADSLProviderID is generated, so it is looked up by the unique name.
            var id = (int)Site.Sql("SELECT \"ADSLProviderID\" FROM \"AdslProviders\" WHERE \"ADSLName\" = @p0", name);

            Submit(site, "/Admin/EditAdslProvider/" + id, ("ADSLName", name + "b"));
            Assert.Contains("\"ADSLName\":\"" + name + "b\"", Row("AdslProviders", "ADSLProviderID", id));

            Assert.Contains(name + "b", Search(site, "/Admin/AdslProvider", name));
            Delete(site, "/Admin/AdslProvider", "/Admin/DeleteAdslProvider/" + id);
            Assert.Null(Row("AdslProviders", "ADSLProviderID", id));

            // A name of one space counts as blank; the refusal shows the "Plan Name" label in its
            // message.
            var blank = site.Post("/Admin/CreateAdslProvider", ("ADSLName", " "));
            Assert.Equal(HttpStatusCode.OK, blank.StatusCode);
            Assert.Contains("The Plan Name field is required.", Text(blank));
            // Checks the whole table, so any blank-named provider left by any run fails this test.
            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"AdslProviders\" WHERE trim(\"ADSLName\") = ''"));
        }
    }
}
