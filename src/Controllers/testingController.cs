/*
 * Sends one local user's record to a remote billing API at the configured path as form posts. It
 * first creates a client, and then adds a contact and an order under the client ID parsed from
 * that first reply. The user's details come from Users. The ordered product IDs and billing
 * periods come from the user's plan plus assigned extras, built as two parallel comma lists. All
 * three posts share one WebClient and the admin credentials read once from app settings into
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;
using System.Net;
using System.Linq.Expressions;
using Calvoro.ServiceReference1;
using System.Text;
using System.Collections.Specialized;
using System.Configuration;

namespace Calvoro.Controllers
{
    public class testingController : Controller
    {
        /// <summary>
        /// Entity context created with each controller instance; every query in WhmcsTest reads
        /// through it.
        /// </summary>
        private CalvoroEntities db = new CalvoroEntities();
        /// <summary>
        /// Static, so these settings are read once when the type is first used. Each key must exist
        /// in appSettings, or ToString on null makes type initialization fail. The values are sent
        /// as username and password on every post.
        /// </summary>
        public static string Mainusername = ConfigurationManager.AppSettings["WhmcsUsername"].ToString();
        public static string Mainpassword = ConfigurationManager.AppSettings["WhmcsPassword"].ToString();
        public static string path = ConfigurationManager.AppSettings["WhmcsPath"].ToString();
        /// <summary>
        /// Row shape shared by both extras queries: the join fills both properties, while the
        /// sub-extras query fills only the ID and leaves ExtraPlanQuotaValue at 0.
        /// </summary>
        public class SubExtrasDetail
        {
            public int SubExtrasDetailID { get; set; }
            public int ExtraPlanQuotaValue { get; set; }
        }
        public ActionResult WhmcsTest()
        {
            // Fixed user whose record is sent; a row with this ID must exist, since signupmodel is
            // read below without a null check.
            long userID = 2;
            WebClient client = new WebClient();
            signUpModel signupmodel = (from U in db.Users
                                       where U.ID == userID
                                       select new signUpModel
                                       {
                                           FirstName = U.FirstName,
                                           LastName = U.LastName,
                                           MobileNumber = U.MobileNumber,
                                           Email = U.Email,
                                           ServiceAddress = U.ServiceAddress,
                                           ServicePhoneNumber = U.ServicePhoneNumber,
                                           Password = U.Password,
                                           RegisterDateTime = U.RegisterDateTime,
                                           IPAddress = U.IPAddress
            
                                       }).SingleOrDefault();

            // Form fields for the client-creation call; empty strings fill fields the local record
            // lacks, and the ?? guards turn null phone numbers into empty values.
            var clientFields = new NameValueCollection();

            clientFields.Add("username", Mainusername);
            clientFields.Add("password", Mainpassword);
            clientFields.Add("action", "addclient");
            clientFields.Add("firstname", signupmodel.FirstName);
            clientFields.Add("lastname", signupmodel.LastName);
            clientFields.Add("companyname", "");
            clientFields.Add("email", signupmodel.Email);
            clientFields.Add("address1", signupmodel.ServiceAddress);
            clientFields.Add("customfield[1]", signupmodel.ServicePhoneNumber ?? "");
            clientFields.Add("city", "");
            clientFields.Add("state", "");
            clientFields.Add("postcode", "");
            clientFields.Add("country", "");
            clientFields.Add("phonenumber", signupmodel.MobileNumber ?? "");
            clientFields.Add("password2", signupmodel.Password);
            clientFields.Add("datecreated", signupmodel.RegisterDateTime.ToString());
            clientFields.Add("ip", signupmodel.IPAddress);

            clientFields.Add("currency", "");
            clientFields.Add("skipvalidation", "1");
            // UploadValues sends the collection as a form-encoded POST and returns the raw
            // response body; a non-success HTTP status raises WebException, which nothing here
            // catches.
            var response = client.UploadValues(path, clientFields);
            string ClientID = string.Empty;
            string responseString = Encoding.ASCII.GetString(response);


            // The reply is read as semicolon-separated key=value pairs. For
            // "result=success;clientid=42;" the split puts "clientid=42" at index 1, so ClientID
            // becomes "42". Only the position is used, not the key name. Any other reply leaves
            // ClientID empty, and both later posts are then skipped.
            if (responseString.StartsWith("result=success;"))
            {
                var parts = responseString.Split(';');
                var clientField = parts[1].Split('=');
                ClientID = clientField[1];
            }
            if (!string.IsNullOrEmpty(ClientID))
            {
                var contactFields = new NameValueCollection();

                contactFields.Add("username", Mainusername);
                contactFields.Add("password", Mainpassword);
                contactFields.Add("action", "addcontact");
                contactFields.Add("clientid", ClientID);
                contactFields.Add("firstname", signupmodel.FirstName);
                contactFields.Add("lastname", signupmodel.LastName);
                contactFields.Add("email", signupmodel.Email);
                contactFields.Add("address1", signupmodel.ServiceAddress);
                contactFields.Add("phonenumber", signupmodel.MobileNumber ?? "");
                contactFields.Add("password2", signupmodel.Password);
                client.UploadValues(path, contactFields);
            }
            // Same guard as above; the order is sent whether or not the contact post worked, since
            // that reply is discarded.
            if (!string.IsNullOrEmpty(ClientID))
            {
                //Add Order
              
                var orderFields = new NameValueCollection();

                orderFields.Add("username", Mainusername);
                orderFields.Add("password", Mainpassword);
                orderFields.Add("action", "addorder");

                orderFields.Add("clientid", ClientID);
                orderFields.Add("paymentmethod", "paypal");

                // pids starts as the user's plan product ID as text and QuotaData as the plan's
                // quota values; the two strings are later split and read by the same index.
                string pids = Convert.ToString((from U in db.Users
                                                where U.ID == userID
                                                select U.PlanNamesDetailID).SingleOrDefault());
                #region Plan Detail
                //First we fetch plan quota id from user's table.
                var getplanQuotaID = (from U in db.Users
                                      where U.ID == userID
                                      select U.PlanQuotaID).SingleOrDefault();




                //From fetched plan quota id we fetch all quota values comma separated.
                string QuotaData = Convert.ToString((from U in db.PlanQuotas
                                                     where U.PlanQuotaID == getplanQuotaID
                                                     select U.PlanQuotaValue).SingleOrDefault());




                #endregion

                #region extras

                // Quota value of each extra assigned to the user, keyed by SubExtrasDetailID, used
                // as a lookup while appending extras below.
                List<SubExtrasDetail> AllExtrasPlanQuota = (from EPQU in db.ExtraPlanQuotaAssigntoUsers
                                                            join EPQ in db.ExtraPlanQuotas
                                                            on EPQU.ExtraPlanQuotaID equals EPQ.ExtraPlanQuotaID
                                                            where EPQU.UserID == userID
                                                            select new SubExtrasDetail { SubExtrasDetailID = EPQU.SubExtrasDetailID, ExtraPlanQuotaValue = EPQ.ExtraPlanQuotaValue }).ToList();



                #region subextras
                // Sub-extras assigned to the user, ordered by ID so products are appended in a
                // stable order.
                List<SubExtrasDetail> extras = (from e in db.SubExtrasDetailAssignToUsers
                                                where e.UserID == userID
                                                orderby e.SubExtrasDetailID
                                                select new SubExtrasDetail { SubExtrasDetailID = e.SubExtrasDetailID }).ToList();
                #endregion
                // Each extra appends one product ID and, for every quota row with the same ID, one
                // quota value. Example: pids "4", QuotaData "1", and extras 7 and 9 with quotas 12
                // and 3 give "4,7,9" and "1,12,3". An extra with no quota row, or with several,
                // shifts the pairing of every later entry.
                foreach (var item in extras)
                {
                    pids = pids + "," + item.SubExtrasDetailID;
                    foreach (var items in AllExtrasPlanQuota)
                    {
                        if (items.SubExtrasDetailID == item.SubExtrasDetailID)
                        {
                            QuotaData = QuotaData + "," + items.ExtraPlanQuotaValue;
                        }
                    }


                }
                #endregion


                #region WHMCS ADD Order

                string[] splitPids = pids.Split(',');
                string[] splitQuotaData = QuotaData.Split(',');




                // Position i pairs splitPids[i] with splitQuotaData[i], so QuotaData needs at
                // least as many entries as pids. Fields are numbered from 1, so the first product
                // becomes pid[1] with billingcycle[1].
                for (int i = 0; i < splitPids.Length; i++)
                {
                    string pidValue = splitPids[i];
                    // Convert.ToInt32 throws FormatException on a blank or non-numeric entry.
                    int BillingCycleValue = Convert.ToInt32(splitQuotaData[i]);


                    orderFields.Add("pid[" + (i + 1) + "]", pidValue);
                    // The quota value is read as a period in months: 1, 3, 6, 12, 24 and 36 map to
                    // named cycles, so 12 gives "annually".
                    switch (BillingCycleValue)
                    {

                        case 1:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "monthly");
                            break;

                        case 6:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "semiannually");
                            break;

                        case 3:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "quarterly");
                            break;

                        case 12:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "annually");
                            break;

                        case 24:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "biennially");
                            break;

                        case 36:

                            orderFields.Add("billingcycle[" + (i + 1) + "]", "triennially");
                            break;
                        // Any other number, such as 2, falls back to monthly.
                        default:
                            orderFields.Add("billingcycle[" + (i + 1) + "]", "monthly");
                            break;
                    }
                }
                // One order carries every indexed product; the reply is not read.
                client.UploadValues(path, orderFields);
                #endregion
            }


            // Returns the action's default view whichever posts ran.
            return View();
        }
    }
}
