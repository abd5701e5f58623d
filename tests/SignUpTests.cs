/*
 * Drives sign-up, sign-in, password reminder, field-check and notice actions over HTTP and checks
 * their effects in the users table and the mail pickup folder. The ckUserID cookie ties a browser
 * to a user: sign-up sets it, the field checks read it, and SessionOpen probes the Availability
 * page for a redirect back to the sign-up form. Users are seeded with NewUser or made through the
 * form, and random tags keep user names and emails unique.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Calvoro.Tests
{
    public class SignUpTests
    {
        /// <summary>
        /// The leading letter matters because the tag serves as a user name, and the username check
        /// refuses names that start with a digit.
        /// </summary>
        static string Tag() => "t" + Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// The tag is both last name and user name; the password is stored exactly as given, which
        /// the mail and sign-in checks rely on.
        /// </summary>
        static long NewUser(string tag, string password) =>
            (long)Site.Sql("INSERT INTO \"Users\" (\"Title\", \"FirstName\", \"LastName\", \"Email\", \"UserTypeID\", \"ServiceAddress\", \"ServicePhoneNumber\", \"UserName\", \"Password\") " +
                "VALUES ('mr', 'Sam', @p0, @p1, 1, '1 Test St', '0299998888', @p0, @p2) RETURNING \"ID\"", tag, tag + "@example.test", password);

        /// <summary>
        /// Blocks until the whole response body is read.
        /// </summary>
        static string Text(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        /// <summary>
        /// Puts a user ID in ckUserID without signing in, as the field checks read it.
        /// </summary>
        static void Cookie(Site site, long id) => site.Cookies.Add(new Uri(Site.Url), new Cookie("ckUserID", id.ToString()));

        // The site sends a user whose session holds no (or another) password to the sign-up form.
        static bool SessionOpen(Site site, long id) =>
            site.Get("/signUp/Availability/" + id).Headers.Location?.OriginalString != "/signUp/Signup/" + id;

        [Fact]
        public void SignUpCreatesTheUserMailsThePasswordAndGoesToAvailability()
        {
            string tag = Tag(), email = tag + "@example.test";
            // A new provider row named by the tag must show up as an option on the form.
            var adsl = Site.Sql("INSERT INTO \"AdslProviders\" (\"ADSLName\") VALUES (@p0) RETURNING \"ADSLProviderID\"", tag);
            var site = new Site();
            var form = site.GetText("/signUp/Signup");
            Assert.Contains("<option value=\"" + adsl + "\">" + tag + "</option>", form);
            Assert.Contains("<option value=\"2\">Business</option>", form);

            // First name is one letter and last name, phone and provider are missing, so the form
            // comes back with 200 OK and messages.
            var invalid = site.Post("/signUp/Signup", ("Title", "mr"), ("FirstName", "A"), ("Email", email), ("UserTypeID", "1"));
            Assert.Equal(HttpStatusCode.OK, invalid.StatusCode);
            var page = Text(invalid);
            Assert.Contains("Min. 2 characters allowed", page);
            Assert.Contains("Please enter Service Phone Number", page);
            Assert.Contains("Please select ADSL provider", page);
            // count(*) comes back as a long, and no user row was written.
            Assert.Equal(0L, Site.Sql("SELECT count(*) FROM \"Users\" WHERE \"Email\" = @p0", email));

            var done = site.Post("/signUp/Signup", ("Title", "mrs"), ("FirstName", "Sue"), ("LastName", tag), ("Email", email), ("MobileNumber", "0411111111"),
                ("ServicePhoneNumber", "0299998888"), ("ServiceAddress", "2 Test St"), ("UserName", tag), ("ADSLprovider", adsl.ToString()), ("UserTypeID", "2"));
            // A valid post answers 302 Found to the new user's Availability page.
            Assert.Equal(HttpStatusCode.Found, done.StatusCode);
            long id = (long)Site.Sql("SELECT \"ID\" FROM \"Users\" WHERE \"Email\" = @p0", email);
            Assert.Equal("/signUp/Availability/" + id, done.Headers.Location.OriginalString);
            // concat_ws joins the stored title, first name, type, provider and the request's
            // loopback IP with '|'.
            Assert.Equal("mrs|Sue|2|" + adsl + "|127.0.0.1", Site.Sql("SELECT concat_ws('|', \"Title\", \"FirstName\", \"UserTypeID\", \"ADSLprovider\", \"IPAddress\") FROM \"Users\" WHERE \"ID\" = @p0", id));
            Assert.NotNull(Site.Sql("SELECT \"RegisterDateTime\" FROM \"Users\" WHERE \"ID\" = @p0", id));
            // Sign-up leaves the new ID in the browser's ckUserID cookie.
            Assert.Equal(id.ToString(), site.Cookies.GetCookies(new Uri(Site.Url))["ckUserID"].Value);

            // The generated password is mailed once and read back as the word characters after
            // "Password: ".
            var mail = Assert.Single(Site.MailsTo(email));
            var password = Regex.Match(mail, "Password: (\\w+)").Groups[1].Value;
            // It is 8 characters long and stored in plain text, equal to the mailed one.
            Assert.Equal(8, password.Length);
            Assert.Equal(password, Site.Sql("SELECT \"Password\" FROM \"Users\" WHERE \"ID\" = @p0", id));
            // The browser that signed up has an open session; a new Site with no cookies is sent
            // back to the form.
            Assert.True(SessionOpen(site, id));
            Assert.False(SessionOpen(new Site(), id));
        }

        [Fact]
        public void SignUpRefusesATakenUserNameOrEmail()
        {
            string tag = Tag(), email = tag + "@example.test";
            var adsl = Site.Sql("INSERT INTO \"AdslProviders\" (\"ADSLName\") VALUES (@p0) RETURNING \"ADSLProviderID\"", tag);
            var site = new Site();
            // Posts an otherwise valid form with the given user name and email.
            HttpResponseMessage SignUp(string userName, string address) => site.Post("/signUp/Signup", ("Title", "mr"), ("FirstName", "Sam"), ("LastName", tag), ("Email", address),
                ("ServicePhoneNumber", "0299998888"), ("ServiceAddress", "2 Test St"), ("UserName", userName), ("ADSLprovider", adsl.ToString()), ("UserTypeID", "1"));
            Assert.Equal(HttpStatusCode.Found, SignUp(tag, email).StatusCode);

            // The same browser still holds the first user's ckUserID.
            Assert.Contains("UserName already taken!", Text(SignUp(tag, "other" + email)));
            // A new user name with a taken email is refused too, so only the first user exists
            // afterwards.
            Assert.Contains("Email already taken!", Text(SignUp("other" + tag, email)));
            Assert.Equal(1L, Site.Sql("SELECT count(*) FROM \"Users\" WHERE \"LastName\" = @p0", tag));
        }

        [Fact]
        public void SignInOpensTheSessionOnlyForTheRightPassword()
        {
            string tag = Tag();
            long id = NewUser(tag, "Secret12");
            var site = new Site();
            Assert.Contains("name=\"Password\"", site.GetText("/signUp/SignIn"));

            // A wrong password answers 200 OK with the error text and leaves the session closed.
            var bad = site.Post("/signUp/CheckUser", ("Email", tag + "@example.test"), ("Password", "Wrong12"));
            Assert.Equal(HttpStatusCode.OK, bad.StatusCode);
            Assert.Contains("Invalid Email and Password", Text(bad));
            Assert.False(SessionOpen(site, id));

            // The right password redirects to the user's status page.
            var good = site.Post("/signUp/CheckUser", ("Email", tag + "@example.test"), ("Password", "Secret12"));
            Assert.Equal("/signUp/ValidUser/" + id, good.Headers.Location.OriginalString);
            // Marks the registration complete and adds an order with status 3 for the status page
            // to show.
            Site.Sql("UPDATE \"Users\" SET \"CompleteRegistered\" = true WHERE \"ID\" = @p0", id);
            Site.Sql("INSERT INTO \"Orders\" (\"UserID\", \"OrderStatus\") VALUES (@p0, 3)", id);
            var status = site.GetText("/signUp/ValidUser/" + id);
            Assert.Contains("Sam " + tag, status);
            Assert.Contains("Order Status</label>: 3", status);
            Assert.Contains("Registration complete: True", status);
            Assert.True(SessionOpen(site, id));
        }

        [Fact]
        public void ForgetPasswordMailAnswersSentWrongCaptchaOrUnknownEmail()
        {
            string tag = Tag(), email = tag + "@example.test";
            NewUser(tag, "Forgot34");
            var site = new Site();
            Assert.Contains("name=\"recaptcha_response_field\"", site.GetText("/signUp/ForgetPassword"));

            // The x-prefixed email belongs to no user and answers "3"; an empty captcha answers
            // "2"; neither sends mail.
            Assert.Equal("3", Text(site.Post("/signUp/ForgetPasswordMail", ("Email", "x" + email), ("recaptcha_response_field", "ok"))));
            Assert.Equal("2", Text(site.Post("/signUp/ForgetPasswordMail", ("Email", email), ("recaptcha_response_field", ""))));
            Assert.Empty(Site.MailsTo(email));
            // A known email with a filled captcha answers "1" and mails the stored password
            // itself.
            Assert.Equal("1", Text(site.Post("/signUp/ForgetPasswordMail", ("Email", email), ("recaptcha_response_field", "ok"))));
            var mail = Assert.Single(Site.MailsTo(email));
            Assert.Contains("Subject: Forgot Password", mail);
            Assert.Contains("Forgot34", mail);
        }

        [Fact]
        public void FieldChecksAcceptAndRefuse()
        {
            string tag = Tag();
            long id = NewUser(tag, "Pw123456");
            var site = new Site();
            // Issues a GET with the raw query; GetText also asserts 200 OK.
            string Check(string action, string query) => site.GetText("/signUp/" + action + "?" + query);

            // Letters with a space pass; a single letter or punctuation fails.
            Assert.Equal(new[] { "1", "0", "0" }, new[] { "Al Bo", "A", "Al!" }.Select(v => Check("CheckvalidationString", "matchValue=" + Uri.EscapeDataString(v))));
            // Ten digits pass; nine digits or a letter among them fail.
            Assert.Equal(new[] { "1", "0", "0" }, new[] { "0412345678", "041234567", "04123x5678" }.Select(v => Check("CheckvalidationInteger", "matchValue=" + v)));
            Assert.Equal(new[] { "1", "0" }, new[] { "mr", "xyz" }.Select(v => Check("CheckvalidationTitle", "matchValue=" + v)));
            // A non-empty provider value passes and an empty one fails.
            Assert.Equal(new[] { "1", "0" }, new[] { "3", "" }.Select(v => Check("CheckvalidationAdsl", "matchValue=" + v)));
            Assert.Contains("unable to perform an automatic address qualification", Check("CheckvalidationAddress", "matchValue=1+Test+St"));
            // A new address answers "1", a malformed one "0" and one taken by another user "2".
            Assert.Equal(new[] { "1", "0", "2" }, new[] { "new" + tag + "@example.test", "bad@", tag + "@example.test" }.Select(v => Check("CheckvalidationEmail", "matchValue=" + v)));
            Assert.Equal("true", Check("ValidateUserName", "UserName=new" + tag));
            // The remote validators answer JSON: true, or the quoted error message.
            Assert.Equal("\"UserName already taken!\"", Check("ValidateUserName", "UserName=" + tag));
            Assert.Equal("true", Check("ValidateContactEmailAddress", "Email=new" + tag + "@example.test"));
            Assert.Equal("\"Email already taken!\"", Check("ValidateContactEmailAddress", "Email=" + tag + "@example.test"));
            Assert.Equal("1", Check("CheckvalidationUsername", "matchValue=abcdef"));

            // With the user's own ID in ckUserID, its own email and username are not taken.
            Cookie(site, id);
            // With its own ID in the cookie, the user's email and user name count as free.
            Assert.Equal("1", Check("CheckvalidationEmail", "matchValue=" + tag + "@example.test"));
            Assert.Equal("true", Check("ValidateUserName", "UserName=" + tag));
            Assert.Equal("true", Check("ValidateContactEmailAddress", "Email=" + tag + "@example.test"));
            // A user name that starts with a digit or has only five characters is refused.
            Assert.Equal(new[] { "1", "0", "0" }, new[] { "abcdef", "1abcdef", "abcde" }.Select(v => Check("CheckvalidationUsername", "matchValue=" + v)));
        }

        [Fact]
        public void NoticesMailTheUserVendorAndSales()
        {
            string tag = Tag(), email = tag + "@example.test";
            long id = NewUser(tag, "Pw123456");
            var site = new Site();

            // This notice sends one mail to the user and one to the vendor address about this
            // user.
            site.GetText("/signUp/SendEmailOfNakedToUserandVendor?userID=" + id);
            Assert.Contains("Subject: Naked SQ: Service Qualification", Assert.Single(Site.MailsTo(email)));
            // The predicate picks this user's mail, as the shared vendor address also holds mails
            // from earlier runs.
            var vendor = Assert.Single(Site.MailsTo("vendor@calvoro.example"), m => m.Contains(email));
            Assert.Contains("Sam " + tag, vendor);
            Assert.Contains("0299998888", vendor);

            // The qualification-fail notice goes only to the sales address, so the user still has
            // just one mail.
            site.GetText("/signUp/SendEmailtoCalvoroIfQualificationFail?userID=" + id);
            var sales = Assert.Single(Site.MailsTo("sales@calvoro.example"), m => m.Contains(email));
            Assert.Contains("Subject: Service Qualification Fail for User", sales);
            Assert.Contains("Sam " + tag, sales);
            Assert.Single(Site.MailsTo(email));
        }
    }
}
