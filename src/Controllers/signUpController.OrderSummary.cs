/*
 * Shows a user's order summary and completes registration when the agreement is posted. Both
 * actions first call checkUserValid on the id: 1 lets the request through, -1 sends it back to
 * Signup, and any other value shows AccessDenied. getSummary builds a SummaryModel from the user
 * row, plan, quota, extras and hardware tables. Agreement reuses it for the mails. Agreement marks
 * the user complete, calls InsertValuesIntoWHMCS only on the first completion, sends a
 * registration or plan-change mail, then saves and redirects to ValidUser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        public ActionResult OrderSummary(long id)
        {
            int intvaliduser = checkUserValid(id);
            if (intvaliduser == 1)
            {
                return View("OrderSummary", getSummary(id));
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

        [HttpPost]
        public ActionResult Agreement(AgreementModel model)
        {
            int intvaliduser = checkUserValid(model.ID);
            if (intvaliduser == 1)
            {
                if (!ModelState.IsValid)
                {
                    // An invalid post is answered by the Agreement overload that takes an id, so
                    // the posted model is not passed back to it.
                    return Agreement(model.ID);
                }

                // user is used without a null check, so this path depends on checkUserValid
                // returning 1 only for ids whose user row exists.
                User user = db.Users.Where(u => u.ID == model.ID).SingleOrDefault();
                // CompleteRegistered is nullable, and both null and false count as a first
                // completion. A user who posts the agreement twice gets the insertion and the
                // registration mail the first time and a plan-change mail the second time.
                bool firstCompletion = user.CompleteRegistered != true;
                user.CompleteRegistered = true;

                // The summary is read from the database before SaveChanges, and the pending
                // CompleteRegistered flag has no effect on it.
                SummaryModel summary = getSummary(model.ID);
                // details wraps one entry holding the user's contact fields in listSignUpDetail.
                // The mailer takes this list together with the summary and the agreement model.
                signUpModel details = new signUpModel();
                details.listSignUpDetail = new List<signUpModel>
                {
                    new signUpModel { ID = user.ID, Title = user.Title, FirstName = user.FirstName, LastName = user.LastName, Email = user.Email, MobileNumber = user.MobileNumber, ServiceAddress = user.ServiceAddress, ServicePhoneNumber = user.ServicePhoneNumber, UserName = user.UserName }
                };
                if (firstCompletion)
                {
                    InsertValuesIntoWHMCS(model.ID);
                    // A failed mail is swallowed, so a mail error does not stop the save and the
                    // redirect.
                    try
                    {
                        UserMailer.Registration(user.Email, "Calvoro Registration", "Thank you for registering with Calvoro.", details, summary, model).Send();
                    }
                    catch { }
                }
                else
                {
                    try
                    {
                        UserMailer.PlanChange(user.Email, "Calvoro Plan Change", "Your plan has been changed.", details, summary, model).Send();
                    }
                    catch { }
                }
                // Saving comes after the insertion and the mail. If InsertValuesIntoWHMCS throws,
                // CompleteRegistered is never saved, and the next post is treated as a first
                // completion again.
                db.SaveChanges();
                return RedirectToAction("ValidUser", new { id = model.ID });
            }
            else if (intvaliduser == -1)
            {
                return RedirectToAction("Signup", new { id = model.ID });
            }
            else
            {
                return View("AccessDenied");
            }
        }

        /// <summary>
        /// The user's order: plan detail and quota, the chosen extras with their extra quotas, the
        /// hardware with quantities, and the total from GetTotalPricebyClientID.
        /// </summary>
        public SummaryModel getSummary(long id)
        {
            // An id with no user row gives null here, and the next line then throws
            // NullReferenceException.
            User user = db.Users.Where(u => u.ID == id).SingleOrDefault();
            SummaryModel model = new SummaryModel();
            model.ID = id;
            model.Name = user.FirstName + " " + user.LastName;
            model.ServicePhoneNumber = user.ServicePhoneNumber;
            // If the plan or quota row is missing, its fields keep their default values rather
            // than failing.
            PlanNamesDetail plan = db.PlanNamesDetails.Where(p => p.PlanNamesDetailID == user.PlanNamesDetailID).SingleOrDefault();
            if (plan != null)
            {
                model.PlanDetailName = plan.PlanDetailName;
                model.Price = plan.Price;
            }
            PlanQuota quota = db.PlanQuotas.Where(q => q.PlanQuotaID == user.PlanQuotaID).SingleOrDefault();
            if (quota != null)
            {
                model.PlanQuotaValue = quota.PlanQuotaValue;
                model.PlanQuotaInterval = quota.PlanQuotaInterval;
                model.SetupCost = quota.SetupCost;
            }

            // These are the extra quotas assigned to the user, keyed by SubExtrasDetailID. For
            // each extra, the query below takes the first matching quota. When no quota matches,
            // the value and interval keep their defaults and the setup fee becomes null.
            var extraQuotas = (from EQA in db.ExtraPlanQuotaAssigntoUsers
                               join EQ in db.ExtraPlanQuotas on EQA.ExtraPlanQuotaID equals EQ.ExtraPlanQuotaID
                               where EQA.UserID == id
                               select new { EQA.SubExtrasDetailID, EQ.ExtraPlanQuotaValue, EQ.ExtraPlanQuotaInterval, EQ.ExtraSetupCost }).ToList();

            model.listSummaryModel = (from A in db.SubExtrasDetailAssignToUsers
                                      join SED in db.SubExtrasDetails on A.SubExtrasDetailID equals SED.SubExtrasDetailID
                                      join SE in db.SubExtras on SED.SubExtrasID equals (int?)SE.SubExtrasID
                                      where A.UserID == id
                                      select new SubExtraDetailModel()
                                      {
                                          SubExtrasDetailID = SED.SubExtrasDetailID,
                                          SubExtrasDetailName = SED.SubExtrasDetailName,
                                          SubExtrasDetailPrice = SED.SubExtrasDetailPrice,
                                          SubExtrasID = SED.SubExtrasID,
                                          SubExtrasName = SE.SubExtrasName,
                                          ExtraPlanQuotaValue = extraQuotas.Where(q => q.SubExtrasDetailID == SED.SubExtrasDetailID).Select(q => q.ExtraPlanQuotaValue).FirstOrDefault(),
                                          ExtraPlanQuotaInterval = extraQuotas.Where(q => q.SubExtrasDetailID == SED.SubExtrasDetailID).Select(q => q.ExtraPlanQuotaInterval).FirstOrDefault(),
                                          SubExtrasSetupFee = extraQuotas.Where(q => q.SubExtrasDetailID == SED.SubExtrasDetailID).Select(q => (decimal?)q.ExtraSetupCost).FirstOrDefault()
                                      }).ToList();

            // Each hardware assignment row gives one line, and Quantity comes from the assignment
            // rather than from the hardware detail.
            model.listSummaryHardwareModel = (from A in db.SubHardwareDetailAssignToUsers
                                              join SHD in db.SubHardwaresDetails on A.SubHardwaresDetailID equals SHD.SubHardwareDetailID
                                              join SH in db.SubHardwares on SHD.SubHardwareID equals (int?)SH.SubHardwareID
                                              where A.UserID == id
                                              select new SubHardwareDetailModel()
                                              {
                                                  SubHardwareDetailID = SHD.SubHardwareDetailID,
                                                  SubHardwareDetailName = SHD.SubHardwareDetailName,
                                                  SubHardwareDetailPrice = SHD.SubHardwareDetailPrice,
                                                  SubHardwareID = SH.SubHardwareID,
                                                  SubHardwareName = SH.SubHardwareName,
                                                  Quantity = A.Quantity
                                              }).ToList();

            // TotalCost is nullable. If the database function returns no row, FirstOrDefault
            // leaves the total null.
            model.TotalCost = db.GetTotalPricebyClientID(id).Select(t => t.TotalCost).FirstOrDefault();
            return model;
        }
    }
}
