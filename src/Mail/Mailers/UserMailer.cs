/*
 * Builds MvcMailer email messages for account, order and qualification events. Each method puts
 * its inputs into ViewBag keys read by a named view, then calls Populate with the subject, the
 * view name and one recipient. The message is rendered inside the "_Layout" master set in the
 * constructor.
 */
using System.Net.Mail;
using System.Web;
using System.Web.Mvc;
using Mvc.Mailer;
using Calvoro.Models;

namespace Mail.Mailers
{ 
    public class UserMailer : MailerBase, IUserMailer 
    {
        public UserMailer()
        {
            // Every message from this mailer renders inside this master layout.
            MasterName="_Layout";
        }
        
        public virtual MvcMailMessage ForgotPassword(string toemail, string subject, string message) 
        {
            // Set before Populate so the ForgotPassword view can read it while the body renders.
            ViewBag.Data = message;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "ForgotPassword";
                // To.Add parses the string as a mail address, so a malformed address throws
                // FormatException and an empty one throws ArgumentException.
                x.To.Add(toemail);
            });
        }

        /// <summary>
        /// passModel must not be null, because its listSignUpDetail is read directly. The order and
        /// agreement models are handed to the view as they are.
        /// </summary>
        public virtual MvcMailMessage Registration(string toemail, string subject, string message, Calvoro.Models.signUpModel passModel, Calvoro.Models.SummaryModel passModelOrder, Calvoro.Models.AgreementModel passmodelAgree)
        {            
            ViewBag.Data = message;
            ViewBag.AllData = passModel.listSignUpDetail;
            ViewBag.AllOrderData = passModelOrder;
            ViewBag.AllAgreement = passmodelAgree;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "Registration";                
                x.To.Add(toemail);
            });
        }

        /// <summary>
        /// The message argument is not used here; the view gets only the password and the
        /// recipient's email.
        /// </summary>
        public virtual MvcMailMessage SignUpQuickMail(string toemail, string subject, string message, string getUserPassword)
        {
            ViewBag.PasswordData = getUserPassword;
            ViewBag.EmailData = toemail;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "SignUpQuickMail";
                x.To.Add(toemail);
            });
        }

        public virtual MvcMailMessage PaymentConfirmation(string toemail, string subject, string message)
        {
            
            ViewBag.Data = message;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "PaymentConfirmation";
                x.To.Add(toemail);
            });
        }
        
        public virtual MvcMailMessage ConnectionConfirmation(string toemail, string subject, string message)
        {
            ViewBag.Data = message;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "ConnectionConfirmation";
                x.To.Add(toemail);
            });
        }
        /// <summary>
        /// Sets no ViewBag values, so the body comes only from the view and the layout.
        /// </summary>
        public virtual MvcMailMessage NakedNotifyToUser(
            string toemail,
            string subject
        )
        {
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "NakedQualificationNotifyUser";
                x.To.Add(toemail);
            });
        }

        /// <summary>
        /// toemail is the recipient, while getUserEmail only appears in the body. This is how the
        /// vendor gets the user's contact details.
        /// </summary>
        public virtual MvcMailMessage NakedNotifyToVendor
        (
            string toemail,
            string subject,
            string getUserEmail,
            string fullName,
            string getServicePhoneNumber
        )
        {            
            ViewBag.userEmail = getUserEmail;
            ViewBag.userFullName = fullName;            
            ViewBag.userServicePhoneNumber = getServicePhoneNumber;            
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "NakedQualificationNotifyVendor";
                x.To.Add(toemail);
            });
        }

        /// <summary>
        /// Uses the same three ViewBag keys as NakedNotifyToVendor but renders a different view.
        /// </summary>
        public virtual MvcMailMessage QualificationFail
        (
            string toemail,
            string subject,
            string getUserEmail,
            string fullName,
            string getServicePhoneNumber
        )
        {
            ViewBag.userEmail = getUserEmail;
            ViewBag.userFullName = fullName;
            ViewBag.userServicePhoneNumber = getServicePhoneNumber;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "QualificationFail";
                x.To.Add(toemail);
            });
        }

        /// <summary>
        /// Fills the same ViewBag keys as Registration, so the PlanChange view can read the same
        /// models. As there, a null passModel throws before any mail is built.
        /// </summary>
        public virtual MvcMailMessage PlanChange(string toemail, string subject, string message, Calvoro.Models.signUpModel passModel, Calvoro.Models.SummaryModel passModelOrder, Calvoro.Models.AgreementModel passmodelAgree)
        {
            ViewBag.Data = message;
            ViewBag.AllData = passModel.listSignUpDetail;
            ViewBag.AllOrderData = passModelOrder;
            ViewBag.AllAgreement = passmodelAgree;
            return Populate(x =>
            {
                x.Subject = subject;
                x.ViewName = "PlanChange";
                x.To.Add(toemail);
            });
        }
        
    }
}
