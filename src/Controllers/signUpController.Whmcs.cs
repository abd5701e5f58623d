/*
 * Copies a newly registered user from the local database to a remote billing API in three form
 * posts, and serves two small signup endpoints. InsertValuesIntoWHMCS reads the user row and posts
 * an addclient request, then parses the new client id out of the text reply. Only when an id comes
 * back does it post addcontact and then addorder under that id. The order lists the user's plan,
 * chosen extras and hardware as numbered pid fields, each with a billing cycle. All posts share
 * one WebClient, the class members path, Mainusername and Mainpassword, and the db context;
 * changeMainQuotawithSubPlanID returns a plan's quota options as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using Calvoro.Models;
using System.Net;
using System.Net.Mail;
using System.Collections.Specialized;
using System.Text;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        /// <summary>
        /// Expects userID to match one Users row: SingleOrDefault throws on more than one, and a
        /// missing row leaves values null, so the first field read below throws. UploadValues
        /// throws WebException on transport or HTTP errors, so each later post runs only if the
        /// earlier ones returned.
        /// </summary>
        public void InsertValuesIntoWHMCS(long userID)
        {
            // One client serves all three posts, and UploadValues sends each collection as a
            // form-encoded POST.
            var client = new WebClient();
            // Copies only the columns the posts need into a signUpModel, keeping one query for all
            // client and contact fields.
            var values = (from U in db.Users 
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
            //make an client
            NameValueCollection content = new NameValueCollection();
            // Every request carries the API credentials and an action name, which selects the
            // remote operation.
            content.Add("username", Mainusername);
            content.Add("password", Mainpassword);
            content.Add("action", "addclient");
            content.Add("firstname", values.FirstName);
            content.Add("lastname", values.LastName);
            content.Add("companyname", "");
            content.Add("email", values.Email);
            content.Add("address1", values.ServiceAddress);
            // customfield[1] is sent in both branches, empty when no service phone is stored.
            if (values.ServicePhoneNumber != null)
            {
                content.Add("customfield[1]", values.ServicePhoneNumber.ToString());
            }
            else
            {
                 content.Add("customfield[1]", "");
            }
            content.Add("city", "");
            content.Add("state", "");
            content.Add("postcode", "");
            content.Add("country", "");
            content.Add("phonenumber", values.MobileNumber ?? "");
            content.Add("password2", values.Password);
            content.Add("datecreated", values.RegisterDateTime.ToString());
            content.Add("ip", values.IPAddress);
            content.Add("currency", "");
            content.Add("skipvalidation", "1");            
            // The reply to this post is the only source of the new client id.
            byte[] response = client.UploadValues(path, content);

            string clientid = string.Empty;
            //end
            string responseString = Encoding.ASCII.GetString(response);
            // Only a reply that begins with result=success; is parsed: its second ;-separated
            // segment is split on = and the value kept. For example result=success;id=42; gives
            // clientid 42. Any other reply leaves clientid empty, which skips both the contact and
            // the order posts.
            if (responseString.StartsWith("result=success;"))
            {
                var parts = responseString.Split(';');
                var clientField = parts[1].Split('=');
                clientid = clientField[1];
            }

            //make an contact
            if (!string.IsNullOrEmpty(clientid))
            {
                // The contact repeats the client's name, email, address, phone and password under
                // the new client id, and its reply is not read.
                var fields = new NameValueCollection();
                fields.Add("username", Mainusername);
                fields.Add("password", Mainpassword);
                fields.Add("action", "addcontact");
                fields.Add("clientid", clientid);
                fields.Add("firstname", values.FirstName);
                fields.Add("lastname", values.LastName);
                fields.Add("email", values.Email);
                fields.Add("address1", values.ServiceAddress);
                fields.Add("phonenumber", values.MobileNumber ?? "");
                fields.Add("password2", values.Password);
                client.UploadValues(path, fields);
            }
            //end

            //make an order
            if (!string.IsNullOrEmpty(clientid))
            {
                var fields = new NameValueCollection();
                fields.Add("username", Mainusername);
                fields.Add("password", Mainpassword);
                fields.Add("action", "addorder");
                fields.Add("clientid", clientid);
                fields.Add("paymentmethod", "eway");
                // pids starts with the user's plan detail id as text; Convert.ToString turns a
                // null into an empty string.
                var pids = Convert.ToString((from e in db.Users
                                             where e.ID == userID
                                             select e.PlanNamesDetailID).SingleOrDefault());
                int? planQuotaID = (from e in db.Users
                                    where e.ID == userID
                                    select e.PlanQuotaID).SingleOrDefault();
                // quotaValues starts with the value of the user's main plan quota and gains one
                // entry per extra quota matched below.
                var quotaValues = Convert.ToString((from e in db.PlanQuotas
                                                    where e.PlanQuotaID == planQuotaID
                                                    select e.PlanQuotaValue).SingleOrDefault());
                // Pairs each extra quota assigned to the user with its value, keyed by the
                // sub-extra it belongs to.
                List<SubExtrasDetail> extraQuotas = (from EPQU in db.ExtraPlanQuotaAssigntoUsers
                                                     join EPQ in db.ExtraPlanQuotas on EPQU.ExtraPlanQuotaID equals EPQ.ExtraPlanQuotaID
                                                     where EPQU.UserID == userID
                                                     select new SubExtrasDetail
                                                     {
                                                         SubExtrasDetailID = EPQU.SubExtrasDetailID,
                                                         ExtraPlanQuotaValue = EPQ.ExtraPlanQuotaValue
                                                     }).ToList();

                List<SubExtrasDetail> extras = (from e in db.SubExtrasDetailAssignToUsers
                                                where e.UserID == userID
                                                orderby e.SubExtrasDetailID
                                                select new SubExtrasDetail
                                                {
                                                    SubExtrasDetailID = e.SubExtrasDetailID
                                                }).ToList();

                // Appends each extra's id to pids in ascending order, followed in quotaValues by
                // the value of every extra quota tied to that extra. Example: plan 3, extras 10
                // and 11, and a quota of value 50 on extra 10 give pids 3,10,11 and quotaValues
                // ending in ,50.
                foreach (var p in extras)
                {
                    pids += "," + p.SubExtrasDetailID;
                    foreach (var q in extraQuotas)
                    {
                        if (q.SubExtrasDetailID == p.SubExtrasDetailID)
                        {
                            quotaValues += "," + q.ExtraPlanQuotaValue;
                        }
                    }
                }


                List<SubHardwaresDetail> hardware = (from e in db.SubHardwareDetailAssignToUsers
                                                     where e.UserID == userID
                                                     orderby e.SubHardwaresDetailID
                                                     select new SubHardwaresDetail
                                                     {
                                                         SubHardwareDetailID = e.SubHardwaresDetailID
                                                     }).ToList();


                // Hardware ids go last, so pids reads plan, then extras, then hardware, for
                // example 3,10,11,20.
                foreach (var p in hardware)
                {
                    pids += "," + p.SubHardwareDetailID;
                }

                string[] PID = pids.Split(',');
                string[] PQ = quotaValues.Split(',');

                // Each id becomes a 1-based pid[n] field with a matching billingcycle[n]. With
                // pids 3,10,11,20 and hardware 20 the cycles are monthly, monthly, monthly,
                // onetime. If pids is empty, Split still yields one empty entry, sent as pid[1]
                // with monthly.
                for (int i = 0; i < PID.Length; i++)
                {
                    var pid = PID[i];
                    fields.Add("pid[" + (i+1) + "]", pid);
                    // Reloads the user's hardware ids on every pass and compares them as text with
                    // the current pid; a match sets onetime regardless of which list the pid came
                    // from.
                    List<SubHardwaresDetail> getResultOfHardware = (from e in db.SubHardwareDetailAssignToUsers
                                                                    where e.UserID == userID
                                                                    orderby e.SubHardwaresDetailID
                                                                    select new SubHardwaresDetail
                                                                    {
                                                                        SubHardwareDetailID = e.SubHardwaresDetailID
                                                                    }).ToList();
                    string resultHardware = "";
                    foreach (var obj in getResultOfHardware)
                    {
                        if (obj.SubHardwareDetailID.ToString() == pid)
                        {
                            resultHardware = "1";
                        }
                    }
                    if (resultHardware == "")
                        fields.Add("billingcycle[" + (i + 1) + "]", "monthly");
                    else
                        fields.Add("billingcycle[" + (i + 1) + "]", "onetime");
                }
                // Posts the whole order in one request; its reply is not read.
                client.UploadValues(path, fields);
                //end
                
            }
        }
        /// <summary>
        /// Renders the signupTest view with no model.
        /// </summary>
        public ActionResult signupTest()
        {
            return View("signupTest");
        }
        /// <summary>
        /// Returns the quota options of one plan detail as JSON. AllowGet is needed because MVC
        /// rejects JSON results on GET requests without it. Since the filter keeps a single
        /// PlanNamesDetailID, the rows come back sorted by PlanQuotaValue.
        /// </summary>
        [HttpGet]
        public ActionResult changeMainQuotawithSubPlanID(int ID)
        {
            return Json(db.PlanQuotas.OrderBy(d => d.PlanNamesDetailID).ThenBy(d => d.PlanQuotaValue).Where(d => d.PlanNamesDetailID == ID).Select(d => new { PlanQuotaID = d.PlanQuotaID, PlanQuotaValue = d.PlanQuotaValue, PlanQuotaInterval = d.PlanQuotaInterval, SetupCost = d.SetupCost, PlanNamesID = d.PlanNamesID, VisiblePublic = d.VisiblePublic, PlanNamesDetailID = d.PlanNamesDetailID, EarlyExitFee = d.EarlyExitFee, Comment = d.Comment }), JsonRequestBehavior.AllowGet);
        }
    }
    
}
