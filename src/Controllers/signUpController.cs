/*
 * Serves the sign-up step where a user picks an ADSL provider. It also sends notification emails
 * about a user's service qualification. Availability and UpdateAvailability both check the user's
 * ID with checkUserValid first. Availability fills the provider and plan drop-downs from the
 * database, taking the current plan from a cookie when one is present. The two mail methods read
 * the user's contact details and send messages to addresses held in app settings.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;
using Mail.Mailers;
using System.Configuration;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        public ActionResult Availability(long id)
        {
            // A result of 1 shows the page, -1 sends the user back to Signup, and any other value
            // shows AccessDenied.
            int val = checkUserValid(id);
            if (val == 1)
            {   
               // Projects the stored answers so a returning user sees what they entered before; ID
               // is copied in afterwards because the projection leaves it out.
               signUpModel model =   (from p in db.Users where p.ID == id  select new signUpModel
                { 
                 ServiceAddress=p.ServiceAddress,
                 ServicePhoneNumber=p.ServicePhoneNumber,
                 Email=p.Email,
                 Password=p.Password,
                 ADSLprovider=p.ADSLprovider,           
                 ADSLproviderOther=p.ADSLproviderOther
                    }).FirstOrDefault();
                 model.ID = id;
                var adslItems = (from m in db.AdslProviders select m).AsEnumerable().Select(x => new SelectListItem { Text = x.ADSLName.ToString(), Value = x.ADSLProviderID.ToString() });
               
                model.SelectedADSL = adslItems;
                // Default plan used when there is no cookie or its plan field is not numeric.
                int selectedplanId = (int)SelectedplanId.getSelectedplanId;
                if (Request.Cookies["MainCookie"] != null)
                {
                    // Decodes the URL-encoded pipe and space by hand, so a value like "x%7C12"
                    // becomes "x|12" and the plan ID is "12".
                    String cookiedata = Request.Cookies["MainCookie"].Value.Replace("%7C", "|").Replace("%20", " ");
                    string[] cookieValues = cookiedata.Split('|');
                    string planId = cookieValues[1];
                    int planFamily;
                    if (int.TryParse(planId, out planFamily))
                    {
                        selectedplanId = planFamily;
                    }
                }
                int residentialID = (int)signUpModel.enumPlanNames.DorleNixResidential;
                int businessID = (int)signUpModel.enumPlanNames.DorleNixBusiness;
                int nakedID = (int)signUpModel.enumPlanNames.NakedDSL;

                // The alternative-plan list leaves out the current plan and the three enumerated
                // plans, so it only offers other plans.
                var LstPlanName = (from m in db.PlanNames where m.ID != selectedplanId && m.ID != residentialID && m.ID != businessID && m.ID != nakedID select m).AsEnumerable().Select(x => new SelectListItem { Text = x.Name.ToString(), Value = x.ID.ToString() });
                
                model.SelectedPlanNames = LstPlanName;
                return View("Availability", model);
            }
            else if (val == -1)
            {
                return RedirectToAction("Signup", new { id = id });
            }
            else
            {
                return View("AccessDenied");
            }
        }
       
        public void SendEmailOfNakedToUserandVendor(long userID)
        {
                        // Each field is a separate query by ID; a missing user gives null email
                        // and names, and fullName becomes " ".
                        string userEmail = db.Users.Where(p => p.ID == userID).Select(p => p.Email).SingleOrDefault();
                        string firstName = db.Users.Where(p => p.ID == userID).Select(p => p.FirstName).SingleOrDefault();
                        string lastName = db.Users.Where(p => p.ID == userID).Select(p => p.LastName).SingleOrDefault();
                        string userPhone = db.Users.Where(p => p.ID == userID).Select(p => p.ServicePhoneNumber).SingleOrDefault().ToString();
                
                        string fullName = firstName + ' ' + lastName;
                        string sendToEmailVendor = ConfigurationManager.AppSettings["VendorEmailforNakedDSL"].ToString();
                  // Only the mail sending is inside the try; any exception there is ignored, so
                  // the caller goes on whether or not the emails went out.
                  try
                  {
                            UserMailer.NakedNotifyToUser(userEmail, "Naked SQ: Service Qualification").Send();
                            UserMailer.NakedNotifyToVendor(sendToEmailVendor, "Naked SQ: Customer Name - Contact#", userEmail, fullName, userPhone).Send();
                   }

                        catch
                            { 
                     
                            } 
          
        }

        /// <summary>
        /// Sends one message to the address in the QualificationFail setting. The user gets no
        /// copy, unlike the naked DSL flow.
        /// </summary>
        public void SendEmailtoCalvoroIfQualificationFail(long userID)
        {
                        string userEmail = db.Users.Where(p => p.ID == userID).Select(p => p.Email).SingleOrDefault();
                        string firstName = db.Users.Where(p => p.ID == userID).Select(p => p.FirstName).SingleOrDefault();
                        string lastName = db.Users.Where(p => p.ID == userID).Select(p => p.LastName).SingleOrDefault();
                        string userPhone = db.Users.Where(p => p.ID == userID).Select(p => p.ServicePhoneNumber).SingleOrDefault().ToString();

                        string fullName = firstName + ' ' + lastName;
                        string sendToEmailVendor =ConfigurationManager.AppSettings["QualificationFailSignupEmail"].ToString();
                        try
                        {
                            UserMailer.QualificationFail(sendToEmailVendor, "Service Qualification Fail for User", userEmail, fullName, userPhone).Send();
                        }
                        catch
                        {

                        }

        }

        [HttpPost]
        public ActionResult UpdateAvailability(long ID, int? ADSLProvider,string ADSLProviderOther)
        {
            int val = 1;
            if (checkUserValid(ID) != 1)
            {
                // A JSON 0 tells the client the update was refused, and 1 tells it the update was
                // saved.
                return Json(0, JsonRequestBehavior.AllowGet);
            }
           
            // Attaches a stub holding only the key, so the row is updated without being read
            // first; only the provider fields are set before saving.
            var obj = new User { ID = ID };
            db.Users.Attach(obj);
            obj.ADSLprovider = ADSLProvider;
            obj.ADSLproviderOther =ADSLProviderOther;
            db.SaveChanges();
            return Json(val, JsonRequestBehavior.AllowGet);
        }

    
    }
}
