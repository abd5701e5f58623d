// Stands in for MvcMailer's Mvc.Mailer.MvcMailMessage: a MailMessage with ViewName and Send().
// Send() uses SmtpClient with Web.config's system.net/mailSettings/smtp; a relative
// pickup folder is taken from the site's root and created if missing.
using System.Configuration;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.Web.Configuration;
using System.Web.Hosting;

namespace Mvc.Mailer
{
    public class MvcMailMessage : MailMessage
    {
        public string ViewName { get; set; }

        public virtual void Send()
        {
            var settings = (HostingEnvironment.IsHosted
                ? WebConfigurationManager.GetSection("system.net/mailSettings/smtp")
                : ConfigurationManager.GetSection("system.net/mailSettings/smtp")) as SmtpSection;
            using (var client = new SmtpClient())
            {
                if (settings != null)
                {
                    if (From == null && !string.IsNullOrEmpty(settings.From))
                        From = new MailAddress(settings.From);
                    if (settings.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                    {
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = PickupFolder(settings.SpecifiedPickupDirectory.PickupDirectoryLocation);
                    }
                }
                client.Send(this);
            }
        }

        private static string PickupFolder(string location)
        {
            if (string.IsNullOrEmpty(location))
                return location;
            string folder = location;
            // SmtpClient accepts only an absolute pickup folder and does not create it; here a
            // relative folder is resolved and then created.
            if (!Path.IsPathRooted(location))
            {
                string relative = location.Replace('\\', '/').TrimStart('~', '/');
                folder = HostingEnvironment.IsHosted
                    ? HostingEnvironment.MapPath("~/" + relative)
                    : Path.GetFullPath(relative);
            }
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
