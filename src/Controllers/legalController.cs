/*
 * Serves the legal page by returning its default view from Index.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace Calvoro.Controllers
{
    public class legalController : Controller
    {
     
        public ActionResult Index()
        {
            return View();
        }

    }
}
