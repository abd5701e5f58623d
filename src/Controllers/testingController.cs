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
        private CalvoroEntities db = new CalvoroEntities();
        public static string Mainusername = ConfigurationManager.AppSettings["WhmcsUsername"].ToString();
        public static string Mainpassword = ConfigurationManager.AppSettings["WhmcsPassword"].ToString();
        public static string path = ConfigurationManager.AppSettings["WhmcsPath"].ToString();
        public class SubExtrasDetail
        {
            public int SubExtrasDetailID { get; set; }
            public int ExtraPlanQuotaValue { get; set; }
        }
        public ActionResult WhmcsTest()
        {
            long userID = 2;
            WebClient client = new WebClient();
            signUpModel signupmodel = new signUpModel();
            signupmodel = (from U in db.Users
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

            var values4 = new NameValueCollection();

            values4.Add("username", Mainusername);
            values4.Add("password", Mainpassword);
            values4.Add("action", "addclient");
            values4.Add("firstname", signupmodel.FirstName);
            values4.Add("lastname", signupmodel.LastName);
            values4.Add("companyname", "");
            values4.Add("email", signupmodel.Email);
            values4.Add("address1", signupmodel.ServiceAddress);
            values4.Add("customfield[1]", signupmodel.ServicePhoneNumber ?? "");
            values4.Add("city", "");
            values4.Add("state", "");
            values4.Add("postcode", "");
            values4.Add("country", "");
            values4.Add("phonenumber", signupmodel.MobileNumber ?? "");
            values4.Add("password2", signupmodel.Password);
            values4.Add("datecreated", signupmodel.RegisterDateTime.ToString());
            values4.Add("ip", signupmodel.IPAddress);

            values4.Add("currency", "");
            values4.Add("skipvalidation", 1.ToString());
            var response4 = client.UploadValues(path, values4);
            string ClientID = string.Empty;
            string responsedataclient = Encoding.ASCII.GetString(response4);


            if (responsedataclient.StartsWith("result=success;"))
            {
                var responsedata_clientarr = responsedataclient.Split(';');
                var responsedata_clientarrfinal = responsedata_clientarr[1].Split('=');
                ClientID = responsedata_clientarrfinal[1];
            }
            if (!string.IsNullOrEmpty(ClientID))
            {
                var values5 = new NameValueCollection();

                values5.Add("username", Mainusername);
                values5.Add("password", Mainpassword);
                values5.Add("action", "addcontact");
                values5.Add("clientid", ClientID);
                values5.Add("firstname", signupmodel.FirstName);
                values5.Add("lastname", signupmodel.LastName);
                values5.Add("email", signupmodel.Email);
                values5.Add("address1", signupmodel.ServiceAddress);
                values5.Add("phonenumber", signupmodel.MobileNumber ?? "");
                values5.Add("password2", signupmodel.Password);
                var response5 = client.UploadValues(path, values5);
            }
            if (!string.IsNullOrEmpty(ClientID))
            {
                //Add Order
              
                var values6 = new NameValueCollection();

                values6.Add("username", Mainusername);
                values6.Add("password", Mainpassword);
                values6.Add("action", "addorder");

                values6.Add("clientid", ClientID);
                values6.Add("paymentmethod", "paypal");

                string PlanQuotaValues = Convert.ToString((from U in db.Users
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

                List<SubExtrasDetail> AllExtrasPlanQuota = new List<SubExtrasDetail>();
                AllExtrasPlanQuota = (from EPQU in db.ExtraPlanQuotaAssigntoUsers
                                      join EPQ in db.ExtraPlanQuotas
                                      on EPQU.ExtraPlanQuotaID equals EPQ.ExtraPlanQuotaID
                                      where EPQU.UserID == userID
                                      select new SubExtrasDetail { SubExtrasDetailID = (int)EPQU.SubExtrasDetailID, ExtraPlanQuotaValue = (int)(EPQ.ExtraPlanQuotaValue) }).ToList();



                #region subextras
                List<SubExtrasDetail> SubExtrasID = new List<SubExtrasDetail>();
                SubExtrasID = (from e in db.SubExtrasDetailAssignToUsers
                               where e.UserID == userID
                               orderby e.SubExtrasDetailID
                               select new SubExtrasDetail { SubExtrasDetailID = (int)e.SubExtrasDetailID }).ToList();
                #endregion
                foreach (var item in SubExtrasID)
                {
                    PlanQuotaValues = PlanQuotaValues + "," + item.SubExtrasDetailID;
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

                string[] splitedPlanQuotaValues = PlanQuotaValues.Split(',');
                string[] splitedQuotaDatum = QuotaData.Split(',');


                List<string[]> pids = new List<string[]>();


                for (int i = 0; i < splitedPlanQuotaValues.Length; i++)
                {
                    string pidValue = splitedPlanQuotaValues[i];
                    int BillingCycleValue = Convert.ToInt32(splitedQuotaDatum[i]);


                    values6.Add("pid[" + (i + 1) + "]", pidValue.ToString());
                    switch (BillingCycleValue)
                    {

                        case 1:
                            values6.Add("billingcycle[" + (i + 1) + "]", "monthly");
                            break;

                        case 6:
                            values6.Add("billingcycle[" + (i + 1) + "]", "semiannually");
                            break;

                        case 3:
                            values6.Add("billingcycle[" + (i + 1) + "]", "quarterly");
                            break;

                        case 12:
                            values6.Add("billingcycle[" + (i + 1) + "]", "annually");
                            break;

                        case 24:
                            values6.Add("billingcycle[" + (i + 1) + "]", "biennially");
                            break;

                        case 36:

                            values6.Add("billingcycle[" + (i + 1) + "]", "triennially");
                            break;
                        default:
                            values6.Add("billingcycle[" + (i + 1) + "]", "monthly");
                            break;
                    }
                }
                var response6 = client.UploadValues(path, values6);
                #endregion
            }


            return View();
        }
    }
}
