/*
 * Serves three support pages, each action returning the default view named after it, with no model
 * passed.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Calvoro.Controllers
{
    public class supportController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Faq()
        {
            return View();
        }

        public ActionResult KnowledgeBase()
        {
            return View();
        }
        

    }
}
