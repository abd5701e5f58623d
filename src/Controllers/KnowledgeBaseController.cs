/*
 * Serves static knowledge-base pages: each action takes no input and renders the view named after
 * itself.
 */
using System.Web.Mvc;
using Calvoro.Models;

namespace Calvoro.Controllers
{
    /// <summary>
    /// Reached through the Default route as /KnowledgeBase/{action}; action lookup ignores case, so
    /// /KnowledgeBase/Outlook2010 reaches outlook2010.
    /// </summary>
    public class KnowledgeBaseController : Controller
    {
        public ActionResult RemoveMalwareFromYourComputer()
        {
            return View();
        }

        public ActionResult PreRequisities()
        {
            return View();
        }

        public ActionResult outlook2010()
        {
            return View();
        }

        public ActionResult outlook2007()
        {
            return View();
        }

        public ActionResult WindowsMail()
        {
            return View();
        }
        
        public ActionResult WindowsLiveMail()
        {
            return View();
        }

        public ActionResult ThunderBird()
        {
            return View();
        }
    }
}
