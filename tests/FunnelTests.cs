using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Calvoro.Tests
{
    public class FunnelTests
    {
        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 10);

        static long NewUser(string tag, string password) =>
            (long)Site.Sql("INSERT INTO \"Users\" (\"Title\", \"FirstName\", \"LastName\", \"Email\", \"UserTypeID\", \"ServiceAddress\", \"MobileNumber\", \"Password\") " +
                "VALUES ('mr', 'Fun' || @p0, 'Nel', @p0 || '@example.test', 1, '1 Test St', '0400000000', @p1) RETURNING \"ID\"", tag, password);

        // A site whose session belongs to the user (CheckUser stores the password in the session).
        static Site SignedIn(string tag, string password)
        {
            var site = new Site();
            // The response is not checked; the sign-in only matters through the session cookie the
            // Site instance then sends with later requests.
            site.Get("/signUp/CheckUser?Email=" + tag + "@example.test&Password=" + password);
            return site;
        }

        static string Location(HttpResponseMessage response)
        {
            // Found is 302; the target is returned without being followed, so tests can compare it
            // exactly.
            Assert.Equal(HttpStatusCode.Found, response.StatusCode);
            return response.Headers.Location.OriginalString;
        }

        [Fact]
        public void SignedUpUserWalksTheFunnelToACompletedAgreement()
        {
            string tag = Tag(), email = tag + "@example.test";
            // The upper bound leaves room for key + 1, used for the hardware rows, without
            // overflowing int.
            int key = Random.Shared.Next(100_000_000, int.MaxValue - 10);
            long user = NewUser(tag, "pw" + tag);
            var provider = Site.Sql("INSERT INTO \"AdslProviders\" (\"ADSLName\") VALUES ('Prov' || @p0) RETURNING \"ADSLProviderID\"", tag);
            // One key serves as the id in several tables: the plan detail in family 1, the voip
            // sub-extra, its detail and the extra quota (all parented on key), while the modem and
            // its detail use key + 1.
            Site.Sql("INSERT INTO \"PlanNamesDetails\" (\"PlanNamesDetailID\", \"PlanDetailName\", \"Price\", \"PlanNamesID\", \"PlanDetailQuota\", \"VisiblePublic\") VALUES (@p0, 'Plan' || @p1, 10.50, 1, '50GB', true)", key, tag);
            var quota = Site.Sql("INSERT INTO \"PlanQuotas\" (\"PlanQuotaValue\", \"PlanQuotaInterval\", \"SetupCost\", \"PlanNamesID\", \"VisiblePublic\", \"PlanNamesDetailID\") VALUES (77, 'Month', 20.00, 1, true, @p0) RETURNING \"PlanQuotaID\"", key);
            Site.Sql("INSERT INTO \"SubExtras\" (\"SubExtrasID\", \"SubExtrasName\", \"ExtrasID\", \"Agreement\", \"VisiblePublic\") VALUES (@p0, 'Voip' || @p1, 2, 'VoipTerms' || @p1, true)", key, tag);
            Site.Sql("INSERT INTO \"SubExtrasDetails\" (\"SubExtrasDetailID\", \"SubExtrasDetailName\", \"SubExtrasDetailPrice\", \"SubExtrasID\", \"VisiblePublic\") VALUES (@p0, 'VoipDetail', 5.25, @p0, true)", key);
            var extraQuota = Site.Sql("INSERT INTO \"ExtraPlanQuotas\" (\"ExtraPlanQuotaValue\", \"ExtraPlanQuotaInterval\", \"ExtraSetupCost\", \"SubExtrasID\", \"VisiblePublic\", \"SubExtrasDetailID\") VALUES (300, 'Month', 3.00, @p0, true, @p0) RETURNING \"ExtraPlanQuotaID\"", key);
            Site.Sql("INSERT INTO \"SubHardwares\" (\"SubHardwareID\", \"SubHardwareName\", \"HardwareID\", \"Agreement\", \"VisiblePublic\") VALUES (@p0, 'Modem' || @p1, 1, 'ModemTerms' || @p1, true)", key + 1, tag);
            Site.Sql("INSERT INTO \"SubHardwaresDetails\" (\"SubHardwareDetailID\", \"SubHardwareDetailName\", \"SubHardwareDetailPrice\", \"SubHardwareID\", \"VisiblePublic\") VALUES (@p0, 'ModemDetail', 7.00, @p0, true)", key + 1);
            var site = SignedIn(tag, "pw" + tag);

            // Availability: the provider list and the other plan families; the provider is saved.
            var availability = site.GetText("/signUp/Availability/" + user);
            Assert.Contains("<option value=\"" + provider + "\">Prov" + tag + "</option>", availability);
            Assert.Contains("<li>National ADSL2</li>", availability);
            Assert.DoesNotContain("<li>DorleNix Residential</li>", availability);
            // UpdateAvailability answers "1" when it saves; with another user's session it answers
            // "0" (see 605).
            Assert.Equal("1", site.Post("/signUp/UpdateAvailability", ("ID", user.ToString()), ("ADSLProvider", provider.ToString()), ("ADSLProviderOther", "Other" + tag)).Content.ReadAsStringAsync().Result);
            Assert.Equal(provider, Site.Sql("SELECT \"ADSLprovider\" FROM \"Users\" WHERE \"ID\" = @p0", user));

            // Configuration: user types, the family's plan details, the tier's quotas, extras, hardware; quotas as JSON.
            var configuration = site.GetText("/signUp/Configuration/" + user);
            Assert.Contains("<option value=\"2\">Business</option>", configuration);
            Assert.Contains("value=\"" + key + "\" /> Plan" + tag, configuration);
            Assert.Contains("<option value=\"" + key + "\">VoipDetail 5.25</option>", configuration);
            // Hardware details render a number input tagged with the detail id, which is where the
            // quantity comes from.
            Assert.Contains("ModemDetail 7.00 <input type=\"number\" min=\"0\" data-detail=\"" + (key + 1) + "\"", configuration);
            Assert.Contains("\"PlanQuotaID\":" + quota + ",", site.GetText("/signUp/changeMainQuotawithSubPlanID/" + key));
            Assert.Contains("\"ExtraPlanQuotaID\":" + extraQuota + ",", site.GetText("/signUp/changeExtrasMainQuota/" + key));

            var token = Site.Token(configuration);
            // With a blank FirstName the update is refused and redirects back to Configuration
            // instead of moving on to OrderSummary.
            Assert.Equal("/signUp/Configuration/" + user, Location(site.Post("/signUp/ConfigurationUpdateUsers",
                ("__RequestVerificationToken", token), ("ID", user.ToString()), ("FirstName", ""))));
            Assert.Equal("/signUp/OrderSummary/" + user, Location(site.Post("/signUp/ConfigurationUpdateUsers",
                ("__RequestVerificationToken", token), ("ID", user.ToString()), ("SelectedTitleItem", "dr"), ("FirstName", "Fun" + tag), ("LastName", "Changed"),
                ("Email", email), ("MobileNumber", "0411111111"), ("ServicePhoneNumber", "0299999999"), ("ServiceAddress", "2 New St"), ("UserName", "user" + tag),
                ("UserTypeID", "2"), ("ADSLprovider", provider.ToString()), ("PlanNamesDetailID", key.ToString()), ("PlanQuotaID", quota.ToString()),
                ("strSubExtrasDetailID", key + ","), ("strExtraPlanQuotaID", extraQuota + ","), ("strSubHardwareDetailID", key + 1 + "&2,"),
                ("DirectoryListingID", "2"), ("ConnectionMethodID", "1"))));
            // concat_ws joins the columns so one query checks the title, names, ids and choices
            // saved by the update.
            Assert.Equal("dr|Changed|0299999999|2|" + key + "|" + quota + "|2|1", Site.Sql("SELECT concat_ws('|', \"Title\", \"LastName\", \"ServicePhoneNumber\", \"UserTypeID\", \"PlanNamesDetailID\", \"PlanQuotaID\", \"DirectoryListingID\", \"ConnectionMethodID\") FROM \"Users\" WHERE \"ID\" = @p0", user));
            Assert.Equal(key, Site.Sql("SELECT \"SubExtrasDetailID\" FROM \"SubExtrasDetailAssignToUsers\" WHERE \"UserID\" = @p0", user));
            Assert.Equal(extraQuota + "|" + key, Site.Sql("SELECT concat_ws('|', \"ExtraPlanQuotaID\", \"SubExtrasDetailID\") FROM \"ExtraPlanQuotaAssigntoUsers\" WHERE \"UserID\" = @p0", user));
            Assert.Equal(key + 1 + "|2", Site.Sql("SELECT concat_ws('|', \"SubHardwaresDetailID\", \"Quantity\") FROM \"SubHardwareDetailAssignToUsers\" WHERE \"UserID\" = @p0", user));

            // Order summary: 10.50 + 20.00 + 5.25 + 3.00 + 7.00 * 2
            var summary = site.GetText("/signUp/OrderSummary/" + user);
            Assert.Contains("Name: Fun" + tag + " Changed", summary);
            Assert.Contains("Plan: Plan" + tag + " 10.50", summary);
            Assert.Contains("<li>Voip" + tag + ": VoipDetail 5.25 quota 300 Month setup 3.00</li>", summary);
            Assert.Contains("<li>Modem" + tag + ": ModemDetail 7.00 x 2</li>", summary);
            Assert.Contains("Total: 52.75", summary);
            Assert.Contains("href=\"/signUp/Agreement/" + user + "\"", summary);

            // Agreement: unticked shows the page again; ticked completes, bills and mails; a later completion mails a plan change.
            var agreement = site.GetText("/signUp/Agreement/" + user);
            Assert.Contains("<p>Plan agreement.</p>", agreement);
            Assert.Contains("VoipTerms" + tag, agreement);
            Assert.Contains("ModemTerms" + tag, agreement);
            // An unticked box redisplays the page with status 200 and leaves CompleteRegistered
            // null.
            var unticked = site.Post("/signUp/Agreement/" + user, ("ID", user.ToString()), ("Agreementcheck", "false"));
            Assert.Equal(HttpStatusCode.OK, unticked.StatusCode);
            Assert.Contains("You must accept the Agreement.", unticked.Content.ReadAsStringAsync().Result);
            Assert.Null(Site.Sql("SELECT \"CompleteRegistered\" FROM \"Users\" WHERE \"ID\" = @p0", user));

            // A ticked box is posted as "true" then "false", the pair an MVC CheckBox helper sends
            // with its hidden field; the first value is taken.
            Assert.Equal("/signUp/ValidUser/" + user, Location(site.Post("/signUp/Agreement/" + user, ("ID", user.ToString()), ("Agreementcheck", "true"), ("Agreementcheck", "false"))));
            Assert.Equal(true, Site.Sql("SELECT \"CompleteRegistered\" FROM \"Users\" WHERE \"ID\" = @p0", user));
            // The record file is shared by all tests, so calls are picked out by the unique
            // address: addclient and addcontact carry it, while addorder does not.
            var calls = Site.WhmcsCalls().Where(c => c.Contains(email)).ToList();
            Assert.Equal(2, calls.Count);
            Assert.Contains("\"action\":\"addclient\"", calls[0]);
            // The client id is read from the addcontact call and then used to find this user's
            // order.
            var client = Regex.Match(calls[1], "\"action\":\"addcontact\".*\\[\"clientid\",\"(\\d+)\"\\]").Groups[1].Value;
            var order = Site.WhmcsCalls().Last(c => c.Contains("\"action\":\"addorder\"") && c.Contains("[\"clientid\",\"" + client + "\"]"));
            // The order holds the plan detail and the voip extra as monthly products, and the
            // modem as a one-time product. The closing ]] shows these are the last fields posted.
            Assert.Contains("[\"pid[1]\",\"" + key + "\"],[\"billingcycle[1]\",\"monthly\"],[\"pid[2]\",\"" + key + "\"],[\"billingcycle[2]\",\"monthly\"],[\"pid[3]\",\"" + (key + 1) + "\"],[\"billingcycle[3]\",\"onetime\"]]", order);
            var mails = Site.MailsTo(email);
            Assert.Single(mails);
            Assert.Contains("Subject: Calvoro Registration", mails[0]);
            Assert.Contains("Total: 52.75", mails[0]);

            // A second completion sends a plan-change mail and no further client or contact calls
            // for this address.
            site.Post("/signUp/Agreement/" + user, ("ID", user.ToString()), ("Agreementcheck", "true"));
            Assert.Equal(2, Site.MailsTo(email).Count);
            Assert.Contains("Subject: Calvoro Plan Change", Site.MailsTo(email)[1]);
            Assert.Equal(2, Site.WhmcsCalls().Count(c => c.Contains(email)));
        }

        [Fact]
        public void PlanChosenOnThePlanPagesSetsTheFamilyOfTheOrderPages()
        {
            string tag = Tag();
            int key = Random.Shared.Next(100_000_000, int.MaxValue - 10);
            long user = NewUser(tag, "pw" + tag);
            // Two details go in two families, 14 and 1, so the test can show that only the chosen
            // family's plan appears.
            Site.Sql("INSERT INTO \"PlanNamesDetails\" (\"PlanNamesDetailID\", \"PlanDetailName\", \"Price\", \"PlanNamesID\", \"PlanDetailQuota\", \"VisiblePublic\") VALUES (@p0, 'Nbn' || @p2, 60.00, 14, '100GB', true), (@p1, 'Res' || @p2, 25.00, 1, '50GB', true)", key, key + 1, tag);
            var site = SignedIn(tag, "pw" + tag);
            Assert.Contains("<a href=\"/signUp/Signup\" onclick=\"document.cookie = 'MainCookie=14|14; path=/';\">Sign up</a>", site.GetText("/services/NBN/" + key));

            // The link's onclick would set MainCookie in a browser; the HTTP client runs no
            // script, so the test sets the cookie itself.
            site.Cookies.Add(new Uri(Site.Url), new Cookie("MainCookie", "14|14"));
            var configuration = site.GetText("/signUp/Configuration/" + user);
            Assert.Contains("<h3>NBN Fibre 25M Download</h3>", configuration);
            Assert.Contains("value=\"" + key + "\" /> Nbn" + tag, configuration);
            Assert.DoesNotContain("Res" + tag, configuration);
            var availability = site.GetText("/signUp/Availability/" + user);
            // Availability lists the other families, so the chosen one is missing while a sibling
            // family is shown.
            Assert.DoesNotContain("<li>NBN Fibre 25M Download</li>", availability);
            Assert.Contains("<li>NBN Fibre 12M Download</li>", availability);
        }

        [Fact]
        public void CustomerWithoutMobileNumberCompletesTheAgreement()
        {
            string tag = Tag(), email = tag + "@example.test";
            var provider = Site.Sql("INSERT INTO \"AdslProviders\" (\"ADSLName\") VALUES ('Prov' || @p0) RETURNING \"ADSLProviderID\"", tag);
            var site = new Site();
            // Signing up without a session creates the user and opens a session for it, which the
            // Agreement post below relies on.
            var signedUp = Location(site.Post("/signUp/Signup", ("Title", "mr"), ("FirstName", "No"), ("LastName", "Mobile"), ("Email", email), ("MobileNumber", ""),
                ("ServicePhoneNumber", "0299997777"), ("ServiceAddress", "3 Test St"), ("UserName", "u" + tag), ("ADSLprovider", provider.ToString()), ("UserTypeID", "1")));
            // The redirect target ends with the new user's id, e.g. "/signUp/Availability/42"
            // gives 42.
            long user = long.Parse(signedUp.Split('/').Last());

            Assert.Equal("/signUp/ValidUser/" + user, Location(site.Post("/signUp/Agreement/" + user, ("ID", user.ToString()), ("Agreementcheck", "true"))));
            Assert.Equal(true, Site.Sql("SELECT \"CompleteRegistered\" FROM \"Users\" WHERE \"ID\" = @p0", user));
            Assert.Contains(Site.MailsTo(email), m => m.Contains("Subject: Calvoro Registration"));
            var calls = Site.WhmcsCalls().Where(c => c.Contains(email)).ToList();
            Assert.Equal(2, calls.Count);
            // Both billing calls post phonenumber as an empty value rather than leaving the field
            // out.
            Assert.All(calls, c => Assert.Contains("[\"phonenumber\",\"\"]", c));
            var client = Regex.Match(calls[1], "\\[\"clientid\",\"(\\d+)\"\\]").Groups[1].Value;
            Assert.Contains(Site.WhmcsCalls(), c => c.Contains("\"action\":\"addorder\"") && c.Contains("[\"clientid\",\"" + client + "\"]"));
        }

        [Fact]
        public void OrderPagesSendAUserWithoutSessionToSignupAndRefuseAnUnknownOneOrAnotherUsersSession()
        {
            string tag = Tag();
            long user = NewUser(tag, "pw" + tag);
            var site = new Site();
            foreach (var page in new[] { "Availability", "Configuration", "OrderSummary", "Agreement" })
            {
                // Without a session each page redirects to sign-up for that id; long.MaxValue
                // names no user and gets the Access Denied page.
                Assert.Equal("/signUp/Signup/" + user, Location(site.Get("/signUp/" + page + "/" + user)));
                Assert.Contains("<h2>Access Denied</h2>", site.GetText("/signUp/" + page + "/" + long.MaxValue));
            }
            Assert.Equal("/signUp/Signup/" + user, Location(site.Post("/signUp/Agreement/" + user, ("ID", user.ToString()), ("Agreementcheck", "true"))));
            Assert.Null(Site.Sql("SELECT \"CompleteRegistered\" FROM \"Users\" WHERE \"ID\" = @p0", user));

            // Another user's session neither reads this user's status nor changes its provider or details.
            string otherTag = Tag();
            long other = NewUser(otherTag, "pw" + otherTag);
            var otherSite = SignedIn(otherTag, "pw" + otherTag);
            var provider = Site.Sql("INSERT INTO \"AdslProviders\" (\"ADSLName\") VALUES ('Prov' || @p0) RETURNING \"ADSLProviderID\"", tag);
            Assert.Contains("<h2>Access Denied</h2>", site.GetText("/signUp/ValidUser/" + user));
            Assert.Contains("<h2>Access Denied</h2>", otherSite.GetText("/signUp/ValidUser/" + user));
            Assert.Equal("0", otherSite.Post("/signUp/UpdateAvailability", ("ID", user.ToString()), ("ADSLProvider", provider.ToString()), ("ADSLProviderOther", "Other")).Content.ReadAsStringAsync().Result);
            // The token comes from the other user's own page, so the post passes the verification
            // check and is refused only because the id is not that user's.
            var token = Site.Token(otherSite.GetText("/signUp/Configuration/" + other));
            Assert.Contains("<h2>Access Denied</h2>", otherSite.Post("/signUp/ConfigurationUpdateUsers", ("__RequestVerificationToken", token), ("ID", user.ToString()),
                ("SelectedTitleItem", "dr"), ("FirstName", "Fun" + tag), ("LastName", "Changed"), ("Email", tag + "@example.test"), ("ServicePhoneNumber", "0299999999"),
                ("ServiceAddress", "2 New St"), ("UserName", "user" + tag), ("UserTypeID", "1"), ("ADSLprovider", provider.ToString())).Content.ReadAsStringAsync().Result);
            // concat_ws skips nulls, so "Nel" alone shows that LastName is unchanged and that
            // ADSLprovider and ADSLproviderOther are both still null.
            Assert.Equal("Nel", Site.Sql("SELECT concat_ws('|', \"LastName\", \"ADSLprovider\", \"ADSLproviderOther\") FROM \"Users\" WHERE \"ID\" = @p0", user));
        }
    }
}
