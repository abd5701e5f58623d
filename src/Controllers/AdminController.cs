/*
 * Admin pages that list, search, create, edit and delete four linked record sets: sub hardware,
 * sub hardware details, sub extras and extra plan quotas. A read-only plan quota list, sorted on
 * two keys, closes the controller. Every action reads and writes through the controller's `db`
 * context. Each set follows one cycle: a list view, a name search, a create form with a parent
 * dropdown, an edit form, and a delete. A successful write redirects back to the list, with a
 * TempData message that lasts through that one redirect. A POST with invalid model state calls its
 * GET action directly, which rebuilds the dropdown and shows the form again without a redirect.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;

namespace Calvoro.Controllers
{
    public partial class AdminController : Controller
    {
        public ActionResult subHardware()
        {
            // ToList loads every row into memory before the view renders, so the list is never
            // filtered or paged.
            return View(db.SubHardwares.ToList());
        }

        //
        // Post: /Admin/
        [HttpPost]
        public ActionResult subHardware(string searchString)
        {
            // The query is deferred and runs when the view enumerates it. Entity Framework turns
            // Contains into a substring match on the name, so searching "cab" matches "Cable" and
            // "Rack cabinet".
            var subHardware = from e in db.SubHardwares where e.SubHardwareName.Contains(searchString) select e;
            return View(subHardware);
        }

        //
        // GET: /Admin/CreatesubHardware/

        public ActionResult CreatesubHardware()
        {
            var Hardware = db.Hardwares.OrderBy(d => d.HardwareName);
            // The ViewBag key matches the model's HardwareID property, so a dropdown helper named
            // HardwareID finds these items and posts the chosen id back into the model.
            ViewBag.HardwareID = new SelectList(Hardware, "HardwareID", "HardwareName");
            return View();
        }

        //
        // POST: /Admin/CreatesubHardware/

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult CreatesubHardware(SubHardware model)
        {
            if (ModelState.IsValid)
            {
                // Input validation is off for this action so the HTML in Agreement can arrive.
                // Only the exact text "<ul>" gains the class; a tag such as "<ul id='x'>" is left
                // as it is. A null Agreement throws here before anything is saved.
                model.Agreement = model.Agreement.Replace("<ul>", "<ul class='agree'>");
                db.AddToSubHardwares(model);
                db.SaveChanges();
            }
            else
            {
                // Posted values stay in ModelState, so the form rebuilt by the GET action shows
                // what the user typed, together with the errors.
                return CreatesubHardware();
            }
            TempData["message"] = "subHardware saved successfully";
            return RedirectToAction("subHardware");
        }

        //
        // GET: /Admin/EditSubHardware/5

        public ActionResult EditSubHardware(int id)
        {
            // First throws InvalidOperationException when no row has this id, so an unknown id
            // fails rather than showing an empty form.
            SubHardware model = (from e in db.SubHardwares where e.SubHardwareID == id select e).First();

            var Hardware = db.Hardwares.OrderBy(d => d.HardwareName);
            // The fourth argument marks the record's current parent as selected in the dropdown.
            ViewBag.HardwareID = new SelectList(Hardware, "HardwareID", "HardwareName", model.HardwareID);

            return View(model);
        }

        //
        // POST: /Admin/EditSubHardware/5

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult EditSubHardware(SubHardware model)
        {
            var curr = (from e in db.SubHardwares where e.SubHardwareID == model.SubHardwareID select e).First();

            if (ModelState.IsValid)
            {
                // Single returns the tracked entity for this key. ApplyCurrentValues then copies
                // the posted scalar values onto it by key, so SaveChanges updates only the columns
                // that changed. Agreement is stored exactly as posted; the class is not added the
                // way it is on create.
                db.SubHardwares.Attach(db.SubHardwares.Single(c => c.SubHardwareID == model.SubHardwareID));
                db.SubHardwares.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                // This reloads the stored record and its dropdown by id. ModelState still holds
                // the posted values, so the form shows those values again.
                return EditSubHardware(model.SubHardwareID);
            }
            TempData["message"] = "subHardware updated successfully";
            return RedirectToAction("subHardware");
        }

        //
        // POST: /Admin/DeleteSubHardware/5

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeletesubHardware(int id)
        {
            // The POST must carry a valid anti-forgery token. An id that no longer exists throws
            // at First before any delete happens.
            var curr = (from e in db.SubHardwares where e.SubHardwareID == id select e).First();
            db.SubHardwares.DeleteObject(curr);
            db.SaveChanges();
            TempData["message"] = "subHardware Deleted successfully";
            return RedirectToAction("subHardware");
        }

        // SubHardwareDetails

        public ActionResult SubHardwareDetails()
        {
            // This is the same full-table listing as for sub hardware, here for the detail
            // records.
            return View(db.SubHardwaresDetails.ToList());
        }


        //
        // Post: /SubHardwareDetails
        [HttpPost]
        public ActionResult SubHardwareDetails(string searchString)
        {
            // The search matches substrings of the detail name; results stay deferred until the
            // view enumerates them.
            var subHardwareDetails = from e in db.SubHardwaresDetails where e.SubHardwareDetailName.Contains(searchString) select e;
            return View(subHardwareDetails);
        }

        public ActionResult CreateSubHardwareDetails()
        {
            var SubHardware = db.SubHardwares.OrderBy(d => d.SubHardwareName);
            // The parent dropdown for a detail lists sub hardware sorted by name.
            ViewBag.SubHardwareID = new SelectList(SubHardware, "SubHardwareID", "SubHardwareName");
            return View();
        }

        //
        // POST: /CreateSubHardwareDetails/

        [HttpPost]
        public ActionResult CreateSubHardwareDetails(SubHardwaresDetail model)
        {
            // Create runs without ValidateInput(false), so detail fields keep the default request
            // validation for HTML content.
            if (ModelState.IsValid)
            {
                db.AddToSubHardwaresDetails(model);
                db.SaveChanges();
            }
            else
            {
                return CreateSubHardwareDetails();
            }
            TempData["message"] = "SubHardwareDetails saved successfully";
            return RedirectToAction("SubHardwareDetails");
        }

        public ActionResult EditSubHardwareDetails(int id)
        {
            SubHardwaresDetail model = (from e in db.SubHardwaresDetails where e.SubHardwareDetailID == id select e).First();

            var SubHardware = db.SubHardwares.OrderBy(d => d.SubHardwareName);
            // The detail's current SubHardwareID is preselected in the dropdown.
            ViewBag.SubHardwareID = new SelectList(SubHardware, "SubHardwareID", "SubHardwareName", model.SubHardwareID);


            return View(model);
        }

        //
        // POST: /EditSubHardwareDetails/5

        [HttpPost]
        public ActionResult EditSubHardwareDetails(SubHardwaresDetail model)
        {
            var curr = (from e in db.SubHardwaresDetails where e.SubHardwareDetailID == model.SubHardwareDetailID select e).First();

            if (ModelState.IsValid)
            {
                // This uses the same attach-and-copy update as for sub hardware, keyed by
                // SubHardwareDetailID.
                db.SubHardwaresDetails.Attach(db.SubHardwaresDetails.Single(c => c.SubHardwareDetailID == model.SubHardwareDetailID));
                db.SubHardwaresDetails.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                return EditSubHardwareDetails(model.SubHardwareDetailID);
            }
            TempData["message"] = "SubHardwareDetails updated successfully";
            return RedirectToAction("SubHardwareDetails");
        }

        //
        // POST: /Admin/DeleteSubHardwareDetails/5

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteSubHardwareDetails(int id)
        {
            // First throws for a missing id before DeleteObject marks the row for removal in
            // SaveChanges.
            var curr = (from e in db.SubHardwaresDetails where e.SubHardwareDetailID == id select e).First();
            db.SubHardwaresDetails.DeleteObject(curr);
            db.SaveChanges();
            TempData["message"] = "SubHardwareDetails Deleted successfully";
            return RedirectToAction("SubHardwareDetails");
        }

        // subextras

        public ActionResult subExtra()
        {
            return View(db.SubExtras.ToList());
        }


        //
        // Post: /subExtra
        [HttpPost]
        public ActionResult subExtra(string searchString)
        {
            // The search matches substrings of SubExtrasName.
            var subExtra = from e in db.SubExtras where e.SubExtrasName.Contains(searchString) select e;
            return View(subExtra);
        }

        public ActionResult CreatesubExtra()
        {
            var Extra = db.Extras.OrderBy(d => d.ExtrasName);
            // The ViewBag key matches the model's ExtrasID property so the posted choice binds to
            // it.
            ViewBag.ExtrasID = new SelectList(Extra, "ExtrasID", "ExtrasName");
            return View();
        }

        //
        // POST: /CreatesubExtra/

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult CreatesubExtra(SubExtra model)
        {
            if (ModelState.IsValid)
            {
                // As with sub hardware, every exact "<ul>" in the raw Agreement HTML gets the
                // class, and a null Agreement throws.
                model.Agreement = model.Agreement.Replace("<ul>", "<ul class='agree'>");
                db.AddToSubExtras(model);
                db.SaveChanges();
            }
            else
            {
                return CreatesubExtra();
            }
            TempData["message"] = "subExtra saved successfully";
            return RedirectToAction("subExtra");
        }

        public ActionResult EditSubExtras(int id)
        {
            // First throws for an unknown id.
            SubExtra model = (from e in db.SubExtras where e.SubExtrasID == id select e).First();

            var Extra = db.Extras.OrderBy(d => d.ExtrasName);
            // The extra's current ExtrasID is preselected.
            ViewBag.ExtrasID = new SelectList(Extra, "ExtrasID", "ExtrasName", model.ExtrasID);


            return View(model);
        }

        //
        // POST: /EditSubExtras/5

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult EditSubExtras(SubExtra model)
        {
            var curr = (from e in db.SubExtras where e.SubExtrasID == model.SubExtrasID select e).First();

            if (ModelState.IsValid)
            {
                // The posted values replace the tracked entity's values by key; Agreement is saved
                // without the tag rewrite.
                db.SubExtras.Attach(db.SubExtras.Single(c => c.SubExtrasID == model.SubExtrasID));
                db.SubExtras.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                return EditSubExtras(model.SubExtrasID);
            }
            TempData["message"] = "subExtra updated successfully";
            return RedirectToAction("subExtra");
        }

        //
        // POST: /Admin/DeletesubExtra/5

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeletesubExtra(int id)
        {
            // This needs an anti-forgery token, and First throws if the row is gone.
            var curr = (from e in db.SubExtras where e.SubExtrasID == id select e).First();
            db.SubExtras.DeleteObject(curr);
            db.SaveChanges();
            TempData["message"] = "subExtra Deleted successfully";
            return RedirectToAction("subExtra");
        }

        // ExtraPlanQuota

        public ActionResult ExtraPlanQuota()
        {
            // All quota rows are loaded without ordering or filtering; this set has no search
            // action.
            return View(db.ExtraPlanQuotas.ToList());
        }

        public ActionResult CreateExtraPlanQuota()
        {
            var SubExtra = db.SubExtras.OrderBy(d => d.SubExtrasName);
            // The parent dropdown for a quota lists sub extras sorted by name.
            ViewBag.SubExtrasID = new SelectList(SubExtra, "SubExtrasID", "SubExtrasName");
            return View();
        }

        //
        // POST: /CreateExtraPlanQuota/

        [HttpPost]
        public ActionResult CreateExtraPlanQuota(ExtraPlanQuota model)
        {
            // With invalid state, control returns through the GET action so the sub extra dropdown
            // is rebuilt.
            if (ModelState.IsValid)
            {
                db.AddToExtraPlanQuotas(model);
                db.SaveChanges();
            }
            else
            {
                return CreateExtraPlanQuota();
            }
            TempData["message"] = "ExtraPlanQuota saved successfully";
            return RedirectToAction("ExtraPlanQuota");
        }

        public ActionResult EditExtraPlanQuota(int id)
        {
            // First throws when the quota id does not exist.
            ExtraPlanQuota model = (from e in db.ExtraPlanQuotas where e.ExtraPlanQuotaID == id select e).First();

            var SubExtra = db.SubExtras.OrderBy(d => d.SubExtrasName);
            ViewBag.SubExtrasID = new SelectList(SubExtra, "SubExtrasID", "SubExtrasName", model.SubExtrasID);


            return View(model);
        }

        //
        // POST: /EditExtraPlanQuota/5

        [HttpPost]
        public ActionResult EditExtraPlanQuota(ExtraPlanQuota model)
        {
            var curr = (from e in db.ExtraPlanQuotas where e.ExtraPlanQuotaID == model.ExtraPlanQuotaID select e).First();

            if (ModelState.IsValid)
            {
                // This is the same attach-and-copy update, keyed by ExtraPlanQuotaID.
                db.ExtraPlanQuotas.Attach(db.ExtraPlanQuotas.Single(c => c.ExtraPlanQuotaID == model.ExtraPlanQuotaID));
                db.ExtraPlanQuotas.ApplyCurrentValues(model);
                db.SaveChanges();
            }
            else
            {
                return EditExtraPlanQuota(model.ExtraPlanQuotaID);
            }
            TempData["message"] = "ExtraPlanQuota updated successfully";
            return RedirectToAction("ExtraPlanQuota");
        }

        //
        // POST: /Admin/DeleteExtraPlanQuota/5

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteExtraPlanQuota(int id)
        {
            // The anti-forgery token is required, and First throws for a missing row.
            var curr = (from e in db.ExtraPlanQuotas where e.ExtraPlanQuotaID == id select e).First();
            db.ExtraPlanQuotas.DeleteObject(curr);
            db.SaveChanges();
            TempData["message"] = "ExtraPlanQuota Deleted successfully";
            return RedirectToAction("ExtraPlanQuota");
        }

        public ActionResult PlanQuota()
        {
            // The sort is PlanNamesID first, then PlanNamesDetailID within it. Rows keyed (2,1),
            // (1,3) and (1,2) come out as (1,2), (1,3), (2,1). ToList runs the query before the
            // view renders.
            var PlanQuota = db.PlanQuotas.OrderBy(d => d.PlanNamesID).ThenBy(d => d.PlanNamesDetailID).ToList();
            return View(PlanQuota);
        }

    }
}
