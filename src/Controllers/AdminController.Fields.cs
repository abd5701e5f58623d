/*
 * Holds the admin controller's shared state: a mailer and a database context for each controller
 * instance, and static settings that are read from the application configuration when the class is
 * first used.
 */
using System.Configuration;
using System.Web.Mvc;
using Mail.Mailers;

namespace Calvoro.Controllers
{
    public partial class AdminController : Controller
    {
        private IUserMailer _userMailer = new UserMailer();
        public IUserMailer UserMailer
        {
            get { return _userMailer; }
        }
        /// <summary>
        /// ASP.NET MVC creates a controller for each request, so this context lives for one request
        /// and tracks only the entities loaded in it.
        /// </summary>
        private CalvoroEntities db = new CalvoroEntities();

        /// <summary>
        /// Static initializers run once for the type. AppSettings returns null for a missing key,
        /// so ToString throws, which surfaces as a TypeInitializationException and leaves the
        /// controller type unusable for every later request.
        /// </summary>
        public static string path = ConfigurationManager.AppSettings["WhmcsPath"].ToString();
        public static string Mainusername = ConfigurationManager.AppSettings["WhmcsUsername"].ToString();
        public static string Mainpassword = ConfigurationManager.AppSettings["WhmcsPassword"].ToString();

        // Markers in billing group and product names that tell extras, hardware and bundles apart.
        public static string checkExtraHere = ConfigurationManager.AppSettings["checkExtraHere"].ToString();
        public static string checkExtraHereT = ConfigurationManager.AppSettings["checkExtraHereT"].ToString();
        public static string checkBundle = ConfigurationManager.AppSettings["checkBundle"].ToString();
        public static string checkWifi = ConfigurationManager.AppSettings["checkWifi"].ToString();
        public static string checkFilter = ConfigurationManager.AppSettings["checkFilter"].ToString();
        public static string defautAggText = ConfigurationManager.AppSettings["defautAggText"].ToString();
    }
}
