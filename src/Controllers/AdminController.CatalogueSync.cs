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
        /// Pulls product groups from the billing API and adds any group whose ID is not stored yet
        /// as a sub-extra, a sub-hardware or a plan name. Returns 0 on success, -1 if the request
        /// fails and -2 if parsing or saving fails. Existing rows are never updated.
        /// </summary>
        public int SaveDatainPlanNamesandSubExtras()
        {
            int getId;
            try
            {
                WebClient w = new System.Net.WebClient();
                #region WHMCS Server 
                string s = String.Empty;
                try
                {
                    var data = new NameValueCollection();
                    data.Add("username", Mainusername);
                    data.Add("password", Mainpassword);
                    data.Add("action", "getproductgroup");
                    // The response is decoded as UTF-8, so names keep their non-ASCII characters.
                    var response = w.UploadValues(path, data);
                    s = Encoding.UTF8.GetString(response);
                }
                catch
                {
                    return -1;
                }
                #endregion
                XmlDocument doc1 = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities named in the
                // response.
                doc1.XmlResolver = null;
                doc1.LoadXml(s);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc1.NameTable);
                string PlanName = String.Empty;
                string gID = String.Empty;
                string xpath1 = "/whmcsapi/products/name";
                XmlNodeList customers1 = doc1.SelectNodes(xpath1, nsmgr);
                foreach (XmlNode cust in customers1)
                {
                    // Names and IDs go into two separate "||"-joined strings and are matched by
                    // position afterwards. If a name itself contains "||", every later name shifts
                    // by one against its ID.
                    PlanName = PlanName + cust.InnerText + "||";
                }

                string xpath11 = "/whmcsapi/products/id";
                XmlNodeList customers11 = doc1.SelectNodes(xpath11, nsmgr);
                foreach (XmlNode cust in customers11)
                {
                    gID = gID + cust.InnerText + "||";
                }

                string[] delimiter1;
                delimiter1 = new string[] { "||" };
                // The trailing "||" leaves a final empty element; the IsNullOrEmpty check further
                // down skips it. Example: "5||7||" splits to ["5","7",""].
                string[] splitPlanName = PlanName.Split(delimiter1, StringSplitOptions.None);
                string[] splitGID = gID.Split(delimiter1, StringSplitOptions.None);
                // The loop runs over the IDs, so splitPlanName must have at least as many
                // elements. If fewer names than IDs come back, the index throws and the method
                // returns -2 with nothing saved.
                for (int i = 0; i < splitGID.Length; i++)
                {
                    if (!string.IsNullOrEmpty(splitGID[i]))
                    {
                        var CheckApply = splitPlanName[i].ToString();
                        // A non-numeric ID throws here, and everything queued before it is
                        // discarded because SaveChanges is never reached.
                        getId = Convert.ToInt32(splitGID[i].ToString());
                        PlanModel pm = new PlanModel();
                        var CheckApply1 = checkExtraHere.ToUpper();
                        var CheckApply2 = checkExtraHereT.ToUpper();
                        var CheckApply3 = checkBundle.ToUpper();
                        var CheckApply4 = checkWifi.ToUpper();
                        var CheckApply5 = checkFilter.ToUpper();
                        var CheckApply6 = CheckApply.ToUpper();
                        // This is an extra when the name holds either extra marker and none of the
                        // bundle, wifi or filter markers. All comparisons use upper case, so
                        // matching ignores case.
                        if ((CheckApply6.Contains(CheckApply1) && (!CheckApply6.Contains(CheckApply3) && !CheckApply6.Contains(CheckApply4) && !CheckApply6.Contains(CheckApply5)))
                            || (CheckApply6.Contains(CheckApply2) && (!CheckApply6.Contains(CheckApply3) && !CheckApply6.Contains(CheckApply4) && !CheckApply6.Contains(CheckApply5))))
                        {
                            // FirstOrDefault returns 0 when no row exists, so an ID of 0 from the
                            // billing system is always taken as missing.
                            var getPlanName = db.SubExtras.Where(_ => _.SubExtrasID == getId).Select(p => p.SubExtrasID).FirstOrDefault();
                            if (getPlanName == 0)
                            {
                                SubExtra subExtra = new SubExtra();
                                subExtra.SubExtrasID = getId;
                                subExtra.SubExtrasName = CheckApply;
                                subExtra.SubExtrasDetail = "";
                                subExtra.SubExtrasPrice = 0;
                                // New rows get parent ID 1, an empty detail, price 0 and the
                                // default agreement text; these are expected to be edited by hand
                                // later.
                                subExtra.ExtrasID = 1;
                                subExtra.Agreement = defautAggText;
                                db.SubExtras.AddObject(subExtra);
                            }
                        }
                        else if ((CheckApply6.Contains(CheckApply4) || CheckApply6.Contains(CheckApply5)) && !CheckApply6.Contains(CheckApply3))
                        {
                            var getPlanName = db.SubHardwares.Where(_ => _.SubHardwareID == getId).Select(p => p.SubHardwareID).FirstOrDefault();
                            if (getPlanName == 0)
                            {
                                SubHardware hw = new SubHardware();
                                hw.SubHardwareID = getId;
                                hw.SubHardwareName = CheckApply;
                                hw.SubHardwareDetail = "";
                                hw.SubHardwarePrice = 0;
                                hw.HardwareID = 1;
                                hw.Agreement = defautAggText;
                                db.SubHardwares.AddObject(hw);
                            }
                        }
                        else
                        {
                            var getPlanName = db.PlanNames.Where(_ => _.ID == getId).Select(p => p.ID).FirstOrDefault();
                            if (getPlanName == 0)
                            {
                                Calvoro.Models.PlanName pname = new Calvoro.Models.PlanName();
                                pname.ID = getId;
                                pname.Name = CheckApply;
                                pname.PlanID = 1;
                                pname.RedirectUrl = "signup";
                                pname.Agreement = defautAggText;
                                db.PlanNames.AddObject(pname);
                            }
                        }

                    }
                }
                // All inserts are committed in one SaveChanges at the end, so a failure anywhere
                // in the loop stores nothing.
                db.SaveChanges();

                return 0;
            }
            catch
            {
                return -2;
            }
        }
        /// <summary>
        /// Pulls individual products and adds each missing one as a detail under its group. It must
        /// run after SaveDatainPlanNamesandSubExtras, because a product whose group row is not
        /// stored yet is skipped silently. Return codes are the same: 0, -1, -2.
        /// </summary>
        public int SaveDatainPlanNameDetailandSubExtraDetail()
        {
            int getPID;
            int getGID;
            try
            {
                WebClient w = new System.Net.WebClient();
                #region WHMCS Server 
                string s = String.Empty;
                try
                {
                    var data = new NameValueCollection();
                    data.Add("username", Mainusername);
                    data.Add("password", Mainpassword);
                    data.Add("action", "getproducts");
                    var response = w.UploadValues(path, data);
                    s = Encoding.UTF8.GetString(response);
                }
                catch
                {
                    return -1;
                }
                #endregion
                XmlDocument doc1 = new XmlDocument();
                doc1.XmlResolver = null;
                doc1.LoadXml(s);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(doc1.NameTable);
                string PlanID = String.Empty;
                string gID = String.Empty;
                string PlanName = String.Empty;
                // pid, gid and name are read as three independent lists and matched by index. A
                // product element missing one of these tags misaligns every product after it.
                string xpath1 = "/whmcsapi/products/product/pid";
                XmlNodeList customers1 = doc1.SelectNodes(xpath1, nsmgr);
                foreach (XmlNode cust in customers1)
                {
                    PlanID = PlanID + cust.InnerText + "||";
                }

                string xpath11 = "/whmcsapi/products/product/gid";
                XmlNodeList customers11 = doc1.SelectNodes(xpath11, nsmgr);
                foreach (XmlNode cust in customers11)
                {
                    gID = gID + cust.InnerText + "||";
                }

                string xpath111 = "/whmcsapi/products/product/name";
                XmlNodeList customers111 = doc1.SelectNodes(xpath111, nsmgr);
                foreach (XmlNode cust in customers111)
                {
                    PlanName = PlanName + cust.InnerText + "||";
                }
                string[] delimiter1;
                delimiter1 = new string[] { "||" };
                string[] splitPlanID = PlanID.Split(delimiter1, StringSplitOptions.None);
                string[] splitGID = gID.Split(delimiter1, StringSplitOptions.None);
                string[] splitPlanName = PlanName.Split(delimiter1, StringSplitOptions.None);
                // Iteration follows the PID list; a shorter gid or name list throws an
                // IndexOutOfRange, which is caught and returns -2.
                for (int i = 0; i < splitPlanID.Length; i++)
                {
                    if (!string.IsNullOrEmpty(splitPlanID[i]))
                    {
                        getPID = Convert.ToInt32(splitPlanID[i].ToString());
                        var CheckApply = splitPlanName[i].ToString();
                        getGID = Convert.ToInt32(splitGID[i].ToString());
                        PlanModel pm = new PlanModel();
                        // A product goes where its group was stored by the name rules above, not
                        // by its own name: under a sub-extra, a sub-hardware or else a plan name.
                        if (db.SubExtras.Any(_ => _.SubExtrasID == getGID))
                        {
                            var getExtraID = db.SubExtras.Where(_ => _.SubExtrasID == getGID).Select(p => p.SubExtrasID).FirstOrDefault();
                            // A detail is added only when its group ID already exists in the
                            // matching parent table, and only if its own PID is not stored yet.
                            if (getExtraID > 0)
                            {
                                var getExtraDetail = db.SubExtrasDetails.Where(_ => _.SubExtrasDetailID == getPID).Select(p => p.SubExtrasDetailID).FirstOrDefault();
                                if (getExtraDetail == 0)
                                {
                                    SubExtrasDetail pname = new SubExtrasDetail
                                    {
                                        SubExtrasDetailID = getPID,
                                        SubExtrasDetailName = CheckApply,
                                        SubExtrasDetailPrice = 0,
                                        SubExtrasID = getGID,
                                    };
                                    db.SubExtrasDetails.AddObject(pname);
                                }
                            }

                        }
                        else if (db.SubHardwares.Any(_ => _.SubHardwareID == getGID))
                        {
                            var getExtraID = db.SubHardwares.Where(_ => _.SubHardwareID == getGID).Select(p => p.SubHardwareID).FirstOrDefault();
                            if (getExtraID > 0)
                            {
                                var getExtraDetail = db.SubHardwaresDetails.Where(_ => _.SubHardwareDetailID == getPID).Select(p => p.SubHardwareDetailID).FirstOrDefault();
                                if (getExtraDetail == 0)
                                {
                                    SubHardwaresDetail pname = new SubHardwaresDetail
                                    {
                                        SubHardwareDetailID = getPID,
                                        SubHardwareDetailName = CheckApply,
                                        SubHardwareDetailPrice = 0,
                                        SubHardwareID = getGID,
                                    };
                                    db.SubHardwaresDetails.AddObject(pname);
                                }
                            }

                        }
                        else
                        {
                            // Anything that is not an extra or a hardware item is a plan detail;
                            // its group must already exist in PlanNames.
                            var getFindPlanPName = db.PlanNames.Where(_ => _.ID == getGID).Select(p => p.ID).FirstOrDefault();
                            if (getFindPlanPName > 0)
                            {
                                var getPlanName = db.PlanNamesDetails.Where(_ => _.PlanNamesDetailID == getPID).Select(p => p.PlanNamesDetailID).FirstOrDefault();
                                if (getPlanName == 0)
                                {
                                    PlanNamesDetail pname = new PlanNamesDetail();
                                    pname.PlanNamesDetailID = getPID;
                                    pname.PlanDetailName = CheckApply;
                                    pname.Price = 0;
                                    pname.PlanNamesID = getGID;
                                    // The quota is stored as the string "0" and the price as 0, as
                                    // placeholders for later editing.
                                    pname.PlanDetailQuota = "0";
                                    db.PlanNamesDetails.AddObject(pname);
                                }

                            }
                        }
                    }
                }
                // As above, this is a single commit, so any exception earlier leaves the catalogue
                // unchanged.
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
