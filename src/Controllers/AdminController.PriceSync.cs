/*
 * Pulls product pricing from a remote billing API and copies each monthly price onto the matching
 * local plan, hardware or extra detail row, returning a status code. The sync method posts
 * credentials from the Mainusername and Mainpassword fields to the endpoint in path, flattens four
 * parallel XML node lists into "||"-joined strings, then splits them back into arrays walked in
 * step by index. The quota helpers each insert one quota row for a plan or an extra and save at
 * once; they share only the db context with the sync method.
 */
using Calvoro.Models;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Net.Mail;
using System.Web.Security;
using System.Web.Configuration;
using System.Net;
using System.Text;
using System.Xml;
using System.Collections.Specialized;

namespace Calvoro.Controllers
{
    public partial class AdminController : Controller
    {
        //update data from whmcs products
        public int SaveDatainPlanExtraForPrice()
        {
            // Any exception after the download, from XML parsing, number conversion or saving,
            // lands in the outer catch and yields -2.
            try
            {
                WebClient client = new WebClient();
                string Resultpricing = string.Empty;
                try
                {
                    NameValueCollection nvc = new NameValueCollection();
                    nvc.Add("username", Mainusername);
                    nvc.Add("password", Mainpassword);
                    nvc.Add("action", "getpricing");
                    // UploadValues sends the collection as a form POST and returns the raw
                    // response body.
                    byte[] ResultpricingBytes = client.UploadValues(path, nvc);
                    Resultpricing = Encoding.ASCII.GetString(ResultpricingBytes);
                }
                catch
                {

                    // -1 marks a failed request, kept apart from -2 so callers can tell connection
                    // trouble from processing errors.
                    return -1;// not able to connect plz try again
                }

                XmlDocument docpricing = new XmlDocument();
                // With no resolver set, LoadXml does not fetch external DTDs or entities named in
                // the response.
                docpricing.XmlResolver = null;
                docpricing.LoadXml(Resultpricing);
                XmlNamespaceManager pricingnsmgr = new XmlNamespaceManager(docpricing.NameTable);

                string RelidPricing = string.Empty, MonthlyPricing = string.Empty, TypePricing = string.Empty, CurrencyPricing = string.Empty;



                XmlNodeList RelidPricingNodes = docpricing.SelectNodes("/whmcsapi/products/relid", pricingnsmgr);
                foreach (XmlNode node in RelidPricingNodes)
                {
                    // Each value gets a trailing "||", so "5" and "7" become "5||7||", and
                    // splitting that gives ["5","7",""], one more element than there are nodes.
                    RelidPricing += node.InnerText + "||";
                }

                XmlNodeList MonthlyPricingNodes = docpricing.SelectNodes("/whmcsapi/products/monthly", pricingnsmgr);
                foreach (XmlNode node in MonthlyPricingNodes)
                {
                    MonthlyPricing += node.InnerText + "||";
                }



                XmlNodeList TypePricingNodes = docpricing.SelectNodes("/whmcsapi/products/type", pricingnsmgr);
                foreach (XmlNode node in TypePricingNodes)
                {
                    TypePricing += node.InnerText + "||";
                }



                XmlNodeList CurrencyPricingNodes = docpricing.SelectNodes("/whmcsapi/products/currency", pricingnsmgr);
                foreach (XmlNode node in CurrencyPricingNodes)
                {
                    CurrencyPricing += node.InnerText + "||";
                }



                //Start logic to save data based on whmcs data

                string[] splitter = { "||" };
                // The four arrays are matched purely by position, so the i-th relid, monthly, type
                // and currency are taken to describe the same product entry.
                string[] ArrRelidPricing = RelidPricing.Split(splitter, StringSplitOptions.None);
                string[] ArrMonthlyPricing = MonthlyPricing.Split(splitter, StringSplitOptions.None);
                string[] ArrTypePricing = TypePricing.Split(splitter, StringSplitOptions.None);
                string[] ArrCurrencyPricing = CurrencyPricing.Split(splitter, StringSplitOptions.None);

                for (int i = 0; i < ArrRelidPricing.Length; i++)
                {
                    // The extra empty element from the trailing separator has type "", so this
                    // check skips it; only product rows whose currency text is exactly "1" are
                    // synced.
                    if (ArrTypePricing[i] == "product" && ArrCurrencyPricing[i] == "1")
                    {
                        if (!string.IsNullOrEmpty(ArrRelidPricing[i]))
                        {
                            // Convert.ToInt32 throws on non-numeric text, which aborts the whole
                            // loop through the outer catch.
                            int relid = Convert.ToInt32(ArrRelidPricing[i]);
                            // FirstOrDefault on an int projection gives 0 when no row matches,
                            // which is why the checks below test for values greater than zero.
                            int planDetailID = (from p in db.PlanNamesDetails
                                                where p.PlanNamesDetailID == relid
                                                select p.PlanNamesDetailID).FirstOrDefault();


                            int hardwareDetailID = (from p in db.SubHardwaresDetails
                                                    where p.SubHardwareDetailID == relid
                                                    select p.SubHardwareDetailID).FirstOrDefault();


                            // Lookups are tried in order plan detail, then hardware detail, then
                            // extras detail, so a relid matching both a plan and a hardware row
                            // updates only the plan.
                            if (planDetailID > 0)
                            {
                                // A stub holding only the key is attached instead of loading the
                                // full entity; the price is set after Attach so the context tracks
                                // it as a change.
                                PlanNamesDetail updateforplan = new PlanNamesDetail
                                {
                                    PlanNamesDetailID = planDetailID,
                                };
                                db.PlanNamesDetails.Attach(updateforplan);
                                db.PlanNamesDetails.ApplyCurrentValues(updateforplan);
                                updateforplan.Price = Convert.ToDecimal(ArrMonthlyPricing[i]);
                                // Saving happens per row, so rows already updated stay saved if a
                                // later row fails and the method returns -2.
                                db.SaveChanges();
                            }

                            else if (hardwareDetailID > 0)
                            {
                                SubHardwaresDetail updateforhw = new SubHardwaresDetail
                                {
                                    SubHardwareDetailID = hardwareDetailID,
                                };
                                db.SubHardwaresDetails.Attach(updateforhw);
                                db.SubHardwaresDetails.ApplyCurrentValues(updateforhw);
                                updateforhw.SubHardwareDetailPrice = Convert.ToDecimal(ArrMonthlyPricing[i]);
                                db.SaveChanges();
                            }
                            else
                            {
                                // The extras table is queried only when neither a plan nor a
                                // hardware row matched, sparing a query in the common cases.
                                int extraDetailID = (from p in db.SubExtrasDetails
                                                     where p.SubExtrasDetailID == relid
                                                     select p.SubExtrasDetailID).FirstOrDefault();

                                if (extraDetailID > 0)
                                {
                                    SubExtrasDetail updateforExtra = new SubExtrasDetail
                                    {
                                        SubExtrasDetailID = extraDetailID,
                                    };
                                    db.SubExtrasDetails.Attach(updateforExtra);
                                    db.SubExtrasDetails.ApplyCurrentValues(updateforExtra);
                                    updateforExtra.SubExtrasDetailPrice = Convert.ToDecimal(ArrMonthlyPricing[i]);
                                    db.SaveChanges();


                                }

                            }
                        }

                    }

                }
                // 0 is returned even when no relid matched any local row.
                return 0;// operation completed successfully
            }
            catch
            {
                return -2;// operation failed
            }
        }



        #region CommonMethods
        /// <summary>
        /// Called to add plan quotea common entries
        /// </summary>
        /// <param name="Qmonth">quota month</param> 
        /// <param name="QmonthName">Qmonth name</param> 
        /// <param name="ArrMy">setup cost</param> 
        /// <param name="GIDbyPID">plan gid</param> 
        /// <param name="PID">plan detail id</param> 
        public void CommonQuotas(int Qmonth, string QmonthName, decimal ArrMy, int? GIDbyPID, int PID)
        {

            //insert plan name quota
            PlanQuota PQ = new PlanQuota();
            // Qmonth is stored as the quota value and QmonthName as its interval label, paired for
            // the same plan detail.
            PQ.PlanQuotaValue = Qmonth;
            PQ.PlanQuotaInterval = QmonthName;
            PQ.SetupCost = ArrMy;
            PQ.PlanNamesID = GIDbyPID;
            PQ.PlanNamesDetailID = PID;
            // The insert is saved immediately, so each call costs its own database round trip.
            db.AddToPlanQuotas(PQ);
            db.SaveChanges();

        }
        /// <summary>
        /// Called to add extra qutoa if exsits
        /// </summary>
        /// <param name="Qmonth">quota month</param> 
        /// <param name="QmonthName">Qmonth name</param> 
        /// <param name="ArrMy">setup cost</param> 
        /// <param name="GIDbyPID">extra id</param> 
        /// <param name="PID">extra detail id</param> 
        public void CommonQuotasExtra(int Qmonth, string QmonthName, decimal ArrMy, int GIDbyPID, int PID)
        {

            //insert extra plan quota
            ExtraPlanQuota PQ = new ExtraPlanQuota();
            // Mirrors CommonQuotas but writes to the extras quota table; unlike the plan version,
            // the parent id here is a non-nullable int.
            PQ.ExtraPlanQuotaValue = Qmonth;
            PQ.ExtraPlanQuotaInterval = QmonthName;
            PQ.ExtraSetupCost = ArrMy;
            PQ.SubExtrasID = GIDbyPID;
            PQ.SubExtrasDetailID = PID;
            // As with plan quotas, the row is committed right away rather than batched with other
            // changes.
            db.AddToExtraPlanQuotas(PQ);
            db.SaveChanges();

        }
        #endregion
    }
}
