/*
 * Handles the signup flow's configuration update, the agreement page and the field checks the
 * signup form calls. ConfigurationUpdateUsers and Agreement both gate on checkUserValid, which
 * compares the user's stored password with Session["userPassword"]. ConfigurationUpdateUsers
 * replaces the user's quota, extras and hardware assignment rows from delimited strings, updates
 * the user row and redirects to OrderSummary. Agreement later reads those same assignment tables
 * to gather the agreement texts to show. The Checkvalidation actions return JSON codes: 0 for
 * fail, 1 for ok, and 2 when an email is already taken.
 */
using Calvoro.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        /// <summary>
        /// Each of the three regions deletes every existing assignment row for the user and then
        /// inserts one row per non-zero entry in the posted string, calling SaveChanges after every
        /// single delete and insert. A region runs only when its string is non-empty, so an empty
        /// string leaves that user's existing rows untouched.
        /// </summary>
        [HttpPost]

        [ValidateAntiForgeryToken]
        public ActionResult ConfigurationUpdateUsers(signUpModel modelsignup)
        {
            // Only status 1 (session password matches) may continue; the other statuses, including
            // "not signed in" (-1), all get AccessDenied here.
            if (checkUserValid(modelsignup.ID) != 1)
            {
                return View("AccessDenied");
            }

            #region Configuration user insert
            if (!string.IsNullOrEmpty(modelsignup.strExtraPlanQuotaID))
            {
                List<string> lstExtraPlanQuotaID = modelsignup.strExtraPlanQuotaID.Split(',').ToList();
                // ToList loads the rows before the loop, so the deletes inside it do not change
                // the sequence being enumerated.
                List<ExtraPlanQuotaAssigntoUser> LstExtraPlanQuotaAssigntoUser = db.ExtraPlanQuotaAssigntoUsers.Where(e => e.UserID == modelsignup.ID).ToList();
                foreach (ExtraPlanQuotaAssigntoUser varSresult in LstExtraPlanQuotaAssigntoUser)
                {
                    // Each row is fetched again by its key before it is deleted.
                    ExtraPlanQuotaAssigntoUser objSresult = db.ExtraPlanQuotaAssigntoUsers.Where(e => e.ExtraPlanQuotaAssignToUserID == varSresult.ExtraPlanQuotaAssignToUserID).SingleOrDefault();
                    db.DeleteObject(objSresult);
                    db.SaveChanges();
                }
                // Quota IDs pair with sub-extras detail IDs by position. For example, "5,0,7" with
                // "11,12,13" gives rows (5,11) and (7,13). strSubExtrasDetailID therefore needs an
                // entry at every position up to the last non-zero quota ID.
                string[] arrSubExtrasDetailID = modelsignup.strSubExtrasDetailID.Split(',').ToArray();
                int i = 0;
                foreach (string ExtraPlanQuotaID in lstExtraPlanQuotaID)
                {
                    // Empty and "0" entries are placeholders and are skipped. Any other entry must
                    // parse as an int, or Convert.ToInt32 throws.
                    if (!string.IsNullOrEmpty(ExtraPlanQuotaID) && ExtraPlanQuotaID != "0")
                    {
                        int intSubExtrasDetailID = Convert.ToInt32(arrSubExtrasDetailID[i]);
                        int intExtraPlanQuotaID = Convert.ToInt32(ExtraPlanQuotaID);

                        ExtraPlanQuotaAssigntoUser objExtraPlanQuotaAssigntoUser = new ExtraPlanQuotaAssigntoUser { UserID = modelsignup.ID, ExtraPlanQuotaID = intExtraPlanQuotaID, SubExtrasDetailID = intSubExtrasDetailID };
                        db.AddToExtraPlanQuotaAssigntoUsers(objExtraPlanQuotaAssigntoUser);
                        db.SaveChanges();
                    }
                    // The index advances for skipped entries too, which keeps both lists aligned
                    // by position.
                    i++;
                }
            }
            #endregion

            #region SubExtrasDetailAssignToUser

            // Reuses the same strSubExtrasDetailID string that the quota region paired against,
            // this time inserting one standalone row per non-zero ID.
            if (!string.IsNullOrEmpty(modelsignup.strSubExtrasDetailID))
            {
                List<string> lstSubExtrasDetailID = modelsignup.strSubExtrasDetailID.Split(',').ToList();
                List<SubExtrasDetailAssignToUser> LstSubExtrasDetailAssignToUser = db.SubExtrasDetailAssignToUsers.Where(e => e.UserID == modelsignup.ID).ToList();
                foreach (SubExtrasDetailAssignToUser varSresult in LstSubExtrasDetailAssignToUser)
                {
                    SubExtrasDetailAssignToUser objSresult = db.SubExtrasDetailAssignToUsers.Where(e => e.SubExtrasDetailAssigntoUserID == varSresult.SubExtrasDetailAssigntoUserID).SingleOrDefault();
                    db.DeleteObject(objSresult);
                    db.SaveChanges();
                }

                foreach (string SubExtrasDetailID in lstSubExtrasDetailID)
                {
                    if (!string.IsNullOrEmpty(SubExtrasDetailID) && SubExtrasDetailID != "0")
                    {
                        int intsubExtraDetailID = Convert.ToInt32(SubExtrasDetailID);
                        SubExtrasDetailAssignToUser objsubExtraDetailAssignToUser = new SubExtrasDetailAssignToUser { UserID = modelsignup.ID, SubExtrasDetailID = intsubExtraDetailID };
                        db.AddToSubExtrasDetailAssignToUsers(objsubExtraDetailAssignToUser);
                        db.SaveChanges();
                    }
                }
            }
            #endregion

            #region SubHardwareDetailAssignToUser

            if (!string.IsNullOrEmpty(modelsignup.strSubHardwareDetailID))
            {
                List<string> lstSubHardware = modelsignup.strSubHardwareDetailID.Split(',').ToList();
                List<SubHardwareDetailAssignToUser> LstSubHardwareDetailAssignToUser = db.SubHardwareDetailAssignToUsers.Where(e => e.UserID == modelsignup.ID).ToList();
                foreach (SubHardwareDetailAssignToUser varSresult in LstSubHardwareDetailAssignToUser)
                {
                    SubHardwareDetailAssignToUser objSresult = db.SubHardwareDetailAssignToUsers.Where(e => e.SubHardwareDetailAssigntoUserID == varSresult.SubHardwareDetailAssigntoUserID).SingleOrDefault();
                    db.DeleteObject(objSresult);
                    db.SaveChanges();
                }
                foreach (string SubHardwareGroup in lstSubHardware)
                {
                    if (!string.IsNullOrEmpty(SubHardwareGroup) && SubHardwareGroup != "0")
                    {
                        // Groups are separated by ',', items within a group by '#', and each item
                        // is "detailID&quantity". For example, "3&2#4&1,0" gives rows (3, qty 2)
                        // and (4, qty 1), and the "0" group is skipped. Every non-empty item must
                        // contain '&'.
                        List<string> SubHardwareItems = SubHardwareGroup.Split('#').ToList();
                        foreach (string hardwareItem in SubHardwareItems)
                        {
                            if (!string.IsNullOrEmpty(hardwareItem))
                            {
                                int intSubHardwareDetailID = Convert.ToInt32(hardwareItem.Split('&')[0]);
                                int quantity = Convert.ToInt32(hardwareItem.Split('&')[1]);
                                SubHardwareDetailAssignToUser objSubHardwareDetailAssignToUser = new SubHardwareDetailAssignToUser { UserID = modelsignup.ID, SubHardwaresDetailID = intSubHardwareDetailID, Quantity = quantity };
                                db.AddToSubHardwareDetailAssignToUsers(objSubHardwareDetailAssignToUser);
                                db.SaveChanges();
                            }
                        }

                    }
                }
            }

            #endregion
            // Only ID from this object is used below: it picks the stored row and becomes
            // registrationID. The stored row's fields are bound from the request by
            // TryUpdateModel.
            User user = new User { ID = modelsignup.ID, Title = modelsignup.SelectedTitleItem, FirstName = modelsignup.FirstName, LastName = modelsignup.LastName, MobileNumber = modelsignup.MobileNumber, Email = modelsignup.Email, UserTypeID = modelsignup.UserTypeID, ServiceAddress = modelsignup.ServiceAddress, ServicePhoneNumber = modelsignup.ServicePhoneNumber, UserName = modelsignup.UserName, ADSLprovider = modelsignup.ADSLprovider, PlanNamesDetailID = modelsignup.PlanNamesDetailID, PlanQuotaID = modelsignup.PlanQuotaID, ADSLproviderOther = modelsignup.ADSLproviderOther, DirectoryListingID = modelsignup.DirectoryListingID, ConnectionMethodID = modelsignup.ConnectionMethodID };
            user.Title = modelsignup.SelectedTitleItem;
            // Removing these keys keeps their validation errors from making ModelState.IsValid
            // false.
            ModelState.Remove("Password");
            ModelState.Remove("PlanNamesID");
            // ServicePhoneNumber errors are ignored only when no number was posted.
            if (user.ServicePhoneNumber == null)
            {
                ModelState.Remove("ServicePhoneNumber");
            }
            // Stays 0 if TryUpdateModel fails, so OrderSummary is then requested with id 0.
            long registrationID = 0;
            if (ModelState.IsValid)
            {
                User storedUser = db.Users.Where(e => e.ID == user.ID).SingleOrDefault();
                // Only the listed properties are copied from the request onto storedUser. Title is
                // then overwritten with SelectedTitleItem before saving.
                if (TryUpdateModel(storedUser, new string[] { "FirstName", "LastName", "Title", "MobileNumber", "Email", "UserTypeID", "ServiceAddress", "ServicePhoneNumber", "UserName", "ADSLprovider", "PlanNamesDetailID", "PlanQuotaID", "ADSLproviderOther", "DirectoryListingID", "ConnectionMethodID" }))
                {
                    storedUser.Title = modelsignup.SelectedTitleItem;
                    db.SaveChanges();
                    registrationID = user.ID;
                }

                // This redirect happens whether or not the update succeeded.
                return RedirectToAction("OrderSummary", new { id = registrationID });
            }
            else
            {
                // When the form is invalid, the user goes back to the configuration step. The
                // assignment rows above have already been saved by then.
                return RedirectToAction("Configuration", new { id = modelsignup.ID });
            }
        }

        /// <summary>
        /// Status 1 shows the agreement, -1 (no session but the user exists) goes to Signup, and
        /// any other status gets AccessDenied.
        /// </summary>
        public ActionResult Agreement(long id)
        {
            int intvaliduser;
            intvaliduser = checkUserValid(id);
            if (intvaliduser == 1)
            {
                // Used unless the MainCookie cookie supplies a numeric plan ID.
                int PlanID = (int)defaultPlanID.getdefaultPlanId;
                if (Request.Cookies["MainCookie"] != null)
                {
                    // Only the encoded '|' and space are decoded. For example, "12%7Cx" becomes
                    // "12|x", so PlanID is 12; a non-numeric first field keeps the default.
                    string CookieValue = Request.Cookies["MainCookie"].Value.Replace("%7C", "|").Replace("%20", " ");

                    string[] cookieValues = CookieValue.Split('|');
                    string familyField = cookieValues[0];
                    int planFamily;
                    if (int.TryParse(familyField, out planFamily))
                    {
                        PlanID = planFamily;

                    }
                }

                AgreementModel model = new AgreementModel();
                // Is null when no plan has this ID.
                model.Agreement = db.PlanNames.Where(p => p.ID == PlanID).Select(p => p.Agreement).SingleOrDefault();
                model.ID = id;
                //subExtras Model


                var lstSubExtrasDetailID = db.SubExtrasDetailAssignToUsers.Where(item => item.UserID == id).Select(item => item.SubExtrasDetailID).ToList();
                // The chain runs from the user's assigned detail IDs, to their parent SubExtras
                // IDs, to those rows' agreement texts. The ID lists are materialized so Contains
                // can run against an in-memory list.
                var lstsubextrasID = db.SubExtrasDetails.Where(SE => lstSubExtrasDetailID.Contains(SE.SubExtrasDetailID)).Select(SE => SE.SubExtrasID).ToList();
                // This projection is not materialized, so the query runs when the view enumerates
                // it.
                model.listDynamicAgreement = db.SubExtras.Where(SE => lstsubextrasID.Contains(SE.SubExtrasID)).Select(SE => new DynamicAgreementModel { Agreement = SE.Agreement, SubExtrasName = SE.SubExtrasName });

                //SubHardware Model
                var lstSubHardwareDetailID = db.SubHardwareDetailAssignToUsers.Where(item => item.UserID == id).Select(item => item.SubHardwaresDetailID).ToList();
                // Same chain as for extras: assigned hardware detail IDs, then SubHardware IDs,
                // then their agreements.
                var lstSubHardwareID = db.SubHardwaresDetails.Where(SE => lstSubHardwareDetailID.Contains(SE.SubHardwareDetailID)).Select(SE => SE.SubHardwareID).ToList();
                model.listDynamicAgreementHardware = db.SubHardwares.Where(SE => lstSubHardwareID.Contains(SE.SubHardwareID)).Select(SE => new DynamicAgreementModel { Agreement = SE.Agreement, SubHardwareName = SE.SubHardwareName });
                return View("Agreement", model);
            }
            else if (intvaliduser == -1)
            {
                return RedirectToAction("Signup", new { id = id });
            }
            else
            {
                return View("AccessDenied");
            }
        }

        /// <summary>
        /// The option values here are the same set that CheckvalidationTitle accepts.
        /// </summary>
        public SelectListItem[] getTitles()
        {
            return new SelectListItem[]
            {
                new SelectListItem{Value ="mr",Text ="Mr"},
                 new SelectListItem{Value ="mrs",Text ="Mrs"},
                   new SelectListItem{Value ="ms",Text ="Ms"},
                     new SelectListItem{Value ="dr",Text ="Dr"},
                       new SelectListItem{Value ="sir",Text ="Sir"},
                         new SelectListItem{Value ="prof",Text ="Prof"},
                          new SelectListItem{Value ="lt",Text ="It"},
                           new SelectListItem{Value ="rev",Text ="Rev"},
                            new SelectListItem{Value ="lady",Text ="Lady"},
                             new SelectListItem{Value ="dame",Text ="Dame"},
                              new SelectListItem{Value ="eldr",Text ="Eldr"},
                               new SelectListItem{Value ="maj",Text ="Maj"},
                               new SelectListItem{Value ="cptn",Text ="Ctn"},
                               new SelectListItem{Value ="pstr",Text ="Pstr"},
                               new SelectListItem{Value ="bshp",Text ="Bshp"}

            };
        }
        /// <summary>
        /// Builds an 8-character password from 58 symbols: lowercase and uppercase letters without
        /// 'o'/'O', plus the digits 2 to 9. No trailing comma follows "9", so the split gives no
        /// empty entry.
        /// </summary>
        public string GenerateRandomPassword()
        {
            string allowedChars = "a,b,c,d,e,f,g,h,i,j,k,l,m,n,p,q,r,s,t,u,v,w,x,y,z,";
            allowedChars += "A,B,C,D,E,F,G,H,I,J,K,L,M,N,P,Q,R,S,T,U,V,W,X,Y,Z,";
            allowedChars += "2,3,4,5,6,7,8,9";

            char[] sep = { ',' };
            string[] arr = allowedChars.Split(sep);

            string strpassword = "";
            string temp = "";
            RNGCryptoServiceProvider rand = new RNGCryptoServiceProvider();
            byte[] buffer = new byte[4];
            for (int i = 0; i < 8; i++)
            {
                rand.GetBytes(buffer);
                // Four random bytes are read as an unsigned 32-bit value and reduced modulo 58 to
                // pick an index.
                temp = arr[BitConverter.ToUInt32(buffer, 0) % (uint)arr.Length];
                strpassword += temp;
            }
            rand.Dispose();
            return strpassword;
        }
        /// <summary>
        /// Returns 1 when the session password equals the stored one, and 0 when a session password
        /// exists but differs. Returns -1 when there is no session password but the user has a
        /// stored password. Returns -2 when no user row or no stored password is found.
        /// </summary>
        public int checkUserValid(long userID)
        {
            int intvaliduser = 0;
            var password = db.Users.Where(p => p.ID == userID).Select(p => p.Password).SingleOrDefault();
            if (Session["userPassword"] != null)
            {
                if (password == null)
                {
                    intvaliduser = -2;
                }
                else
                {
                    // Only the session value is trimmed; the stored password is compared exactly
                    // as stored.
                    if (password == Session["userPassword"].ToString().Trim())
                    {
                        intvaliduser = 1;
                    }
                }

            }
            else
            {
                if (password == null)
                {
                    intvaliduser = -2;
                }
                else
                {
                    intvaliduser = -1;
                }
            }
            return intvaliduser;
        }
        /// <summary>
        /// Returns 1 for 2 to 50 characters made only of ASCII letters, digits and spaces. For
        /// example, "Ann Lee" gives 1 and "O'Neil" gives 0.
        /// </summary>
        [HttpGet]
        public ActionResult CheckvalidationString(string matchValue)
        {
            int result = 0;
            System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex("[^a-z A-Z0-9]");
            if (!expression.IsMatch(matchValue))
            {
                if ((matchValue.Length <= 50) && (matchValue.Length >= 2))
                {
                    result = 1;
                }
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns 1 only for exactly ten ASCII digits, such as "0412345678".
        /// </summary>
        [HttpGet]
        public ActionResult CheckvalidationInteger(string matchValue)
        {
            int result = 0;
            System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex("[^0-9]");
            if (!expression.IsMatch(matchValue))
            {
                if (matchValue.Length == 10)
                {
                    result = 1;
                }
            }
            return Json(result, JsonRequestBehavior.AllowGet);

        }
        /// <summary>
        /// Returns 0 for a malformed address, 1 for a valid unused one, and 2 when another user
        /// already has it.
        /// </summary>
        [HttpGet]
        public ActionResult CheckvalidationEmail(string matchValue)
        {
            int result = 0;
            System.Text.RegularExpressions.Regex expression = new System.Text.RegularExpressions.Regex("^[0-9a-zA-Z]+([\\+\\-_\\.][0-9a-zA-Z]+)*@([0-9a-zA-Z][-\\w]*\\.)+[a-zA-Z0-9]{2,17}$");
            if (expression.IsMatch(matchValue))
            {

                result = 1;
                // SingleOrDefault yields 0 when no user has this email, and 0 means "not taken"
                // below.
                long existingEmail = db.Users.Where(e => e.Email == matchValue).Select(e => e.ID).SingleOrDefault();
                if (Request.Cookies["ckUserID"] != null)
                {
                    // When the ckUserID cookie is present, that user's own row is excluded, so
                    // re-entering one's own email still returns 1.
                    long cookievalueID = Convert.ToInt32(Request.Cookies["ckUserID"].Value);
                    existingEmail = db.Users.Where(e => e.Email == matchValue && e.ID != cookievalueID).Select(e => e.ID).SingleOrDefault();
                }

                if (existingEmail != 0)
                {
                    result = 2;
                }
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpGet]
        public ActionResult CheckvalidationAddress(string matchValue)
        {
            // No lookup is made; every call returns this same message.
            string result = "Currently we are unable to perform an automatic address qualification,please proceed with your application and a sales representative will contact you.";

            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpGet]
        public ActionResult CheckvalidationTitle(string matchValue)
        {
            int result = 0;

            string titles = "mr,mrs,ms,dr,sir,prof,lt,rev,lady,dame,eldr,maj,cptn,pstr,bshp";
            // Matching is exact and case-sensitive: "mr" gives 1, "Mr" gives 0.
            if (titles.Split(',').Contains(matchValue))
            {
                result = 1;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpGet]
        public ActionResult CheckvalidationAdsl(string matchValue)
        {
            int result = 0;
            // Any non-empty value passes; null or "" returns 0.
            if (!string.IsNullOrEmpty(matchValue))
            {
                result = 1;
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        [HttpGet]
        public ActionResult CheckvalidationUsername(string matchValue)
        {
            int cookieUserID = 0;
            if (Request.Cookies["ckUserID"] != null)
            {
                cookieUserID = Convert.ToInt32(Request.Cookies["ckUserID"].Value);
            }
            int result = 0;
            int count = matchValue.Length;//find the length

            if (count > 0)
            {
                string first = matchValue.Substring(0, 1);      // the first character must be a letter
                if (System.Text.RegularExpressions.Regex.IsMatch(first, "^[A-Za-z]"))
                {
                    // The length counts every character, including the first letter, and the
                    // remaining characters are not checked. For example, "a12345" gives 1 and
                    // "a1234" gives 0.
                    if (count >= 6)
                    {
                        result = 1;
                    }
                }
            }
            return Json(result, JsonRequestBehavior.AllowGet);
        }


    }
}
