/*
 * Handles the first sign-up step. The GET shows an empty form. The POST checks the user name and
 * e-mail, then creates the user with a generated password. It keeps that password in Session, puts
 * the new ID in the ckUserID cookie, mails the password and moves on to Availability. signupLists
 * fills the title, ADSL provider and user type lists both for the first display and for a
 * redisplay after errors.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Calvoro.Models;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        /*Sign Up*/
        public ActionResult Signup(long? id)
        {
            return View("Signup", signupLists(new signUpModel()));
        }

        [HttpPost]
        public ActionResult Signup(signUpModel modelsignup)
        {
            // Errors bound for these three keys are cleared, so they cannot make the model invalid
            // at this step.
            ModelState.Remove("Password");
            ModelState.Remove("PlanNamesID");
            ModelState.Remove("SelectedTitleItem");
            // A new user is not the one in ckUserID, whose own user name and e-mail the checks let pass; an empty value is not taken.
            Request.Cookies.Remove("ckUserID");
            // A string in the validator's Data is taken as an error message. An empty input maps
            // to true, which is not a string, so empty fields are left to the model's own
            // validation attributes.
            object userNameTaken = string.IsNullOrEmpty(modelsignup.UserName) ? true : ValidateUserName(modelsignup.UserName).Data;
            if (userNameTaken is string)
            {
                ModelState.AddModelError("UserName", userNameTaken.ToString());
            }
            object emailTaken = string.IsNullOrEmpty(modelsignup.Email) ? true : ValidateContactEmailAddress(modelsignup.Email).Data;
            if (emailTaken is string)
            {
                ModelState.AddModelError("Email", emailTaken.ToString());
            }
            if (!ModelState.IsValid)
            {
                return View("Signup", signupLists(modelsignup));
            }

            string password = GenerateRandomPassword();
            User user = new User { Title = modelsignup.Title, FirstName = modelsignup.FirstName, LastName = modelsignup.LastName, MobileNumber = modelsignup.MobileNumber, Email = modelsignup.Email, UserTypeID = modelsignup.UserTypeID, ServiceAddress = modelsignup.ServiceAddress, ServicePhoneNumber = modelsignup.ServicePhoneNumber, UserName = modelsignup.UserName, ADSLprovider = modelsignup.ADSLprovider, Password = password, RegisterDateTime = DateTime.Now, IPAddress = Request.UserHostAddress };
            db.AddToUsers(user);
            db.SaveChanges();

            // The generated password is kept in plain form in Session, and the new ID goes into
            // the ckUserID cookie for the following steps.
            Session["userPassword"] = password;
            Response.Cookies.Add(new HttpCookie("ckUserID", user.ID.ToString()));
            // The user is already saved at this point, so a failed mail is swallowed and the
            // redirect still happens.
            try
            {
                UserMailer.SignUpQuickMail(user.Email, "Calvoro Sign Up", "", password).Send();
            }
            catch { }

            return RedirectToAction("Availability", new { id = user.ID });
        }

        /// <summary>
        /// The AdslProviders rows are pulled into memory with AsEnumerable because listAdslItem is
        /// a C# method that LINQ to Entities cannot translate.
        /// </summary>
        private signUpModel signupLists(signUpModel model)
        {
            model.SelectedTitle = getTitles();
            model.SelectedADSL = db.AdslProviders.AsEnumerable().Select(listAdslItem);
            model.listUserTypes = db.UserTypes.Select(pro => new userTypesModel { UserTypeID = pro.UserTypeID, TypeName = pro.TypeName }).ToList();
            return model;
        }
    }
}
