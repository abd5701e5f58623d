/*
 * Checks whether a user name or email is already used by another account, handles
 * forgotten-password requests and signs users in. The two validators skip the account whose ID is
 * in the "ckUserID" cookie, so a signed-in user's own name or email is not reported as taken. A
 * successful sign-in stores the submitted password in the session and redirects to ValidUser with
 * the matched user ID. ValidUser then builds the status page from that user's row and an order
 * row.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;
using Recaptcha.RecaptchaControlMvc;
using Mail.Mailers;
using System.Data.Objects;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        public JsonResult ValidateUserName(string UserName)
        {
            long checkUserName;
            
            // The fallback object has the same property names and types as the one on the next
            // branch, so C# treats both as one anonymous type and the reassignment compiles; with
            // no cookie, only a row with ID 0 is excluded.
            var userNameCheck = new { UserName = UserName, UserID = 0 };
            if (Request.Cookies["ckUserID"] != null)
            {
                // Convert.ToInt32 throws a FormatException if the cookie value is not an integer.
                userNameCheck = new { UserName = UserName, UserID = Convert.ToInt32(Request.Cookies["ckUserID"].Value) };
            }

            // SingleOrDefault yields 0 when no other user has this name and throws if two or more
            // do.
            checkUserName = (from e in db.Users where e.UserName == userNameCheck.UserName && e.ID != userNameCheck.UserID select e.ID).SingleOrDefault();

            // JSON true means the name is free; any other value is returned as the error message.
            if (checkUserName == 0)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json("UserName already taken!", JsonRequestBehavior.AllowGet);
            }
            


        }


        public JsonResult ValidateContactEmailAddress(string Email)
        {
            long checkEmail;

            var emailCheck = new { Email = Email, UserID = 0 };
            if (Request.Cookies["ckUserID"] != null)
            {
                emailCheck = new { Email = Email, UserID = Convert.ToInt32(Request.Cookies["ckUserID"].Value) };
            }

            // Same rule as the user name check: 0 means no other account uses this email.
            checkEmail = (from e in db.Users where e.Email == emailCheck.Email && e.ID != emailCheck.UserID select e.ID).SingleOrDefault();

            if (checkEmail == 0)
            {
                return Json(true, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json("Email already taken!", JsonRequestBehavior.AllowGet);
            }
        }


        /*Forget Password*/
        public ActionResult ForgetPassword()
        {
            var model = new ForgetPasswordModel();
            return View("ForgetPassword", model);
        }

        /// <summary>
        /// Returns a status code as plain text: "1" when a mail was attempted, "2" for a failed
        /// captcha, "4" for an invalid model and "3" when no user has the email.
        /// </summary>
        [HttpPost]
        [CaptchaValidator]
        public string ForgetPasswordMail(ForgetPasswordModel model, bool captchaValid, string captchaErrorMessage)
        {
            var checkEmail = (from p in db.Users where p.Email == model.Email select p.ID).FirstOrDefault();

            string val;

            val = "1";

            // The email lookup comes first, so an unknown email gives "3" even when the captcha or
            // model is also invalid.
            if (checkEmail != 0)
            {

                if (ModelState.IsValid)
                {
                    if (captchaValid)
                    {
                        var password = (from p in db.Users where p.ID == checkEmail select p.Password).FirstOrDefault();
                        val = "1";

                        try
                        {
                            // Any exception from building or sending the mail is caught, so the
                            // result stays "1".
                            UserMailer.ForgotPassword(model.Email, "Forgot Password", password).Send();
                        }
                        catch { }

                    }
                    else
                    {
                        ModelState.AddModelError("", captchaErrorMessage);
                        val = "2";
                    }
                }
                else
                {
                    val = "4";
                }
            }
            else
            {
                val = "3";
            }

            return val;
        }

        /*Sign In*/
        public ActionResult SignIn()
        {
            var model = new signInModel();
            return View("SignIn", model);
        }

        public ActionResult CheckUser(signInModel model)
        {
            long checkUser;

            // FirstOrDefault gives 0 when no row matches both email and password.
            checkUser = (from p in db.Users where p.Email == model.Email && p.Password == model.Password select p.ID).FirstOrDefault();

            if (checkUser != 0)
            {
                Session["userPassword"] = model.Password;
                return RedirectToAction("ValidUser", new { id = checkUser });
            }
            else
            {
                ModelState.AddModelError("", "Invalid Email and Password");
                return View("SignIn");
            }

        }


        public ActionResult ValidUser(long id)
        {
            // Any result from checkUserValid other than 1 shows the AccessDenied view.
            if (checkUserValid(id) != 1)
            {
                return View("AccessDenied");
            }

            var userStatus = (from p in db.Users where p.ID == id select new OrdersModel
            {
                FirstName = p.FirstName,
                LastName = p.LastName

            }).FirstOrDefault();

            userStatus.OrderStatusCompleteRegistered = (from p in db.Users where p.ID == id select p.CompleteRegistered).FirstOrDefault();
            // If the user has several orders, only the status of the first row returned is used;
            // with none, the default value is used.
            userStatus.OrderStatus = (from p in db.Orders where p.UserID == id select p.OrderStatus).FirstOrDefault();
            userStatus.ID = (from p in db.Users where p.ID == id select p.ID).FirstOrDefault();

            return View("UserStatus", userStatus);
        }


    }
}
