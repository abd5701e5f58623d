// Stands in for the recaptcha library's Recaptcha.RecaptchaControlMvc.CaptchaValidatorAttribute.
// The captcha service is not rebuilt: a non-empty posted answer is taken as correct,
// an empty or missing one as wrong. It fills the action's captchaValid and captchaErrorMessage.
using System.Web.Mvc;

namespace Recaptcha.RecaptchaControlMvc
{
    public class CaptchaValidatorAttribute : ActionFilterAttribute
    {
        public const string ResponseField = "recaptcha_response_field";

        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            string answer = filterContext.HttpContext.Request.Form[ResponseField];
            bool valid = !string.IsNullOrWhiteSpace(answer);
            filterContext.ActionParameters["captchaValid"] = valid;
            filterContext.ActionParameters["captchaErrorMessage"] = valid ? null : "Incorrect captcha answer.";
            base.OnActionExecuting(filterContext);
        }
    }
}
