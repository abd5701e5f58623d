/*
 * Holds the data for an ASP.NET MVC sign-up form. Data-annotation attributes on the customer
 * fields (name, phones, email, address, title, username, password, ADSL provider, plan) set the
 * validation rules. The IEnumerable<SelectListItem> and model-list properties carry dropdown
 * options and the plan, quota, extra and hardware choices a view can render. The nested enums give
 * fixed numeric ids. The class has no behaviour, only properties.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;

#endregion

namespace Calvoro.Models
{
    public class signUpModel
    {
        /// <summary>
        /// Values are explicit and skip 6, 7, 11 and 12, so any int cast to or from this enum
        /// relies on these exact numbers; renumbering would change what a stored id means.
        /// </summary>
        public enum enumPlanNames
        {
            DorleNixResidential = 1,
            DorleNixBusiness = 2,
            NationalADSL2 = 3,
            NakedDSL = 4,
            RegionalADSL2 = 5,
            BundleADSLHomephone = 8,
            BundleADSLVOIP = 9,
            BundleADSLHomephonePlusVOIP = 10,
            NBNFibre12MDownload = 13,
            NBNFibre25MDownload = 14,
            NBNFibre50MDownload = 15,
            NBNFibre100MDownload = 16
        }

        public enum enumExtras
        {
            Telephony = 1,
            VOIP = 2,
            HardwareOptions = 3
        }

        public enum enumNoServiceNumber
        {
            Naked = 1,
            Bundle = 2
        }

        public long ID { get; set; }

        /// <summary>
        /// Both limits apply: StringLength caps the value at 50, and the pattern "^.{2,}$" rejects
        /// a single character. For example, "Al" passes and "A" fails. Required also rejects empty
        /// or whitespace-only input.
        /// </summary>
        [Required(ErrorMessage = "Please enter First Name")]
        [Display(Name = "First Name")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression("^.{2,}$", ErrorMessage = "Min. 2 characters allowed")]
        public string FirstName { get; set; }

        [Display(Name = "Last Name")]
        [Required(ErrorMessage = "Please enter Last Name")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression("^.{2,}$", ErrorMessage = "Min. 2 characters allowed")]
        public string LastName { get; set; }

        /// <summary>
        /// There is no Required here, so an empty value passes, since the regex attribute treats
        /// null or empty as valid. A given value must be exactly ten digits: "0400000000" passes,
        /// while spaces or a leading "+" fail.
        /// </summary>
        [Display(Name = "Mobile Phone Number")]
        [RegularExpression("^[0-9]{10}$", ErrorMessage = "This is not a valid phone number.")]
        public string MobileNumber { get; set; }

        [Display(Name = "Service Phone Number")]
        [Required(ErrorMessage = "Please enter Service Phone Number")]
        [RegularExpression("^[0-9]{10}$", ErrorMessage = "This is not a valid phone number.")]
        public string ServicePhoneNumber { get; set; }

        [Required(ErrorMessage = "Please enter Contact Email Address")]
        [Display(Name = "Contact Email Address")]
        [StringLength(50, ErrorMessage = "Max. 50 characters allowed")]
        [RegularExpression("^[a-zA-Z0-9_\\+-]+(\\.[a-zA-Z0-9_\\+-]+)*@[a-zA-Z0-9-]+(\\.[a-zA-Z0-9-]+)*\\.([a-zA-Z]{2,4})$", ErrorMessage = "please enter valid Email")]
        public string Email { get; set; }

        [Required(ErrorMessage = "Please enter Service Address")]
        [StringLength(100, ErrorMessage = "Max. 100 characters allowed")]
        [Display(Name = "Service Address")]
        public string ServiceAddress { get; set; }

        public int CheckCustomer { get; set; }

        public IEnumerable<userTypesModel> listUserTypes { get; set; }
        public int UserTypeID { get; set; }

        [Display(Name = "Title")]
        public string Title { get; set; }

        /// <summary>
        /// This is the bound and validated value chosen from the SelectedTitle options; Title
        /// itself carries no validation.
        /// </summary>
        [Required(ErrorMessage = "Please select Title")]
        public string SelectedTitleItem { get; set; }

        public IEnumerable<SelectListItem> SelectedTitle { get; set; }

        /// <summary>
        /// Length must be 6 to 50 characters. The pattern requires a leading letter followed only
        /// by letters or digits, so "abc123" passes and "1abcde" fails. Underscores and dots also
        /// fail, though the message mentions only the leading-digit case.
        /// </summary>
        [Required(ErrorMessage = "Please enter Username")]
        [Display(Name = "Username")]
        [StringLength(50, ErrorMessage = "Min. 6 characters allowed.", MinimumLength = 6)]
        [RegularExpression("^[a-zA-Z]+[a-zA-Z0-9]*$", ErrorMessage = "Username cannot start with a number")]
        public string UserName { get; set; }

        /// <summary>
        /// The type is nullable so that an unselected dropdown binds as null and Required fails,
        /// instead of binding 0 and passing.
        /// </summary>
        [Display(Name = "Existing ADSL provider")]
        [Required(ErrorMessage = "Please select ADSL provider")]
        public int? ADSLprovider { get; set; }
        public IEnumerable<SelectListItem> SelectedADSL { get; set; }

        /// <summary>
        /// This field has no validation attributes, so an empty value is accepted even when
        /// ADSLprovider is set.
        /// </summary>
        [Display(Name = "Provider Name")]
        public string ADSLproviderOther { get; set; }

        public DateTime? RegisterDateTime { get; set; }
        public string IPAddress { get; set; }

        /// <summary>
        /// Only presence is checked here; there is no length or character rule.
        /// </summary>
        [Required(ErrorMessage = "Please enter Password")]
        public string Password { get; set; }

        public string Name { get; set; }

        public IEnumerable<PlanDetailModel> listPlanDetail { get; set; }

        public int? PlanNamesDetailID { get; set; }
        public int? PlanQuotaID { get; set; }
        public IEnumerable<PlanQuotaModel> listPlanQuotaModel { get; set; }

        #region Hardware

        public IEnumerable<SubExtraDetailModel> listSubExtraModel { get; set; }

        public IEnumerable<SubExtraDetailModel> listSubExtraDetailModel { get; set; }
        public IEnumerable<SubHardwareDetailModel> listSubHardwareDetailModel { get; set; }

        public IEnumerable<SubHardwareDetailModel> listSubHardwareModel { get; set; }

        public int SubExtrasDetailID { get; set; }

        #endregion

        public string strSubExtrasDetailID { get; set; }

        public string strSubHardwareDetailID { get; set; }

        public int? ExtraPlanQuotaID { get; set; }
        public IEnumerable<ExtraPlanQuotaModel> listExtraPlanQuotaModel { get; set; }

        public string strExtraPlanQuotaID { get; set; }

        public string TypeName { get; set; }

        public string PlanDetailName { get; set; }

        public int? PlanQuotaValue { get; set; }

        public string PlanQuotaInterval { get; set; }

        /// <summary>
        /// The property is typed as this same class, so one instance can carry a list of other
        /// sign-up records.
        /// </summary>
        public IEnumerable<signUpModel> listSignUpDetail { get; set; }

        public string ADSLName { get; set; }

        #region Plan

        /// <summary>
        /// Required is used on a nullable int for the same reason as ADSLprovider. Nothing here
        /// keeps proPlanNames in step with this id.
        /// </summary>
        [Display(Name = "Plan Names")]
        [Required(ErrorMessage = "Please select Plan Name")]
        public int? PlanNamesID { get; set; }
        public IEnumerable<SelectListItem> SelectedPlanNames { get; set; }

        public enumPlanNames proPlanNames { get; set; }

        /// <summary>
        /// This field is optional and has no Required, unlike PlanNamesID.
        /// </summary>
        [Display(Name = "Directory Listing")]
        public int? DirectoryListingID { get; set; }
        public IEnumerable<SelectListItem> SelectedDirectoryListing { get; set; }


        /// <summary>
        /// This field is optional; null means no connection method was chosen.
        /// </summary>
        [Display(Name = "Connection Method")]
        public int? ConnectionMethodID { get; set; }
        public IEnumerable<SelectListItem> SelectedConnectionMethod { get; set; }

        #endregion
    }
}
