/*
 * Seeds users with their plan, quota, extras, hardware and order rows directly in the database
 * through Site.Sql, then reads the admin orders pages over HTTP and checks each user's row. Row
 * gathers the table cells of the row whose edit link names the user's ID, so assertions read
 * columns by position: first name, last name, total, status. The second test posts status changes
 * to the edit form and checks the single stored order row and the mails in the pickup folder.
 * Random tags keep names and emails apart from earlier runs against the same database.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Calvoro.Tests
{
    public class OrdersTests
    {
        /// <summary>
        /// The first 10 hex digits of a new GUID in its hyphen-free "N" form, used to make names,
        /// emails and search strings unique to one run.
        /// </summary>
        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// Inserts a user with fixed title, type 1 and service address and returns the ID that
        /// RETURNING gives back as the scalar.
        /// </summary>
        static long NewUser(string first, string last, string email) =>
            (long)Site.Sql("INSERT INTO \"Users\" (\"Title\", \"FirstName\", \"LastName\", \"Email\", \"UserTypeID\", \"ServiceAddress\") " +
                "VALUES ('Mr', @p0, @p1, @p2, 1, '1 Test St') RETURNING \"ID\"", first, last, email);

        // The cells of the user's row in the orders list.
        static List<string> Row(string page, long id) =>
            page.Split("<tr>").Where(r => r.Contains("/Admin/EditOrders/" + id + "\""))
                .SelectMany(r => Regex.Matches(r, "<td>(.*?)</td>").Select(m => m.Groups[1].Value)).ToList();

        [Fact]
        public void OrdersListAndSearchShowEachUsersTotalAndStatus()
        {
            // Two separate tags let each search match one user and not the other.
            string tag = Tag(), other = Tag();
            // The buyer carries the tag in its first name and the idle user carries the other tag
            // in its last name, so both name columns get searched.
            long buyer = NewUser("Ord" + tag, "Buyer", tag + "@example.test");
            long idle = NewUser("Idle", "Ord" + other, other + "@example.test");
            // One random key serves as the explicit ID in several tables; the upper bound leaves
            // room for key + 1.
            int key = Random.Shared.Next(100_000_000, int.MaxValue - 10);

            // The plan contributes 10.50 to the total.
            Site.Sql("INSERT INTO \"PlanNamesDetails\" (\"PlanNamesDetailID\", \"PlanDetailName\", \"Price\", \"PlanNamesID\", \"PlanDetailQuota\") VALUES (@p0, 'Plan', 10.50, 1, '50GB')", key);
            // The quota adds a 20.00 setup cost; its generated ID is linked to the buyer in the
            // next statement.
            var quota = Site.Sql("INSERT INTO \"PlanQuotas\" (\"PlanQuotaValue\", \"PlanQuotaInterval\", \"SetupCost\") VALUES (1, 'Month', 20.00) RETURNING \"PlanQuotaID\"");
            Site.Sql("UPDATE \"Users\" SET \"PlanNamesDetailID\" = @p0, \"PlanQuotaID\" = @p1 WHERE \"ID\" = @p2", key, quota, buyer);
            Site.Sql("INSERT INTO \"SubExtras\" (\"SubExtrasID\", \"ExtrasID\") VALUES (@p0, 1)", key);
            // Two extras details under the same SubExtras row, priced 5.25 and 4.00, both assigned
            // to the buyer next.
            Site.Sql("INSERT INTO \"SubExtrasDetails\" (\"SubExtrasDetailID\", \"SubExtrasDetailPrice\", \"SubExtrasID\") VALUES (@p0, 5.25, @p0), (@p1, 4.00, @p0)", key, key + 1);
            Site.Sql("INSERT INTO \"SubExtrasDetailAssignToUsers\" (\"SubExtrasDetailID\", \"UserID\") VALUES (@p0, @p2), (@p1, @p2)", key, key + 1, buyer);
            // The extra quota adds a 3.00 setup cost once it is assigned to the buyer.
            var extraQuota = Site.Sql("INSERT INTO \"ExtraPlanQuotas\" (\"ExtraPlanQuotaValue\", \"ExtraPlanQuotaInterval\", \"ExtraSetupCost\", \"SubExtrasID\") VALUES (1, 'Month', 3.00, @p0) RETURNING \"ExtraPlanQuotaID\"", key);
            Site.Sql("INSERT INTO \"ExtraPlanQuotaAssigntoUsers\" (\"ExtraPlanQuotaID\", \"UserID\", \"SubExtrasDetailID\") VALUES (@p0, @p1, @p2)", extraQuota, buyer, key);
            Site.Sql("INSERT INTO \"SubHardwares\" (\"SubHardwareID\", \"HardwareID\") VALUES (@p0, 1)", key);
            Site.Sql("INSERT INTO \"SubHardwaresDetails\" (\"SubHardwareDetailID\", \"SubHardwareDetailPrice\", \"SubHardwareID\") VALUES (@p0, 7.00, @p0)", key);
            // Hardware priced 7.00 at quantity 2 adds 14.00.
            Site.Sql("INSERT INTO \"SubHardwareDetailAssignToUsers\" (\"SubHardwaresDetailID\", \"UserID\", \"Quantity\") VALUES (@p0, @p1, 2)", key, buyer);
            // Only the buyer gets an order, so the idle user's status cell stays empty.
            Site.Sql("INSERT INTO \"Orders\" (\"UserID\", \"OrderStatus\") VALUES (@p0, 1)", buyer);

            // 10.50 + 20.00 + 5.25 + 4.00 + 3.00 + 7.00 * 2
            var site = new Site();
            var all = site.GetText("/Admin/Orders");
            Assert.Equal(new[] { "Ord" + tag, "Buyer", "56.75", "1" }, Row(all, buyer).Take(4));
            // With no priced rows the idle user's total is shown as "0".
            Assert.Equal(new[] { "Idle", "Ord" + other, "0", "" }, Row(all, idle).Take(4));
            // The database function gives the same 56.75 as the page, read back as a decimal.
            Assert.Equal(56.75m, Site.Sql("SELECT \"TotalCost\" FROM \"GetTotalPricebyClientID\"(@p0)", buyer));

            // The tag is upper-cased, so the search must ignore case to find the buyer.
            var byFirst = site.GetText("/Admin/Orders?searchString=" + tag.ToUpper());
            Assert.Equal("56.75", Row(byFirst, buyer)[2]);
            Assert.Empty(Row(byFirst, idle));
            // Searching by the idle user's last-name tag finds it and leaves out the buyer.
            var byLast = site.GetText("/Admin/Orders?searchString=" + other);
            Assert.NotEmpty(Row(byLast, idle));
            Assert.Empty(Row(byLast, buyer));
        }

        [Fact]
        public void StatusChangeStoresTheOrderAndMailsTheUser()
        {
            string tag = Tag(), email = tag + "@example.test";
            long user = NewUser("Mail" + tag, "Buyer", email);
            var site = new Site();
            // The edit form carries the user's ID in a hidden field and lists status 2 as
            // "Connection Connected".
            var form = site.GetText("/Admin/EditOrders/" + user);
            Assert.Contains("name=\"ID\" type=\"hidden\" value=\"" + user + "\"", form);
            Assert.Contains("<option value=\"2\">Connection Connected</option>", form);

            // Site's client does not follow redirects, so a successful save shows up as 302 Found.
            Assert.Equal(HttpStatusCode.Found, site.Post("/Admin/EditOrders/" + user, ("ID", user.ToString()), ("OrderStatus", "1")).StatusCode);
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM \"Orders\" WHERE \"UserID\" = @p0 AND \"OrderStatus\" = 1", user));
            // Exactly one mail, the payment confirmation, follows status 1.
            var mails = Site.MailsTo(email);
            Assert.Single(mails);
            Assert.Contains("Subject: Payment Confirmation", mails[0]);
            Assert.Contains("Your payment is received", mails[0]);

            site.Post("/Admin/EditOrders/" + user, ("ID", user.ToString()), ("OrderStatus", "2"));
            // The second post updates the existing order row instead of adding one.
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM \"Orders\" WHERE \"UserID\" = @p0", user));
            Assert.Equal(2, Site.Sql("SELECT \"OrderStatus\" FROM \"Orders\" WHERE \"UserID\" = @p0", user));
            mails = Site.MailsTo(email);
            Assert.Equal(2, mails.Count);
            // The connection mail is found by its content, not by position in the list.
            Assert.Contains(mails, m => m.Contains("Subject: Connection Confirmation") && m.Contains("Your connection is connected"));
        }
    }
}
