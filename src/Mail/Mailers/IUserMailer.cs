/*
 * Declares the mails the site sends. Each method builds an MvcMailMessage, and the caller then
 * sends it, as signUpController does with Send(). Registration and PlanChange take the same
 * sign-up, summary and agreement models, so the order details can go into either mail. The notify
 * and QualificationFail methods instead take the customer's e-mail, full name and service phone as
 * separate strings.
 */
using Mvc.Mailer;

namespace Mail.Mailers
{
    public interface IUserMailer
    {
        MvcMailMessage ForgotPassword(string toemail, string subject, string message);
        MvcMailMessage Registration(string toemail, string subject, string message, Calvoro.Models.signUpModel passModel, Calvoro.Models.SummaryModel passModelOrder, Calvoro.Models.AgreementModel passmodelAgree);
        MvcMailMessage SignUpQuickMail(string toemail, string subject, string message, string getUserPassword);
        MvcMailMessage PaymentConfirmation(string toemail, string subject, string message);
        MvcMailMessage ConnectionConfirmation(string toemail, string subject, string message);
        MvcMailMessage NakedNotifyToUser(string toemail, string subject);
        MvcMailMessage NakedNotifyToVendor(string toemail, string subject, string getUserEmail, string fullName, string getServicePhoneNumber);
        MvcMailMessage QualificationFail(string toemail, string subject, string getUserEmail, string fullName, string getServicePhoneNumber);
        MvcMailMessage PlanChange(string toemail, string subject, string message, Calvoro.Models.signUpModel passModel, Calvoro.Models.SummaryModel passModelOrder, Calvoro.Models.AgreementModel passmodelAgree);
    }
}
