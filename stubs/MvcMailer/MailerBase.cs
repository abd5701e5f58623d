// Stands in for MvcMailer's Mvc.Mailer.MailerBase: the members UserMailer calls
// (MasterName, ViewBag, Populate). The body is the view Views/<mailer>/<ViewName>.cshtml
// rendered inside the master MasterName through MVC's view engines.
using System;
using System.Dynamic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace Mvc.Mailer
{
    public class MailerBase
    {
        private readonly ViewDataDictionary viewData = new ViewDataDictionary();
        private readonly ViewBagObject viewBag;

        public MailerBase()
        {
            viewBag = new ViewBagObject(viewData);
        }

        public string MasterName { get; set; }

        public dynamic ViewBag { get { return viewBag; } }

        public ViewDataDictionary ViewData { get { return viewData; } }

        public virtual MvcMailMessage Populate(Action<MvcMailMessage> action)
        {
            var message = new MvcMailMessage();
            action(message);
            // Only this one view is rendered, and it is sent as HTML; MvcMailer also looks for a
            // text view of the same name and, if it finds one, sends both as alternate views.
            message.Body = RenderView(message.ViewName);
            message.IsBodyHtml = true;
            return message;
        }

        // "UserMailer" for the class UserMailer: the folder of its views under Views/.
        protected virtual string ControllerName
        {
            get { return GetType().Name; }
        }

        private string RenderView(string viewName)
        {
            if (HttpContext.Current == null)
                throw new InvalidOperationException("A mail view can only be rendered during a web request.");
            var routeData = new RouteData();
            routeData.Values["controller"] = ControllerName;
            var controller = new MailController();
            controller.ViewData = viewData;
            var controllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), routeData, controller);
            controller.ControllerContext = controllerContext;

            var result = ViewEngines.Engines.FindView(controllerContext, viewName, MasterName);
            if (result.View == null)
                throw new InvalidOperationException("The mail view '" + viewName + "' was not found. Searched: "
                    + string.Join(", ", result.SearchedLocations));
            try
            {
                using (var writer = new StringWriter())
                {
                    var viewContext = new ViewContext(controllerContext, result.View, viewData, new TempDataDictionary(), writer);
                    result.View.Render(viewContext, writer);
                    return writer.ToString();
                }
            }
            finally
            {
                result.ViewEngine.ReleaseView(controllerContext, result.View);
            }
        }

        private class MailController : Controller
        {
        }

        // The dynamic ViewBag: member names are keys of the ViewData.
        private class ViewBagObject : DynamicObject
        {
            private readonly ViewDataDictionary data;

            public ViewBagObject(ViewDataDictionary data)
            {
                this.data = data;
            }

            public override bool TryGetMember(GetMemberBinder binder, out object result)
            {
                result = data[binder.Name];
                return true;
            }

            public override bool TrySetMember(SetMemberBinder binder, object value)
            {
                data[binder.Name] = value;
                return true;
            }
        }
    }
}
