/*
 * Pulls the catalogue from a remote API at path and inserts, through db, any group or product not
 * yet stored, leaving rows that already exist untouched. The first method posts getproductgroup
 * and sorts each group by case-insensitive marker words in its name into a sub-extra, a
 * sub-hardware or a plan name. The second posts getproducts and files each product as a detail row
 * under whichever table already holds its group, so it relies on the first having saved. Both
 * return 0 on success, -1 when the request fails and -2 on any later error.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Xml;
using System.Net;
using System.Text;
using System.Data.Objects;
using Calvoro.Models;
namespace Calvoro.Controllers
{
    public partial class AdminController : Controller
    {
        #region CommonFucntion

        /// <summary>
        /// Matching is insert-only: an existing row with the group's ID is kept as it is, so a name
        /// changed on the remote side is not carried over.
        /// </summary>
        public int SaveDatainPlanNamesandSubExtras()
        {
            int groupID;
            try
            {
                WebClient client = new WebClient();
                #region WHMCS Server 
                string groupsXml = String.Empty;
                try
                {
                    // Credentials and the action travel as form fields; UploadValues posts them
                    // url-encoded to path and returns the raw response bytes.
                    var data = new NameValueCollection();
                    data.Add("username", Mainusername);
                    data.Add("password", Mainpassword);
                    data.Add("action", "getproductgroup");
                    // The response is decoded as UTF-8, so names keep their non-ASCII characters.
                    var response = client.UploadValues(path, data);
                    groupsXml = Encoding.UTF8.GetString(response);
                }
                catch
                {
                    // A network or HTTP error ends the method here before any parsing, so the
                    // caller can tell a failed request (-1) from a bad response (-2).
                    return -1;
                }
                #endregion
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the response does not fetch external DTDs or entities
                // it refers to.
                doc.XmlResolver = null;
                // Text that is not well-formed XML throws here and ends in the outer catch as -2.
                doc.LoadXml(groupsXml);
                // The XPath paths below have no prefixes, so they match only elements in no
                // namespace.
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                string groupNames = String.Empty;
                string groupIDs = String.Empty;
                // Names and IDs are read as two separate node lists and paired by position; each
                // value is appended with a trailing || and split apart afterwards.
                XmlNodeList nameNodes = doc.SelectNodes("/whmcsapi/products/name", nsmgr);
                foreach (XmlNode node in nameNodes)
                {
                    groupNames = groupNames + node.InnerText + "||";
                }

                XmlNodeList idNodes = doc.SelectNodes("/whmcsapi/products/id", nsmgr);
                foreach (XmlNode node in idNodes)
                {
                    groupIDs = groupIDs + node.InnerText + "||";
                }

                string[] delimiter = { "||" };
                // Because every value ends with ||, the split leaves one empty element at the end:
                // IDs 3 and 7 give 3||7||, which splits into 3, 7 and an empty string that the
                // IsNullOrEmpty test skips. With no groups the array holds just one empty string
                // and nothing is added.
                string[] splitGroupNames = groupNames.Split(delimiter, StringSplitOptions.None);
                string[] splitGroupIDs = groupIDs.Split(delimiter, StringSplitOptions.None);
                // The loop runs over the IDs, so splitGroupNames must have at least as many
                // elements. If fewer names than IDs come back, the index throws and the method
                // returns -2 with nothing saved.
                for (int i = 0; i < splitGroupIDs.Length; i++)
                {
                    if (!string.IsNullOrEmpty(splitGroupIDs[i]))
                    {
                        var groupName = splitGroupNames[i];
                        // A non-numeric ID throws here and the method returns -2 without saving.
                        groupID = Convert.ToInt32(splitGroupIDs[i]);
                        // Both the markers and the name are upper-cased, which makes every
                        // Contains test below case-insensitive.
                        var extraMarker = checkExtraHere.ToUpper();
                        var extraMarkerT = checkExtraHereT.ToUpper();
                        var bundleMarker = checkBundle.ToUpper();
                        var wifiMarker = checkWifi.ToUpper();
                        var filterMarker = checkFilter.ToUpper();
                        var upperName = groupName.ToUpper();
                        // Either extra marker makes a sub-extra, provided the name has none of the
                        // bundle, wifi or filter markers. A name holding an extra marker and the
                        // bundle marker fails this test and the next one, so it becomes a plan
                        // name.
                        if ((upperName.Contains(extraMarker) && (!upperName.Contains(bundleMarker) && !upperName.Contains(wifiMarker) && !upperName.Contains(filterMarker)))
                            || (upperName.Contains(extraMarkerT) && (!upperName.Contains(bundleMarker) && !upperName.Contains(wifiMarker) && !upperName.Contains(filterMarker))))
                        {
                            // FirstOrDefault over an int ID yields 0 when no row matches, so 0
                            // means the group is not stored yet.
                            var storedID = db.SubExtras.Where(_ => _.SubExtrasID == groupID).Select(p => p.SubExtrasID).FirstOrDefault();
                            if (storedID == 0)
                            {
                                SubExtra subExtra = new SubExtra();
                                subExtra.SubExtrasID = groupID;
                                subExtra.SubExtrasName = groupName;
                                subExtra.SubExtrasDetail = "";
                                subExtra.SubExtrasPrice = 0;
                                // New rows get placeholder values: an empty detail, zero price,
                                // parent 1 and the default agreement text.
                                subExtra.ExtrasID = 1;
                                subExtra.Agreement = defautAggText;
                                db.SubExtras.AddObject(subExtra);
                            }
                        }
                        else if ((upperName.Contains(wifiMarker) || upperName.Contains(filterMarker)) && !upperName.Contains(bundleMarker))
                        {
                            var storedID = db.SubHardwares.Where(_ => _.SubHardwareID == groupID).Select(p => p.SubHardwareID).FirstOrDefault();
                            if (storedID == 0)
                            {
                                SubHardware subHardware = new SubHardware();
                                subHardware.SubHardwareID = groupID;
                                subHardware.SubHardwareName = groupName;
                                subHardware.SubHardwareDetail = "";
                                subHardware.SubHardwarePrice = 0;
                                subHardware.HardwareID = 1;
                                subHardware.Agreement = defautAggText;
                                db.SubHardwares.AddObject(subHardware);
                            }
                        }
                        else
                        {
                            // Every remaining group, including any with the bundle marker and any
                            // with no marker at all, is stored as a plan name that redirects to
                            // signup.
                            var storedID = db.PlanNames.Where(_ => _.ID == groupID).Select(p => p.ID).FirstOrDefault();
                            if (storedID == 0)
                            {
                                PlanName planName = new PlanName();
                                planName.ID = groupID;
                                planName.Name = groupName;
                                planName.PlanID = 1;
                                planName.RedirectUrl = "signup";
                                planName.Agreement = defautAggText;
                                db.PlanNames.AddObject(planName);
                            }
                        }

                    }
                }
                // One SaveChanges covers the whole batch; if it throws, the method returns -2.
                db.SaveChanges();

                return 0;
            }
            catch
            {
                return -2;
            }
        }
        /// <summary>
        /// Uses the same request, parse and split steps as the method above, but for products, and
        /// only adds a product whose group is already stored; a product whose group sits in none of
        /// the three tables is skipped without error.
        /// </summary>
        public int SaveDatainPlanNameDetailandSubExtraDetail()
        {
            int productID;
            int groupID;
            try
            {
                WebClient client = new WebClient();
                #region WHMCS Server 
                string productsXml = String.Empty;
                try
                {
                    var data = new NameValueCollection();
                    data.Add("username", Mainusername);
                    data.Add("password", Mainpassword);
                    data.Add("action", "getproducts");
                    var response = client.UploadValues(path, data);
                    productsXml = Encoding.UTF8.GetString(response);
                }
                catch
                {
                    return -1;
                }
                #endregion
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(productsXml);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc.NameTable);
                string productIDs = String.Empty;
                string groupIDs = String.Empty;
                string productNames = String.Empty;
                // Three parallel lists come from each product element, pid, gid and name, and are
                // paired by position in the loop below.
                XmlNodeList pidNodes = doc.SelectNodes("/whmcsapi/products/product/pid", nsmgr);
                foreach (XmlNode node in pidNodes)
                {
                    productIDs = productIDs + node.InnerText + "||";
                }

                XmlNodeList gidNodes = doc.SelectNodes("/whmcsapi/products/product/gid", nsmgr);
                foreach (XmlNode node in gidNodes)
                {
                    groupIDs = groupIDs + node.InnerText + "||";
                }

                XmlNodeList nameNodes = doc.SelectNodes("/whmcsapi/products/product/name", nsmgr);
                foreach (XmlNode node in nameNodes)
                {
                    productNames = productNames + node.InnerText + "||";
                }
                string[] delimiter = { "||" };
                string[] splitProductIDs = productIDs.Split(delimiter, StringSplitOptions.None);
                string[] splitGroupIDs = groupIDs.Split(delimiter, StringSplitOptions.None);
                string[] splitProductNames = productNames.Split(delimiter, StringSplitOptions.None);
                // The loop runs over product IDs and reads the group and name arrays with the same
                // index, so it needs one gid and one name per pid; fewer of either throws and
                // returns -2.
                for (int i = 0; i < splitProductIDs.Length; i++)
                {
                    if (!string.IsNullOrEmpty(splitProductIDs[i]))
                    {
                        productID = Convert.ToInt32(splitProductIDs[i]);
                        var productName = splitProductNames[i];
                        // An empty or non-numeric gid throws here and the method returns -2.
                        groupID = Convert.ToInt32(splitGroupIDs[i]);
                        // A product goes where its group was stored by the name rules above, not
                        // by its own name: under a sub-extra, a sub-hardware or else a plan name.
                        if (db.SubExtras.Any(_ => _.SubExtrasID == groupID))
                        {
                            // Any has already found the group, so this second lookup returns the
                            // same ID and the positive check passes for any positive group ID.
                            var storedGroupID = db.SubExtras.Where(_ => _.SubExtrasID == groupID).Select(p => p.SubExtrasID).FirstOrDefault();
                            if (storedGroupID > 0)
                            {
                                // The product ID is the detail row's key; a detail already stored
                                // under that ID is left unchanged, even if the product now belongs
                                // to another group.
                                var storedDetailID = db.SubExtrasDetails.Where(_ => _.SubExtrasDetailID == productID).Select(p => p.SubExtrasDetailID).FirstOrDefault();
                                if (storedDetailID == 0)
                                {
                                    SubExtrasDetail detail = new SubExtrasDetail
                                    {
                                        SubExtrasDetailID = productID,
                                        SubExtrasDetailName = productName,
                                        SubExtrasDetailPrice = 0,
                                        SubExtrasID = groupID,
                                    };
                                    db.SubExtrasDetails.AddObject(detail);
                                }
                            }

                        }
                        else if (db.SubHardwares.Any(_ => _.SubHardwareID == groupID))
                        {
                            var storedGroupID = db.SubHardwares.Where(_ => _.SubHardwareID == groupID).Select(p => p.SubHardwareID).FirstOrDefault();
                            if (storedGroupID > 0)
                            {
                                var storedDetailID = db.SubHardwaresDetails.Where(_ => _.SubHardwareDetailID == productID).Select(p => p.SubHardwareDetailID).FirstOrDefault();
                                if (storedDetailID == 0)
                                {
                                    SubHardwaresDetail detail = new SubHardwaresDetail
                                    {
                                        SubHardwareDetailID = productID,
                                        SubHardwareDetailName = productName,
                                        SubHardwareDetailPrice = 0,
                                        SubHardwareID = groupID,
                                    };
                                    db.SubHardwaresDetails.AddObject(detail);
                                }
                            }

                        }
                        else
                        {
                            // This branch has no Any test, so the lookup decides alone: 0 means
                            // the group is not a plan name either, and the product is dropped.
                            var storedGroupID = db.PlanNames.Where(_ => _.ID == groupID).Select(p => p.ID).FirstOrDefault();
                            if (storedGroupID > 0)
                            {
                                var storedDetailID = db.PlanNamesDetails.Where(_ => _.PlanNamesDetailID == productID).Select(p => p.PlanNamesDetailID).FirstOrDefault();
                                if (storedDetailID == 0)
                                {
                                    PlanNamesDetail detail = new PlanNamesDetail();
                                    detail.PlanNamesDetailID = productID;
                                    detail.PlanDetailName = productName;
                                    detail.Price = 0;
                                    detail.PlanNamesID = groupID;
                                    // Quota is stored as text, starting at "0" alongside the zero
                                    // price.
                                    detail.PlanDetailQuota = "0";
                                    db.PlanNamesDetails.AddObject(detail);
                                }

                            }
                        }
                    }
                }
                // All details from this run are saved together; a failure here returns -2.
                db.SaveChanges();

                return 0;
            }
            catch
            {
                return -2;
            }
        }
        #endregion
    }
}
