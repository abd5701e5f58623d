/*
 * Admin pages for plan quotas, sub-extras details and ADSL providers each follow the same list,
 * search, create, edit and delete cycle against the shared db context: GET actions fill ViewBag
 * select lists, POST actions validate, save and redirect with a TempData message. Invalid posts
 * call the matching GET action again so the form is rebuilt around the posted values kept in
 * ModelState. Orders are listed from per-user totals and edited by user ID. Saving a status change
 * sends the user the confirmation email for that status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net;
using System.Web.Mvc;
using Mvc.Mailer;
using Mail.Mailers;
using System.Data;
using System.Linq.Expressions;
using Calvoro.Models;
using System.Web.UI.WebControls;



namespace Calvoro.Controllers
{
    public partial class AdminController : Controller
    {
        public ActionResult CreatePlanQuota()
        {
            // Both dropdowns are ordered by ID. The detail list starts with the details of plan ID
            // 1 only, and getDetail returns the same shape of list for any other plan ID.
            ViewBag.PlanNamesID = new SelectList(db.PlanNames.OrderBy(d => d.ID), "ID", "Name");
            ViewBag.PlanNamesDetailID = new SelectList(db.PlanNamesDetails.OrderBy(d => d.PlanNamesDetailID).Where(d => d.PlanNamesID == 1), "PlanNamesDetailID", "PlanDetailName");
            return View();
        }


        public ActionResult getDetail(int ID)
        {

            // The query is ordered before filtering, which gives the same rows and order as
            // filtering first; it is run only when the SelectList is enumerated during JSON
            // serialization.
            var query = db.PlanNamesDetails.OrderBy(d => d.PlanNamesDetailID).Where(d => d.PlanNamesID == ID);
            // The SelectList is serialized as its items, each carrying the detail ID as Value and
            // the detail name as Text.
            return Json(new SelectList(query, "PlanNamesDetailID", "PlanDetailName"));
        }
        [HttpPost]
        public ActionResult CreatePlanQuota(PlanQuota model)
        {
            if (ModelState.IsValid)
            {
                db.AddToPlanQuotas(model);
                db.SaveChanges();
            }
            else
            {
                // Reusing the GET action rebuilds both dropdowns; ModelState still holds the
                // posted values and errors, so the form redisplays what was entered.
                return CreatePlanQuota();
            }
            TempData["message"] = "PlanQuota saved successfully";
            return RedirectToAction("PlanQuota");
        }

        public ActionResult EditPlanQuota(int id)
        {
            // First throws InvalidOperationException when no quota has this ID, so an unknown id
            // fails here rather than showing an empty form.
            PlanQuota objModel = (from e in db.PlanQuotas where e.PlanQuotaID == id select e).First();

            var query = db.PlanNames.OrderBy(d => d.ID);
            // The stored detail and plan IDs become the preselected values below. The detail list
            // is limited to details of the stored plan, so it matches the plan shown as selected.
            var planNamesDetailID = (from e in db.PlanQuotas where e.PlanQuotaID == id select e.PlanNamesDetailID).First();
            var planNamesID = (from e in db.PlanQuotas where e.PlanQuotaID == id select e.PlanNamesID).First();
            var PlanNameDetail = db.PlanNamesDetails.OrderBy(d => d.PlanNamesDetailID).Where(d => d.PlanNamesID == planNamesID);


            ViewBag.PlanNamesID = new SelectList(query, "ID", "Name", objModel.PlanNamesID);
            ViewBag.PlanNamesDetailID = new SelectList(PlanNameDetail, "PlanNamesDetailID", "PlanDetailName", planNamesDetailID);
            
            return View(objModel);
        }
        [HttpPost]
        public ActionResult EditPlanQuota(PlanQuota model)
        {
            PlanQuota objPlanQuota = (from e in db.PlanQuotas where e.PlanQuotaID == model.PlanQuotaID select e).First();
            if (ModelState.IsValid)
            {
                // Single loads the stored quota, throwing if none or several match.
                // ApplyCurrentValues then copies the posted scalar values onto that tracked entity
                // by key, so SaveChanges writes only the columns that differ.
                PlanQuota result = db.PlanQuotas.Single(c => c.PlanQuotaID == model.PlanQuotaID);
                db.PlanQuotas.Attach(result);
                db.PlanQuotas.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                // Rebuilding through the GET action restores both dropdowns for the same quota;
                // the posted values in ModelState take precedence over the reloaded entity when
                // the form is drawn.
                return EditPlanQuota(model.PlanQuotaID);
            }
            TempData["message"] = "PlanQuota updated successfully";
            return RedirectToAction("PlanQuota");
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeletePlanQuota(int id)
        {
            // Deletion is POST only and needs a valid anti-forgery token; First throws if the ID
            // no longer exists, so nothing is deleted or saved in that case.
            PlanQuota objModel = (from e in db.PlanQuotas where e.PlanQuotaID == id select e).First();
            db.PlanQuotas.DeleteObject(objModel);
            db.SaveChanges();
            TempData["message"] = "PlanQuota Deleted successfully";
            return RedirectToAction("PlanQuota");
        }

        public ActionResult SubExtrasDetails()
        {
            return View(db.SubExtrasDetails.ToList());
        }

        // POST: /Admin/SubExtrasDetails

        [HttpPost]
        public ActionResult SubExtrasDetails(string searchString)
        {
           // Contains filters on a substring of the name; the query stays unexecuted until the
           // view enumerates it.
           var query= db.SubExtrasDetails.Where(e => e.SubExtrasDetailName.Contains(searchString));
           return View(query);
        }



        // GET: /Admin/CreateSubExtrasDetails

        public ActionResult CreateSubExtrasDetails()
        {
            var query = db.SubExtras.OrderBy(d => d.SubExtrasName);
            // The dropdown is sorted by name but posts the SubExtrasID of the chosen entry.
            ViewBag.SubExtrasID = new SelectList(query, "SubExtrasID", "SubExtrasName");
            return View();
        }

        // POST: /Admin/CreateSubExtrasDetails

        
        [HttpPost]
        public ActionResult CreateSubExtrasDetails(SubExtrasDetail model)
        {
            
            if (ModelState.IsValid)
            {
                db.AddToSubExtrasDetails(model);
                db.SaveChanges();

            }
            else
            {
                // ModelState keeps the posted values, so the rebuilt form shows what was entered
                // together with the validation errors.
                return CreateSubExtrasDetails();
            }
            TempData["message"] = "SubExtrasDetails saved successfully";


            return RedirectToAction("SubExtrasDetails");
        }

        // GET: /Admin/EditSubExtrasDetails/5
        public ActionResult EditSubExtrasDetails(int id)
        {
            SubExtrasDetail objModel = (from e in db.SubExtrasDetails where e.SubExtrasDetailID == id select e).First();

            var query = db.SubExtras.OrderBy(d => d.SubExtrasName);
            // The edit view reads this list from the SubExtrasName key, with the detail's current
            // SubExtrasID preselected.
            ViewBag.SubExtrasName = new SelectList(query, "SubExtrasID", "SubExtrasName", objModel.SubExtrasID);

            return View(objModel);
        }

        // POST: /Admin/EditSubExtrasDetails/5
        [HttpPost]
        public ActionResult EditSubExtrasDetails(SubExtrasDetail model)
        {
            SubExtrasDetail objModel = (from e in db.SubExtrasDetails where e.SubExtrasDetailID == model.SubExtrasDetailID select e).First();
            if (ModelState.IsValid)
            {
                // Same load, attach and copy-current-values sequence as the plan quota edit: only
                // scalar values that differ from the stored row are saved.
                SubExtrasDetail result = db.SubExtrasDetails.Single(c => c.SubExtrasDetailID == model.SubExtrasDetailID);
                db.SubExtrasDetails.Attach(result);
                db.SubExtrasDetails.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                return EditSubExtrasDetails(model.SubExtrasDetailID);
            }
            TempData["message"] = "SubExtrasDetails updated successfully";
            return RedirectToAction("SubExtrasDetails");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteSubExtrasDetails(int id)
        {
            // First throws when the ID is unknown, so a repeated delete of the same row fails
            // instead of silently succeeding.
            SubExtrasDetail objModel = (from e in db.SubExtrasDetails where e.SubExtrasDetailID == id select e).First();
            db.SubExtrasDetails.DeleteObject(objModel);
            db.SaveChanges();
            TempData["message"] = "SubExtrasDetails Deleted successfully";
            return RedirectToAction("SubExtrasDetails");
        }

        public ActionResult AdslProvider()
        {
            return View(db.AdslProviders.ToList());
        }

        // POST: /Admin/AdslProvider

        [HttpPost]
        public ActionResult AdslProvider(string searchString)
        {
           // The search matches any provider whose ADSLName contains the text, and the view
           // enumerates the query.
           var query= db.AdslProviders.Where(e => e.ADSLName.Contains(searchString));
           return View(query);
        }

        public ActionResult CreateAdslProvider()
        {
            return View();
        }

        // POST: /Admin/CreateAdslProvider

        [HttpPost]
        public ActionResult CreateAdslProvider(ADSLProvider model)
        {
            // The posted model is of type ADSLProvider, while the saved entity is AdslProvider.
            // Only ADSLName is copied across, so no key or other field is taken from the request.
            AdslProvider objModel = new AdslProvider();
            if (ModelState.IsValid)
            {
                objModel.ADSLName = model.ADSLName;
                db.AddToAdslProviders(objModel);
                db.SaveChanges();
                
            }
            else
            {
                return CreateAdslProvider();
            }
            TempData["message"] = "AdslProvider saved successfully";
            return RedirectToAction("AdslProvider");
        }

        // GET: /Admin/EditAdslProvider

        public ActionResult EditAdslProvider(int id)
        {
            AdslProvider objModel = (from e in db.AdslProviders where e.ADSLProviderID == id select e).First();
            return View(objModel);
        }

        // POST: /Admin/EditAdslProvider

        [HttpPost]
        public ActionResult EditAdslProvider(AdslProvider model)
        {
            AdslProvider objModel = (from e in db.AdslProviders where e.ADSLProviderID == model.ADSLProviderID select e).First();
            if (ModelState.IsValid)
            {
                // Single loads the stored provider by key, and ApplyCurrentValues overwrites its
                // scalar values with the posted ones before saving.
                AdslProvider result = db.AdslProviders.Single(c => c.ADSLProviderID == model.ADSLProviderID);
                db.AdslProviders.Attach(result);
                db.AdslProviders.ApplyCurrentValues(model);
                db.SaveChanges();

            }
            else
            {
                return EditAdslProvider(model.ADSLProviderID);
            }
            TempData["message"] = "AdslProvider updated successfully";
            return RedirectToAction("AdslProvider");
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteAdslProvider(int id)
        {
            // Deletion needs a POST with a valid anti-forgery token; an unknown ID throws at
            // First.
            AdslProvider objModel = (from e in db.AdslProviders where e.ADSLProviderID == id select e).First();
            db.AdslProviders.DeleteObject(objModel);
            db.SaveChanges();
            TempData["message"] = "AdslProvider Deleted successfully";
            return RedirectToAction("AdslProvider");
        }

        // GET: /Admin/Orders

        public ActionResult Orders(string searchString)
        {
            OrdersModel objOrders = new OrdersModel();
            List<OrdersModel> orderlist = new List<OrdersModel>();
            // A null or empty search lists every row from GetTotalPrice; any other text goes to
            // GetTotalPriceByName. Both branches copy the same seven fields into a new OrdersModel
            // per row.
            if (String.IsNullOrEmpty(searchString))
            {
                var query = db.GetTotalPrice();
                foreach (var l in query.ToList())
                {
                    OrdersModel orders = new OrdersModel();
                    orders.ID = l.ID;
                    orders.FirstName = l.FirstName;
                    orders.LastName = l.LastName;
                    orders.OrderStatus = l.OrderStatus;
                    orders.TotalCost = l.TotalCost;
                    orders.IPAddress = l.IPAddress;
                    orders.RegisterDateTime = l.RegisterDateTime;
                    orderlist.Add(orders);
                }
                // The list is carried inside a single OrdersModel, which the Orders view receives
                // as its model.
                objOrders.listOrders = orderlist;
            }
            else
            {
                var query = db.GetTotalPriceByName(searchString);
                foreach (var l in query.ToList())
                {
                    OrdersModel orders = new OrdersModel();
                    orders.ID = l.ID;
                    orders.FirstName = l.FirstName;
                    orders.LastName = l.LastName;
                    orders.OrderStatus = l.OrderStatus;
                    orders.TotalCost = l.TotalCost;
                    orders.IPAddress = l.IPAddress;
                    orders.RegisterDateTime = l.RegisterDateTime;
                    orderlist.Add(orders);
                }
                objOrders.listOrders = orderlist;
            }
            return View("Orders", objOrders);
        }

        // GET: /Admin/EditOrders

        public ActionResult EditOrders(long id)
        {
            OrdersModel objOrders = new OrdersModel();
            // The id is a user ID, not an order ID. A user with no order gets the default status,
            // and the dropdown offers the two statuses from getOrderStatus.
            objOrders.OrderStatus = (from e in db.Orders where e.UserID == id select e.OrderStatus).FirstOrDefault();
            objOrders.SelectedOrderStatus = getOrderStatus();
            return View("EditOrders", objOrders);
        }

        // POST: /Admin/EditOrders

        [HttpPost]
        public ActionResult EditOrders(OrdersModel model)
        {
            // SingleOrDefault yields 0 when the user has no order and throws if the user has more
            // than one, so this flow assumes at most one order per user.
            var orderID = (from e in db.Orders where e.UserID == model.ID select e.OrderID).SingleOrDefault();
            if (orderID == 0)
            {
                // A new order needs a posted status: OrderStatus.Value throws
                // InvalidOperationException when it is null.
                Order objOrders = new Order { UserID = model.ID, OrderStatus = model.OrderStatus.Value };
                db.AddToOrders(objOrders);
                db.SaveChanges();
                SendMailAfterorderStatusChange(model.OrderStatus, model.ID);
            }
            else
            {
                Order result = (from e in db.Orders where e.UserID == model.ID select e).SingleOrDefault();
                // Only the OrderStatus property is bound from the request onto the existing order.
                // If binding fails, nothing is saved and no email is sent, but the redirect still
                // happens.
                if (TryUpdateModel(result, new string[] { "OrderStatus" }))
                {
                    db.SaveChanges();
                    SendMailAfterorderStatusChange(model.OrderStatus, model.ID);
                }
            }
            return RedirectToAction("Orders");
        }
        //getOrderStatus Dropdown list

        public SelectListItem[] getOrderStatus()
        {

            // The values "1" and "2" are the same numbers SendMailAfterorderStatusChange switches
            // on, so each choice here has its own email.
            SelectListItem[] arrOrderStatus = new SelectListItem[]
               {
                 new SelectListItem { Value = "1", Text = "Payment Received" },
                 new SelectListItem { Value = "2", Text = "Connection Connected" }
               };
            return arrOrderStatus;
        }

        public void SendMailAfterorderStatusChange(int? intOrderStatus, long UserID)
        {
            
            // A null status or any value other than 1 or 2 matches no case, and no email is sent.
            switch (intOrderStatus)
            {
                case 1:
                    {
                               // SingleOrDefault gives a null email when no user has this ID and
                               // throws if several do; the address is passed to the mailer as
                               // found.
                               var email = (from p in db.Users where p.ID == UserID select p.Email).SingleOrDefault();
                               string subject = "Payment Confirmation";
                               string body = "Your payment is received successfuly, your connection will be connected soon.";
                        // Send is called right away, so a mail failure surfaces from the
                        // EditOrders POST after the status has already been saved.
                        UserMailer.PaymentConfirmation(email, subject, body).Send();

                        break;
                    }
                case 2:
                    {
                        // Same lookup as case 1; only the subject, body and mailer template differ
                        // for a connected line.
                        var email = (from p in db.Users where p.ID == UserID select p.Email).SingleOrDefault();
                               string subject = "Connection Confirmation";
                               string body = "Your connection is connected successfully.";
                        UserMailer.ConnectionConfirmation(email, subject, body).Send();
                        break;
                    }
            }
        }





    }
}
