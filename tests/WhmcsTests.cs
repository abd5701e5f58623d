/*
 * Integration tests that drive the site's WHMCS admin sync pages and sign-up endpoint against a
 * local WHMCS server process, then check the database rows it stores and the API calls that server
 * logged. Pages are fetched with Site.GetText, rows are read and seeded with Site.Sql, and Calls()
 * turns the server's JSON-lines log into ordered action and field lists. Tests that stop the
 * server restart it in finally blocks with the usual password, so later tests find it on port 8081
 * again.
 */
using System.Diagnostics;
using System.Globalization;
using System.Net.Sockets;
using System.Text.Json;
using Xunit;

namespace Calvoro.Tests
{
    /// <summary>The WHMCS jobs against the stand-in (stubs/Whmcs) and its catalogue.xml.</summary>
    public class WhmcsTests
    {
        /// <summary>
        /// Sync runs a prefix of this array in order, so Sync(site, 2) runs only the first two;
        /// prices are checked only after all three have run.
        /// </summary>
        static readonly string[] Syncs = { "SaveDatainPlanNamesandSubExtras", "SaveDatainPlanNameDetailandSubExtraDetail", "SaveDatainPlanExtraForPrice" };

        // Where each catalogue group and product must land: table, key, checked column, id, value.
        static readonly (string Table, string Key, string Column, int ID, string Value)[] Catalogue =
        {
            ("PlanNames", "ID", "Name", 101, "ADSL2+ Home Plans"),
            ("PlanNames", "ID", "Name", 106, "Bundle Phone and Wifi"),
            ("SubExtras", "SubExtrasID", "SubExtrasName", 102, "Static IP Extras"),
            ("SubExtras", "SubExtrasID", "SubExtrasName", 103, "Home Phone Line"),
            ("SubHardwares", "SubHardwareID", "SubHardwareName", 104, "Wifi Modems"),
            ("SubHardwares", "SubHardwareID", "SubHardwareName", 105, "Line Filters"),
            ("PlanNamesDetails", "PlanNamesDetailID", "PlanNamesID", 201, "101"),
            ("PlanNamesDetails", "PlanNamesDetailID", "PlanNamesID", 202, "101"),
            ("PlanNamesDetails", "PlanNamesDetailID", "PlanNamesID", 207, "106"),
            ("SubExtrasDetails", "SubExtrasDetailID", "SubExtrasID", 203, "102"),
            ("SubExtrasDetails", "SubExtrasDetailID", "SubExtrasID", 204, "103"),
            ("SubExtrasDetails", "SubExtrasDetailID", "SubExtrasID", 209, "102"),
            ("SubHardwaresDetails", "SubHardwareDetailID", "SubHardwareID", 205, "104"),
            ("SubHardwaresDetails", "SubHardwareDetailID", "SubHardwareID", 206, "105"),
        };

        // Monthly prices in currency 1 of type product (202's currency 2 and 205's addon price come later and are skipped).
        static readonly (string Table, string Key, string Column, int ID, string Value)[] Prices =
        {
            ("PlanNamesDetails", "PlanNamesDetailID", "Price", 201, "29.95"),
            ("PlanNamesDetails", "PlanNamesDetailID", "Price", 202, "49.95"),
            ("PlanNamesDetails", "PlanNamesDetailID", "Price", 207, "79.95"),
            ("SubExtrasDetails", "SubExtrasDetailID", "SubExtrasDetailPrice", 203, "5.00"),
            ("SubExtrasDetails", "SubExtrasDetailID", "SubExtrasDetailPrice", 204, "12.50"),
            ("SubHardwaresDetails", "SubHardwareDetailID", "SubHardwareDetailPrice", 205, "89.00"),
            ("SubHardwaresDetails", "SubHardwareDetailID", "SubHardwareDetailPrice", 206, "7.50"),
        };

        static string Value(string table, string key, string column, int id) =>
            Convert.ToString(Site.Sql($"SELECT \"{column}\" FROM \"{table}\" WHERE \"{key}\" = @p0", id), CultureInfo.InvariantCulture);

        /// <summary>
        /// Each page body must be exactly "0". The first sync that answers otherwise fails the
        /// assert, and the syncs after it in the prefix do not run.
        /// </summary>
        static void Sync(Site site, int count)
        {
            foreach (var sync in Syncs.Take(count)) Assert.Equal("0", site.GetText("/Admin/" + sync));
        }

        /// <summary>
        /// One logged API request: its action and its fields, kept in the order they were posted.
        /// </summary>
        class Call
        {
            public string Action;
            public List<KeyValuePair<string, string>> Fields;
            /// <summary>
            /// Returns the first field with that name. An absent name yields the default pair,
            /// whose Value is null.
            /// </summary>
            public string this[string name] => Fields.FirstOrDefault(f => f.Key == name).Value;
            /// <summary>
            /// Rebuilds the posted body by joining the pairs with &amp; in logged order and without
            /// URL encoding, so expected strings keep raw spaces and brackets such as
            /// "customfield[1]".
            /// </summary>
            public string Form => string.Join("&", Fields.Select(f => f.Key + "=" + f.Value));
        }

        /// <summary>
        /// Re-reads the whole log on each call. Tests therefore either skip a count taken
        /// beforehand or search by their own unique email.
        /// </summary>
        static List<Call> Calls() => Site.WhmcsCalls().Select(line =>
        {
            var root = JsonDocument.Parse(line).RootElement;
            return new Call
            {
                Action = root.GetProperty("action").GetString(),
                Fields = root.GetProperty("fields").EnumerateArray().Select(f => new KeyValuePair<string, string>(f[0].GetString(), f[1].GetString())).ToList(),
            };
        }).ToList();

        [Fact]
        public void SyncsStoreEachGroupProductAndPriceOnce()
        {
            var site = new Site();
            // Row 3 is existing data below the synced id range, and the syncs must leave it
            // unchanged.
            var seeded = Value("PlanNames", "ID", "Name", 3);
            Sync(site, 2);
            foreach (var row in Catalogue) Assert.Equal(row.Value, Value(row.Table, row.Key, row.Column, row.ID));
            Assert.Equal(seeded, Value("PlanNames", "ID", "Name", 3));
            // Catalogue product 208 must not be stored in any of the detail tables.
            foreach (var table in new[] { ("PlanNamesDetails", "PlanNamesDetailID"), ("SubExtrasDetails", "SubExtrasDetailID"), ("SubHardwaresDetails", "SubHardwareDetailID") })
                Assert.Null(Site.Sql($"SELECT 1 FROM \"{table.Item1}\" WHERE \"{table.Item2}\" = 208"));

            // Sums only synced rows: the id filters (above 100 and above 200) leave out lower ids
            // in the two tables that also hold other rows.
            const string count = "SELECT (SELECT count(*) FROM \"PlanNames\" WHERE \"ID\" > 100) + (SELECT count(*) FROM \"SubExtras\") + (SELECT count(*) FROM \"SubHardwares\")"
                + " + (SELECT count(*) FROM \"PlanNamesDetails\" WHERE \"PlanNamesDetailID\" > 200) + (SELECT count(*) FROM \"SubExtrasDetails\") + (SELECT count(*) FROM \"SubHardwaresDetails\")";
            var before = Site.Sql(count);
            // A second run must not add rows; for example, storing group 101 again would raise
            // this total by one.
            Sync(site, 2);
            Assert.Equal(before, Site.Sql(count));

            // Zeroing the prices first means the final check proves that the syncs wrote them
            // back. Product 202 must read 49.95, not its later currency-2 price.
            foreach (var row in Prices) Site.Sql($"UPDATE \"{row.Table}\" SET \"{row.Column}\" = 0 WHERE \"{row.Key}\" = @p0", row.ID);
            Sync(site, 3);
            foreach (var row in Prices) Assert.Equal(row.Value, Value(row.Table, row.Key, row.Column, row.ID));
        }

        /// <summary>
        /// Holds whmcs.pid, whmcs.log and whmcs-calls.jsonl for the server process.
        /// </summary>
        static readonly string Run = Path.Combine(Site.Root, ".run");

        static void StopStandIn()
        {
            // Waiting for exit after Kill lets a following StartStandIn bind port 8081 again.
            var standIn = Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(Run, "whmcs.pid")).Trim()));
            standIn.Kill();
            standIn.WaitForExit();
        }

        /// <summary>Starts the stand-in as run.sh starts it, with that API password.</summary>
        static void StartStandIn(string password)
        {
            // nohup with a trailing & lets the server outlive the bash process that is waited on.
            // echo $! records its pid for StopStandIn.
            var start = new ProcessStartInfo("bash") { WorkingDirectory = Site.Root };
            start.ArgumentList.Add("-c");
            start.ArgumentList.Add($"nohup dotnet \"{Site.Root}/stubs/Whmcs/bin/Debug/net10.0/WhmcsStandIn.dll\" 8081 calvoro {password} \"{Run}/whmcs-calls.jsonl\" >\"{Run}/whmcs.log\" 2>&1 </dev/null & echo $! >\"{Run}/whmcs.pid\"");
            Process.Start(start).WaitForExit();
            // Polls port 8081 every 500 ms. The exception filter lets the failure at i = 60
            // propagate, so it gives up after about 30 seconds.
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", 8081).Dispose(); break; }
                catch (SocketException) when (i < 60) { Thread.Sleep(500); }
            }
        }

        [Fact]
        public void SyncsAnswerMinusOneWhenTheStandInIsStopped()
        {
            var site = new Site();
            StopStandIn();
            try
            {
                // With nothing listening, every sync page answers "-1" instead of "0".
                foreach (var sync in Syncs) Assert.Equal("-1", site.GetText("/Admin/" + sync));
            }
            finally
            {
                // Restarts the server even when an assert fails, so later tests still have it
                // running.
                StartStandIn("calvoro");
            }
        }

        [Fact]
        public void CommonQuotasAddAPlanQuotaAndAnExtraQuota()
        {
            var site = new Site();
            Sync(site, 2);
            // A unique interval name lets each assert find exactly this run's row among rows left
            // by earlier runs.
            var name = "Q" + Guid.NewGuid().ToString("N");
            // The query maps Qmonth to PlanQuotaValue, QmonthName to PlanQuotaInterval, ArrMy to
            // SetupCost, GIDbyPID to PlanNamesID and PID to PlanNamesDetailID, as the asserts
            // below show.
            site.GetText($"/Admin/CommonQuotas?Qmonth=24&QmonthName={name}&ArrMy=12.50&GIDbyPID=101&PID=201");
            site.GetText($"/Admin/CommonQuotasExtra?Qmonth=6&QmonthName={name}&ArrMy=2.50&GIDbyPID=102&PID=203");
            // concat_ws joins the four columns with '|', so 24, 12.50, 101 and 201 read back as
            // "24|12.50|101|201".
            Assert.Equal("24|12.50|101|201", Site.Sql("SELECT concat_ws('|', \"PlanQuotaValue\", \"SetupCost\", \"PlanNamesID\", \"PlanNamesDetailID\") FROM \"PlanQuotas\" WHERE \"PlanQuotaInterval\" = @p0", name));
            Assert.Equal("6|2.50|102|203", Site.Sql("SELECT concat_ws('|', \"ExtraPlanQuotaValue\", \"ExtraSetupCost\", \"SubExtrasID\", \"SubExtrasDetailID\") FROM \"ExtraPlanQuotas\" WHERE \"ExtraPlanQuotaInterval\" = @p0", name));
        }

        [Fact]
        public void InsertValuesIntoWhmcsPostsClientContactAndOrderWithPlanExtrasAndHardware()
        {
            var site = new Site();
            Sync(site, 2);
            var email = "whmcs." + Guid.NewGuid().ToString("N") + "@example.com";
            var user = Site.Sql("INSERT INTO \"Users\" (\"Title\", \"FirstName\", \"LastName\", \"MobileNumber\", \"Email\", \"UserTypeID\", \"ServiceAddress\", \"ServicePhoneNumber\", \"PlanNamesDetailID\", \"Password\", \"IPAddress\")"
                + " VALUES ('Ms', 'Ann', 'Whmcs', '0400000000', @p0, 1, '1 Test St', '0299990000', 202, 'secret', '10.1.2.3') RETURNING \"ID\"", email);
            // Extras are inserted as 204 then 203 and hardware as 206 then 205. The expected order
            // lists 203 to 206 in that order, so it fixes the order the endpoint produces, not the
            // insertion order.
            Site.Sql("INSERT INTO \"SubExtrasDetailAssignToUsers\" (\"SubExtrasDetailID\", \"UserID\") VALUES (204, @p0), (203, @p0)", user);
            Site.Sql("INSERT INTO \"SubHardwareDetailAssignToUsers\" (\"SubHardwaresDetailID\", \"UserID\", \"Quantity\") VALUES (206, @p0, 1), (205, @p0, 1)", user);

            site.GetText("/signUp/InsertValuesIntoWHMCS?userID=" + user);

            var calls = Calls();
            // FindLastIndex takes the newest addclient for this email.
            int client = calls.FindLastIndex(c => c.Action == "addclient" && c["email"] == email);
            // Fields the user row leaves empty, such as companyname and city, are still posted
            // with empty values.
            Assert.Equal("username=calvoro&password=calvoro&action=addclient&firstname=Ann&lastname=Whmcs&companyname=&email=" + email + "&address1=1 Test St&customfield[1]=0299990000"
                + "&city=&state=&postcode=&country=&phonenumber=0400000000&password2=secret&datecreated=&ip=10.1.2.3&currency=&skipvalidation=1", calls[client].Form);
            // The contact and the order are searched only from the client call onward. The
            // clientid read from the contact then ties the order to this client.
            var contact = calls.Skip(client).First(c => c.Action == "addcontact" && c["email"] == email);
            var id = contact["clientid"];
            Assert.Equal("username=calvoro&password=calvoro&action=addcontact&clientid=" + id + "&firstname=Ann&lastname=Whmcs&email=" + email
                + "&address1=1 Test St&phonenumber=0400000000&password2=secret", contact.Form);
            // The plan and extras are billed monthly and the hardware onetime. Items are numbered
            // from pid[1].
            Assert.Equal("username=calvoro&password=calvoro&action=addorder&clientid=" + id + "&paymentmethod=eway&pid[1]=202&billingcycle[1]=monthly"
                + "&pid[2]=203&billingcycle[2]=monthly&pid[3]=204&billingcycle[3]=monthly&pid[4]=205&billingcycle[4]=onetime&pid[5]=206&billingcycle[5]=onetime",
                calls.Skip(client).First(c => c.Action == "addorder" && c["clientid"] == id).Form);
        }

        [Fact]
        public void InsertValuesIntoWhmcsPostsNoContactOrOrderAfterAnErrorReply()
        {
            var site = new Site();
            var email = "whmcs." + Guid.NewGuid().ToString("N") + "@example.com";
            var user = Site.Sql("INSERT INTO \"Users\" (\"Title\", \"FirstName\", \"LastName\", \"Email\", \"UserTypeID\", \"ServiceAddress\", \"Password\")"
                + " VALUES ('Ms', 'Err', 'Whmcs', @p0, 1, '1 Test St', 'secret') RETURNING \"ID\"", email);
            // Counting first lets the final assert see only calls made by this request.
            int before = Site.WhmcsCalls().Count;
            // The stand-in now answers every call "result=error;message=Authentication Failed;".
            StopStandIn();
            // Started with a different password, the server answers every call with the error
            // reply described above.
            StartStandIn("other");
            try
            {
                site.GetText("/signUp/InsertValuesIntoWHMCS?userID=" + user);
            }
            finally
            {
                // Restarts with the usual password, whatever happened in the request.
                StopStandIn();
                StartStandIn("calvoro");
            }
            // After the error reply to addclient, no addcontact or addorder may follow.
            Assert.Equal(new[] { "addclient" }, Calls().Skip(before).Select(c => c.Action));
        }

        [Fact]
        public void WhmcsTestOrdersUser2WithBillingCyclesFromQuotaMonths()
        {
            var site = new Site();
            Sync(site, 2);
            // User 2 (made here, or another test's user made over): plan 201 for 12 months, extra 203 for 6.
            var quota = Site.Sql("INSERT INTO \"PlanQuotas\" (\"PlanQuotaValue\", \"PlanQuotaInterval\", \"SetupCost\", \"PlanNamesID\", \"PlanNamesDetailID\") VALUES (12, 'Months', 0, 101, 201) RETURNING \"PlanQuotaID\"");
            // The upsert makes user 2 exist with these values whether or not an earlier test
            // created it.
            Site.Sql("INSERT INTO \"Users\" (\"ID\", \"Title\", \"FirstName\", \"LastName\", \"MobileNumber\", \"Email\", \"UserTypeID\", \"ServiceAddress\", \"ServicePhoneNumber\", \"PlanNamesDetailID\", \"PlanQuotaID\")"
                + " VALUES (2, 'Mr', 'Two', 'Whmcs', '0400000002', @p0, 1, '2 Test St', '0299990002', 201, @p1) ON CONFLICT (\"ID\") DO UPDATE SET \"MobileNumber\" = '0400000002', \"ServicePhoneNumber\" = '0299990002', \"PlanNamesDetailID\" = 201, \"PlanQuotaID\" = @p1",
                "whmcs.user2." + Guid.NewGuid().ToString("N") + "@example.com", quota);
            // Moves the id sequence up to at least 2, so later inserts without an id cannot
            // collide with the explicit ID 2.
            Site.Sql("SELECT setval('\"Users_ID_seq\"', GREATEST((SELECT last_value FROM \"Users_ID_seq\"), 2))");
            // Clears older assignments so that only extra 203 appears on this order.
            Site.Sql("DELETE FROM \"ExtraPlanQuotaAssigntoUsers\" WHERE \"UserID\" = 2; DELETE FROM \"SubExtrasDetailAssignToUsers\" WHERE \"UserID\" = 2");
            var extra = Site.Sql("INSERT INTO \"ExtraPlanQuotas\" (\"ExtraPlanQuotaValue\", \"ExtraPlanQuotaInterval\", \"ExtraSetupCost\", \"SubExtrasID\", \"SubExtrasDetailID\") VALUES (6, 'Months', 0, 102, 203) RETURNING \"ExtraPlanQuotaID\"");
            Site.Sql("INSERT INTO \"SubExtrasDetailAssignToUsers\" (\"SubExtrasDetailID\", \"UserID\") VALUES (203, 2)");
            Site.Sql("INSERT INTO \"ExtraPlanQuotaAssigntoUsers\" (\"ExtraPlanQuotaID\", \"UserID\", \"SubExtrasDetailID\") VALUES (@p0, 2, 203)", extra);
            var email = (string)Site.Sql("SELECT \"Email\" FROM \"Users\" WHERE \"ID\" = 2");
            int before = Site.WhmcsCalls().Count;

            Assert.Contains("<h1>WHMCS test</h1>", site.GetText("/testing/WhmcsTest"));

            var calls = Calls().Skip(before).ToList();
            var id = calls.First(c => c.Action == "addcontact" && c["email"] == email)["clientid"];
            Assert.Contains(calls, c => c.Action == "addclient" && c["email"] == email);
            // A 12-month quota becomes billingcycle annually and a 6-month extra quota becomes
            // semiannually. The payment method here is paypal, where the sign-up test expects
            // eway.
            Assert.Equal("username=calvoro&password=calvoro&action=addorder&clientid=" + id + "&paymentmethod=paypal&pid[1]=201&billingcycle[1]=annually&pid[2]=203&billingcycle[2]=semiannually",
                calls.First(c => c.Action == "addorder" && c["clientid"] == id).Form);
        }
    }
}
