/*
 * Checks the public service pages against plans and quotas seeded with random keys. Plan inserts a
 * plan detail in a family and returns its key, Quota attaches a quota to a plan with its own
 * family and visibility, and InOrder checks that texts occur in a given order. List pages must
 * show visible plans cheapest first with links to their detail pages, and detail pages must show
 * the plan's public quotas smallest first. Hidden plans must answer 404 Not Found. A last test
 * requests the static pages and follows the knowledge base links both ways.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Calvoro.Tests
{
    public class PublicPagesTests
    {
        static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// The returned key is the PlanNamesDetailID, so tests can build detail URLs; visible false
        /// stores the plan as not public.
        /// </summary>
        static int Plan(string name, decimal price, int family, bool visible = true)
        {
            // Next excludes its upper bound, so keys run from 100,000,000 to int.MaxValue - 1; a
            // clash with an existing key is not checked.
            int key = Random.Shared.Next(100_000_000, int.MaxValue);
            Site.Sql("INSERT INTO \"PlanNamesDetails\" (\"PlanNamesDetailID\", \"PlanDetailName\", \"Price\", \"PlanNamesID\", \"PlanDetailQuota\", \"VisiblePublic\") VALUES (@p0, @p1, @p2, @p3, '50GB', @p4)", key, name, price, family, visible);
            return key;
        }

        /// <summary>
        /// Interval, setup cost 15.00 and early exit fee 99.00 are fixed so detail pages can be
        /// checked for them; family may be null.
        /// </summary>
        static void Quota(int value, int? family, int plan, string comment, bool visible = true) =>
            Site.Sql("INSERT INTO \"PlanQuotas\" (\"PlanQuotaValue\", \"PlanQuotaInterval\", \"SetupCost\", \"PlanNamesID\", \"VisiblePublic\", \"PlanNamesDetailID\", \"EarlyExitFee\", \"Comment\") VALUES (@p0, 'Month', 15.00, @p1, @p2, @p3, 99.00, @p4)", value, family, visible, plan, comment);

        // Asserts that the texts appear in the page in this order.
        static void InOrder(string page, params string[] texts)
        {
            // IndexOf finds only the first occurrence of each text, and -1 marks a missing one.
            var at = texts.Select(t => page.IndexOf(t)).ToList();
            Assert.DoesNotContain(-1, at);
            // The list equals its sorted copy only if it never decreases: indexes 5, 40, 12 sort
            // to 5, 12, 40 and fail.
            Assert.Equal(at.OrderBy(i => i), at);
        }

        [Fact]
        public void FamilyPlansListCheapestFirstAndDetailShowsPublicQuotasSmallestFirstAndHiddenPlansAreNotFound()
        {
            // Each route action is paired with the family number whose plans it must list.
            var families = new (string Action, int Family)[] { ("NakedDSL", 4), ("NationalADSL2", 3), ("TransACTResidential", 1), ("TransACTBusiness", 2), ("RegionalADSL", 5) };
            var tag = Tag();
            var cheap = new Dictionary<int, int>();
            var hidden = new Dictionary<int, int>();
            foreach (var (action, family) in families)
            {
                // Per family the plans cost 30.00, 20.00 and 10.00, with the cheapest one hidden.
                Plan("Dear" + family + tag, 30.00m, family);
                cheap[family] = Plan("Cheap" + family + tag, 20.00m, family);
                hidden[family] = Plan("Hidden" + family + tag, 10.00m, family, false);
                // The cheap plan gets quotas of 200, 100 and a hidden 50, plus one of 70 under
                // family 13 that must not show.
                Quota(200, family, cheap[family], "Big" + tag);
                Quota(100, family, cheap[family], "Small" + tag);
                Quota(50, family, cheap[family], "HiddenQuota" + tag, false);
                Quota(70, 13, cheap[family], "OtherFamily" + tag);
            }

            var site = new Site();
            foreach (var (action, family) in families)
            {
                var list = site.GetText("/services/" + action);
                // The cheap plan, its price and its detail link come before the dearer plan and
                // its price.
                InOrder(list, "Cheap" + family + tag, "20.00", "/services/" + action + "/" + cheap[family] + "\"", "Dear" + family + tag, "30.00");
                Assert.DoesNotContain("Hidden" + family + tag, list);
                // Only the two visible plan names carry the tag: the hidden plan and the quota
                // comments are absent from the list.
                Assert.Equal(2, Regex.Matches(list, tag).Count);

                var detail = site.GetText("/services/" + action + "/" + cheap[family]);
                // The detail shows name, quota text and price, then the 100 row with interval,
                // setup, exit fee and comment, then the 200 row.
                InOrder(detail, "Cheap" + family + tag, "50GB", "20.00", "<td>100</td>", "Month", "15.00", "99.00", "Small" + tag, "<td>200</td>", "Big" + tag);
                Assert.DoesNotContain("HiddenQuota" + tag, detail);
                // This quota is attached to the plan but sits under family 13, so quotas are also
                // filtered by family.
                Assert.DoesNotContain("OtherFamily" + tag, detail);
                // A hidden plan's detail page answers 404 Not Found even though its key exists.
                Assert.Equal(HttpStatusCode.NotFound, site.Get("/services/" + action + "/" + hidden[family]).StatusCode);
            }
        }

        [Fact]
        public void NbnListsItsFourFamiliesWithTheirPlansAndDetailShowsPublicQuotasAndAHiddenPlanIsNotFound()
        {
            var tag = Tag();
            // Families 13 and 14 appear on the NBN list; family 15 holds only a hidden plan and
            // family 5 must not appear.
            Plan("Dear14" + tag, 80.00m, 14);
            int cheap = Plan("Cheap14" + tag, 60.00m, 14);
            Plan("Only13" + tag, 70.00m, 13);
            int hidden = Plan("Hidden15" + tag, 10.00m, 15, false);
            Plan("Regional" + tag, 10.00m, 5);
            Quota(200, 14, cheap, "Big" + tag);
            // A quota with no family must still show on the NBN detail page.
            Quota(100, null, cheap, "Small" + tag);
            Quota(50, 14, cheap, "HiddenQuota" + tag, false);

            var site = new Site();
            var list = site.GetText("/services/NBN");
            // The four headings come in this fixed order, whatever plans exist.
            Assert.Equal(new[] { "NBN Fibre 12M Download", "NBN Fibre 25M Download", "NBN Fibre 50M Download", "NBN Fibre 100M Download" },
                Regex.Matches(list, "<h3>(.*?)</h3>").Select(m => m.Groups[1].Value));
            // Family 13 plans fall under the first heading and family 14 plans under the second,
            // cheapest first, before the third heading.
            InOrder(list, "<h3>NBN Fibre 12M", "Only13" + tag, "<h3>NBN Fibre 25M", "Cheap14" + tag, "/services/NBN/" + cheap + "\"", "Dear14" + tag, "<h3>NBN Fibre 50M");
            // Three tagged names show: Only13, Cheap14 and Dear14; the hidden and family 5 plans
            // do not.
            Assert.Equal(3, Regex.Matches(list, tag).Count);

            var detail = site.GetText("/services/NBN/" + cheap);
            // Quotas run smallest first, including the one stored without a family; the hidden one
            // is left out.
            InOrder(detail, "Cheap14" + tag, "60.00", "<td>100</td>", "Small" + tag, "<td>200</td>", "Big" + tag);
            Assert.DoesNotContain("HiddenQuota" + tag, detail);
            Assert.Equal(HttpStatusCode.NotFound, site.Get("/services/NBN/" + hidden).StatusCode);
        }

        [Fact]
        public void StaticPagesAnswerAndLinkTheSupportPages()
        {
            var site = new Site();
            // GetText fails the test unless each page answers 200 OK.
            foreach (var path in new[] { "/services", "/services/Host", "/services/Backup", "/support", "/support/Faq", "/legal", "/signUp/signupTest" })
                site.GetText(path);
            var articles = new[] { "RemoveMalwareFromYourComputer", "PreRequisities", "outlook2010", "outlook2007", "WindowsMail", "WindowsLiveMail", "ThunderBird" };
            var knowledgeBase = site.GetText("/support/KnowledgeBase");
            foreach (var article in articles)
            {
                // The knowledge base page links each article, and each article links back to it.
                Assert.Contains("href=\"/KnowledgeBase/" + article + "\"", knowledgeBase);
                Assert.Contains("href=\"/support/KnowledgeBase\"", site.GetText("/KnowledgeBase/" + article));
            }
            Assert.Contains("href=\"/support/KnowledgeBase\"", site.GetText("/support"));
        }
    }
}
