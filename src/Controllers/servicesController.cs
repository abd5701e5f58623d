/*
 * Serves the public service pages. Index, Host and Backup return their default views with no
 * model. Five single-family actions and NBN each have two modes: without an id they list a plan
 * family's publicly visible detail rows, ordered by price. With an id they load one visible detail
 * row and its visible quotas, ordered by quota value. Both modes use the controller's one entity
 * context and render different named views. NBN merges four families into one page and does not
 * filter its quotas by family.
 */
namespace Calvoro.Controllers
{
    using System;
    using System.Linq;
    using System.Web.Mvc;
    using Calvoro.Models;

    public class servicesController : Controller
    {
        /// <summary>
        /// The entity context is created with the controller and used by every query below. Each
        /// query runs when ToList or SingleOrDefault materializes it, so the reads are done before
        /// the view result is returned.
        /// </summary>
        private CalvoroEntities db = new CalvoroEntities();

        // GET: /services/

        public ActionResult Index()
        {
            // Index, Host and Backup each render the view named after the action, with no model
            // and no database access.
            return this.View();
        }

        public ActionResult Host()
        {
            return this.View();
        }

        public ActionResult Backup()
        {
            return this.View();
        }

        // GET: /services/NakedDSL

        public ActionResult NakedDSL(int? id)
        {
            // This starts empty so that list mode fills only PlanDetailList. Detail mode discards
            // this object and uses the one its query returns instead.
            PlanDetailModel planDetail = new PlanDetailModel();
            // Each branch sets this before the shared return, so the empty starting value never
            // reaches View.
            string viewname = string.Empty;

            // A missing id selects list mode. Any supplied id, including 0 or a negative value,
            // selects detail mode and is looked up as given.
            if (!id.HasValue)
            {
                // The enum is cast to int in a local before the query, so the filter compares
                // against a plain integer.
                int selectedEnum = (int)signUpModel.enumPlanNames.NakedDSL;

                // Only visible detail rows of the NakedDSL family are kept, cheapest first: prices
                // 50 and 30 come out as 30, 50. The family's own PlanNames row is not checked for
                // visibility. A family with no visible rows gives an empty list, not 404.
                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => pro.PlanNamesID == selectedEnum && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();
                viewname = "NakedDSL";
            }
            else
            {
                // SingleOrDefault yields null when no publicly visible row has this id, which
                // answers 404 Not Found, and throws when more than one does. The row is matched on id alone, so an id from another
                // family still loads here; only the quota query below is limited to family 4.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    // This returns before the quota query runs, so an unknown or hidden id costs
                    // only one query.
                    return this.HttpNotFound();
                }

                // Quotas are ordered from the smallest value up, and hidden quotas are left out
                // even when their plan is visible.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesID == (int)signUpModel.enumPlanNames.NakedDSL && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList();

                // Detail mode passes one detail row with its quotas and leaves PlanDetailList
                // unset. Quota values 100 and 50 are listed as 50, 100. A detail row with no
                // visible quotas still renders, with an empty list.
                viewname = "NakedDSLDetail";
            }

            // Each mode renders its own view: the list view carries the action's name, and the
            // detail view adds the Detail suffix.
            return this.View(viewname, planDetail);
        }

        // GET: /services/NationalADSL2

        public ActionResult NationalADSL2(int? id)
        {
            PlanDetailModel planDetail = new PlanDetailModel();
            string viewname = string.Empty;

            if (!id.HasValue)
            {
                // This follows the NakedDSL pattern, keyed to the NationalADSL2 family in both the
                // list and the quota filter.
                int selectedEnum = (int)signUpModel.enumPlanNames.NationalADSL2;

                // Equal prices have no second sort key, so the database decides the relative order
                // of rows that tie.
                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => pro.PlanNamesID == selectedEnum && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();
                viewname = "NationalADSL2";
            }
            else
            {
                // As in NakedDSL, no visible row with the id answers 404, and the family is not
                // checked here.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    return this.HttpNotFound();
                }

                // A quota must match both this detail id and the NationalADSL2 family. A quota
                // whose PlanNamesID differs is left out even when its PlanNamesDetailID matches.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesID == (int)signUpModel.enumPlanNames.NationalADSL2 && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList();

                viewname = "NationalADSL2Detail";
            }

            return this.View(viewname, planDetail);
        }

        // GET: /services/TransACTResidential

        public ActionResult TransACTResidential(int? id)
        {
            PlanDetailModel planDetail = new PlanDetailModel();
            string viewname = string.Empty;

            if (!id.HasValue)
            {
                // The family filtered here is DorleNixResidential, both in this list and in the
                // detail quota query. The views keep the TransACTResidential names, so changing
                // one does not change the other.
                int selectedEnum = (int)signUpModel.enumPlanNames.DorleNixResidential;

                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => pro.PlanNamesID == selectedEnum && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();
                viewname = "TransACTResidential";
            }
            else
            {
                // As in NakedDSL, no visible row with the id answers 404, and the family is not
                // checked here.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    return this.HttpNotFound();
                }

                // A matching quota row of any family other than DorleNixResidential is dropped, so
                // the detail view can show a detail row with no quotas.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesID == (int)signUpModel.enumPlanNames.DorleNixResidential && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList();

                viewname = "TransACTResidentialDetail";
            }

            return this.View(viewname, planDetail);
        }

        // GET: /services/TransACTBusiness

        public ActionResult TransACTBusiness(int? id)
        {
            PlanDetailModel planDetail = new PlanDetailModel();
            string viewname = string.Empty;

            if (!id.HasValue)
            {
                // The family value is DorleNixBusiness, while the action and its views use the
                // TransACTBusiness names.
                int selectedEnum = (int)signUpModel.enumPlanNames.DorleNixBusiness;

                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => pro.PlanNamesID == selectedEnum && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();

                viewname = "TransACTBusiness";
            }
            else
            {
                // As in NakedDSL, no visible row with the id answers 404, and the family is not
                // checked here.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    return this.HttpNotFound();
                }

                // Quotas are limited to the DorleNixBusiness family as well as to this detail id.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesID == (int)signUpModel.enumPlanNames.DorleNixBusiness && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList();

                viewname = "TransACTBusinessDetail";
            }

            return this.View(viewname, planDetail);
        }

        // GET: /services/RegionalADSL

        public ActionResult RegionalADSL(int? id)
        {
            PlanDetailModel planDetail = new PlanDetailModel();
            string viewname = string.Empty;

            if (!id.HasValue)
            {
                // The family value is RegionalADSL2, while the action and its views are named
                // RegionalADSL.
                int selectedEnum = (int)signUpModel.enumPlanNames.RegionalADSL2;

                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => pro.PlanNamesID == selectedEnum && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();
                viewname = "RegionalADSL";
            }
            else
            {
                // As in NakedDSL, no visible row with the id answers 404, and the family is not
                // checked here.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    return this.HttpNotFound();
                }

                // Quotas must belong to the RegionalADSL2 family and to this detail id. Within
                // those, only visible ones are kept.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesID == (int)signUpModel.enumPlanNames.RegionalADSL2 && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList();

                viewname = "RegionalADSLDetail";
            }

            return this.View(viewname, planDetail);
        }

        // GET: /services/NBN

        public ActionResult NBN(int? id)
        {
            PlanDetailModel planDetail = new PlanDetailModel();
            string viewname = string.Empty;

            if (!id.HasValue)
            {
                // The four families are shown together on one page. Each is cast to int in a local
                // before the queries use it.
                var selectedEnum = (int)signUpModel.enumPlanNames.NBNFibre12MDownload;
                var selectedEnum25 = (int)signUpModel.enumPlanNames.NBNFibre25MDownload;
                var selectedEnum50 = (int)signUpModel.enumPlanNames.NBNFibre50MDownload;
                var selectedEnum100 = (int)signUpModel.enumPlanNames.NBNFibre100MDownload;

                // PlanList holds the visible family rows among the four, ordered by ID. The two
                // queries check visibility separately, so a family whose own row is hidden is
                // missing here while its visible detail rows still appear in PlanDetailList.
                planDetail.PlanList = db.PlanNames.Where(pro => (pro.ID == selectedEnum || pro.ID == selectedEnum25 || pro.ID == selectedEnum50 || pro.ID == selectedEnum100) && pro.VisiblePublic == true).OrderBy(pro => pro.ID).Select(pro => new PlanModel
                {
                    ID = pro.ID,
                    Name = pro.Name,
                }).ToList();

                // Detail rows from all four families are merged into one list ordered by price
                // alone, not grouped by family. A row from the 25 family priced at 40 comes before
                // a row from the 12 family priced at 60.
                planDetail.PlanDetailList = db.PlanNamesDetails.Where(pro => (pro.PlanNamesID == selectedEnum || pro.PlanNamesID == selectedEnum25 || pro.PlanNamesID == selectedEnum50 || pro.PlanNamesID == selectedEnum100) && pro.VisiblePublic == true).OrderBy(pro => pro.Price).Select(pro => new PlanDetailModel
                {
                    PlanNamesDetailID = pro.PlanNamesDetailID,
                    PlanDetailName = pro.PlanDetailName,
                    PlanDetailQuota = pro.PlanDetailQuota,
                    Price = pro.Price,
                    PlanNamesID = pro.PlanNamesID,
                }).ToList();

                // Unlike the single-family actions, the list model here carries PlanList as well
                // as PlanDetailList.
                viewname = "NBN";
            }
            else
            {
                // No visible row with the id answers 404. Any family is accepted here, as in the
                // quota query below.
                planDetail = db.PlanNamesDetails.Where(e => e.PlanNamesDetailID == id && e.VisiblePublic == true).OrderBy(e => e.Price).Select(e => new PlanDetailModel
                {
                    PlanNamesDetailID = e.PlanNamesDetailID,
                    PlanDetailName = e.PlanDetailName,
                    PlanDetailQuota = e.PlanDetailQuota,
                    Price = e.Price,
                    PlanNamesID = e.PlanNamesID,
                }).SingleOrDefault();

                if (planDetail == null)
                {
                    return this.HttpNotFound();
                }

                // Quotas are matched on the detail id alone, with no family filter. Distinct is
                // deferred: it runs over the already built list whenever PlanQuotaList is
                // enumerated, and compares items by PlanQuotaModel's own equality.
                planDetail.PlanQuotaList = db.PlanQuotas.Where(pro => pro.VisiblePublic == true && pro.PlanNamesDetailID == id).OrderBy(pro => pro.PlanQuotaValue).Select(pro => new PlanQuotaModel
                {
                    PlanQuotaID = pro.PlanQuotaID,
                    PlanQuotaValue = pro.PlanQuotaValue,
                    PlanQuotaInterval = pro.PlanQuotaInterval,
                    SetupCost = pro.SetupCost,
                    EarlyExitFee = pro.EarlyExitFee,
                    Comment = pro.Comment,
                }).ToList().Distinct();

                // As in the other actions, detail mode leaves PlanList and PlanDetailList unset
                // and passes only the one row with its quotas.
                viewname = "NBNDetail";
            }

            return this.View(viewname, planDetail);
        }
    }
}
