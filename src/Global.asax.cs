/*
 * Configures the MVC application at startup: Application_Start registers areas, the global error
 * filter, URL routes and bundles, in that order. Routes map /{controller}/{action}/{id} to
 * controller actions, so /KnowledgeBase/ThunderBird reaches KnowledgeBaseController.ThunderBird
 * and / reaches Home/Index. Script and style bundles are served optimized.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Optimization;
using System.Web.Routing;

namespace Calvoro
{
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            // HandleErrorAttribute renders the Error view for unhandled action exceptions, but
            // only when custom errors are enabled in configuration.
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Ignore rules must come before MapRoute because routes match in registration order;
            // these keep .asmx service and .axd handler URLs out of MVC, with or without a leading
            // directory.
            routes.IgnoreRoute("{directory}/{resource}.asmx/{*pathInfo}");
            routes.IgnoreRoute("{resource}.asmx/{*pathInfo}");
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");
            // id is optional, so /KnowledgeBase/outlook2007 matches with no id segment.
            routes.MapRoute(
                "Default", // Route name
                "{controller}/{action}/{id}", // URL with parameters
                new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        /// <summary>
        /// Reads the last server error but does not clear it, so ASP.NET's standard error handling
        /// still runs afterwards.
        /// </summary>
        protected void Application_Error()
        {
            // Get the exception object.
            Exception exc = Server.GetLastError();
        }
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
            RegisterBundles(BundleTable.Bundles);

            // Forces bundling and minification even under debug compilation, so views get one
            // bundle URL instead of the individual files.
            BundleTable.EnableOptimizations = true;
        }

        public void RegisterBundles(BundleCollection bundles)
        {
            bundles.Add(new StyleBundle("~/Content/bundledcss")
                        .Include("~/Content/style.css"));

            bundles.Add(new StyleBundle("~/Content/bundledconfigcss")
                        .Include("~/Content/jqueryaccordian.css"));


            // BundledScripts and BundledScriptsSignup each include jQuery; the Home, SignupHome
            // and SignupConfiguration bundles do not, so a page must load jQuery through another
            // bundle before them.
            bundles.Add(new ScriptBundle("~/Scripts/BundledScripts")
                        .Include("~/Scripts/jquery-1.5.1.min.js",
                        "~/Scripts/mmswap.js",
                        "~/Scripts/jquery.cookie.js",
                        "~/Scripts/client/bottomchk.js",
                        "~/Scripts/client/headerchk.js"));

            bundles.Add(new ScriptBundle("~/Scripts/BundledScriptsHome")
                         .Include("~/Scripts/jquery.validate.min.js",
                                  "~/Scripts/jquery.validate.unobtrusive.min.js",
                                  "~/Scripts/jquery-ui-1.8.11.min.js",
                                  "~/Scripts/client/home.js"));

            bundles.Add(new ScriptBundle("~/Scripts/BundledScriptsSignup")
                         .Include("~/Scripts/jquery-1.5.1.min.js",
                                 "~/Scripts/mmswap.js",
                                 "~/Scripts/jquery.validate.min.js",
                                 "~/Scripts/jquery.cookie.js",
                                 "~/Scripts/jquery.validate.unobtrusive.min.js",
                                 "~/Scripts/jquery-ui-1.8.11.min.js",
                                 "~/Scripts/client/headerchk.js",
                                 "~/Scripts/client/bottomchk.js"
                         ));

            bundles.Add(new ScriptBundle("~/Scripts/BundledScriptsSignupHome")
                      .Include("~/Scripts/jquery.unobtrusive-ajax.min.js",
                               "~/Scripts/client/signUp.js",
                               "~/Scripts/client/signUpDetail.js"
                      ));

            bundles.Add(new ScriptBundle("~/Scripts/BundledScriptsSignupConfiguration")
                        .Include("~/Scripts/client/signUp.js",
                                 "~/Scripts/client/configuration.js",
                                 "~/Scripts/client/configurationDetail.js"
                        ));



        }



    }
}
