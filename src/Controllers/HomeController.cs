/*
 * Serves the start page by rendering the Index view with no model.
 */
using System.Web.Mvc;

namespace Calvoro.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }
    }
}
