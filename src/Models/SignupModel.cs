/*
 * Declares the sign-up form model and two small lookup records in the same namespace.
 * SignupModel's data-annotation attributes are checked by MVC model validation when a request is
 * bound to it. A failing attribute adds its ErrorMessage to model state. Where a property carries
 * both a RegularExpression and a StringLength, both must pass, so the smaller maximum applies.
 * MobileType and CountryListModel are plain pairs of an integer key and a text value.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;

namespace Calvoro.Models
{
    public class SignupModel
    {

        /// <summary>
        /// These two properties carry no validation attributes, so binding accepts whatever value
        /// arrives, including none.
        /// </summary>
        public string CustomizedURL { get; set; }
        public bool CheckBoxAcceptedItem { get; set; }

        /// <summary>
        /// The lookaheads require at least one lowercase letter, one uppercase letter and one digit
        /// anywhere in the value, so "Abc123" passes and "abc123" fails.
        /// </summary>
        [MembershipPasswordValidationAttribute]
        [DataType(DataType.Password)]
        [Required(ErrorMessage = "Please enter Password")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression(@"^(?=.*[a-z])(?=.*[A-Z])(?=.*\d).+$", ErrorMessage = "Password does not matching with the criteria given For Security purpose use Alphabet in Low and Upper case/ Numbers")]
        public string Password { get; set; }

        /// <summary>
        /// Compare checks this value against Password, so a mismatch fails even if both are
        /// individually valid.
        /// </summary>
        [DataType(DataType.Password)]
        [Display(Name = "Confirm password")]
        [System.Web.Mvc.Compare("Password", ErrorMessage = "The confirm password do not match")]
        [Required(ErrorMessage = "Please Re-Enter Password")]
        public string RePassword { get; set; }

        /// <summary>
        /// The pattern permits 3 to 50 characters, but StringLength caps it at 18, so accepted
        /// values are 3 to 18 long.
        /// </summary>
        [Required(ErrorMessage = "Please enter Phone Number")]
        [RegularExpression(@"^[a-zA-Z0-9.#-]{3,50}$", ErrorMessage = "Do not include ‘.,#,-’ in the Phone Number")]
        [StringLength(18, ErrorMessage = "Max. 18 characters allowed")]
        public string MobileNo { get; set; }

        /// <summary>
        /// Letters, digits, hyphens and spaces only, 3 to 50 characters.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Contact Person")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression(@"^[a-zA-Z0-9\- ]{3,50}$", ErrorMessage = "please enter valid Contact Person")]
        public string ContactPerson { get; set; }

        /// <summary>
        /// The final domain part may be 2 to 10 letters, and dotted segments are allowed on both
        /// sides of the @.
        /// </summary>
        [Display(Name = "Email")]
        [Required(ErrorMessage = "Please Enter Email")]
        [RegularExpression(@"^[a-zA-Z0-9_\+-]+(\.[a-zA-Z0-9_\+-]+)*@[a-zA-Z0-9-]+(\.[a-zA-Z0-9-]+)*\.([a-zA-Z]{2,10})$", ErrorMessage = "please enter valid Email")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        public string Email { get; set; }


        /// <summary>
        /// The pattern limits length to 3 to 50 characters.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Business Name")]
        [RegularExpression(@"^[a-zA-Z0-9-/.-_ ]{3,50}$", ErrorMessage = "Business Name cannot contain ' ” ` “ ” ’ ‘ special characters ")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        public string BusinessName { get; set; }

        /// <summary>
        /// The class includes a newline, so multi-line addresses can pass; there is no
        /// StringLength, so the only length bound is the pattern's 3 to 40000.
        /// </summary>
        [Required(ErrorMessage = "Please enter Postal Address")]
        [RegularExpression(@"^[A-Za-z0-9... \n_\+-/()-]{3,40000}$", ErrorMessage = "please enter valid Postal Address")]
        public string PStreet1 { get; set; }

        /// <summary>
        /// Length must be 3 to 30 under both the pattern and StringLength.
        /// </summary>
        [Required(ErrorMessage = "Please enter Postal Suburb")]
        [StringLength(30, ErrorMessage = "Max. 30 characters allowed")]
        [RegularExpression(@"^[a-zA-Z0-9-_ ]{3,30}$", ErrorMessage = "Please enter valid Postal Suburb")]
        public string PSuburb { get; set; }

        /// <summary>
        /// Only the first character must be a letter and the value must not begin with "Select",
        /// so "Select Country" fails and "N1" passes.
        /// </summary>
        [Required(ErrorMessage = "Please enter Postal Country Region")]
        [RegularExpression(@"^(?!Select)[A-Za-z].*", ErrorMessage = "Postal Country Region should only contains Letters.")]
        [StringLength(30, ErrorMessage = "Max. 30 characters allowed")]
        public string PCountryRegion { get; set; }

        /// <summary>
        /// Only digits, parentheses and dots pass, so "12.34" passes and "AB1" fails.
        /// ConvertEmptyStringToNull = false keeps a blank entry as an empty string, which Required
        /// still rejects.
        /// </summary>
        [Required(ErrorMessage = "Please enter Postal Postal Code")]
        [RegularExpression(@"^[\d().]{1,50}$", ErrorMessage = "Postal Postal Code does not contain any letters")]
        [StringLength(30, ErrorMessage = "Max. 30 characters allowed")]
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Postalcode { get; set; }

        /// <summary>
        /// A colon is not in the allowed set, so a value with a scheme prefix fails.
        /// </summary>
        [Required(ErrorMessage = "Please enter Website")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression(@"^([a-zA-Z0-9\-\)\/\(#,.&/_ ]{1,})$", ErrorMessage = "Website Can Contain Only Letters")]
        [DisplayFormat(ConvertEmptyStringToNull = false)]
        public string Website { get; set; }

        /// <summary>
        /// Same rule as PCountryRegion: starts with a letter, must not begin with "Select", at most
        /// 50 characters.
        /// </summary>
        [Required(ErrorMessage = "Please Select Business Type")]
        [RegularExpression(@"^(?!Select)[A-Za-z].*", ErrorMessage = "Business Type should only contains Letters.")]
        [StringLength(50, ErrorMessage = "Max. 50 Characters Allowed")]
        public string Type { get; set; }

        /// <summary>
        /// Requires at least two characters starting with a letter; unlike Type, a value beginning
        /// with "Select" is not rejected.
        /// </summary>
        [Required(ErrorMessage = "Please Select How did you hear about us?")]
        [RegularExpression(@"^[A-Za-z].+", ErrorMessage = "Please specify 'How did you hear about us?' should only contains Letters.")]
        [StringLength(30, ErrorMessage = "Max. 30 Characters allowed")]
        public string HearAbout { get; set; }


    }
    /// <summary>
    /// Integer key and type text, with no validation.
    /// </summary>
    public class MobileType
    {

        public int MobileID { get; set; }
        public string Type { get; set; }

    }

    /// <summary>
    /// Country name with its numeric region key.
    /// </summary>
    public class CountryListModel
    {
        public string CountryName { get; set; }
        public int CountryRegionId { get; set; }
    }
}
