/*
 * Holds view-model data for plan quotas, subscription extras, agreement acceptance and ADSL
 * providers, plus a validation attribute that makes a bool field valid only when true. The
 * attribute checks on the server through IsValid and gives the browser a rule named
 * booleanrequired carrying the formatted message.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using System.ServiceModel;
using System.Web.Mvc;

namespace Calvoro.Models
{
    public class PlanQuotaModel
    {
        public int PlanQuotaID { get; set; }

        public int PlanQuotaValue { get; set; }

        public string PlanQuotaInterval { get; set; }

        public decimal SetupCost { get; set; }

        public decimal? EarlyExitFee { get; set; }

        public string Comment { get; set; }

    }

    public class SubExtraDetailModel
    {

        public int SubExtrasDetailID { get; set; }

        public string SubExtrasDetailName { get; set; }

        public decimal? SubExtrasDetailPrice { get; set; }

        public int? SubExtrasID { get; set; }

        public decimal? SubExtrasSetupFee { get; set; }

        public string SubExtrasName { get; set; }

        public int ExtraPlanQuotaValue { get; set; }

        public string ExtraPlanQuotaInterval { get; set; }

    }

    public class AgreementModel
    {
        public long ID { get; set; }

        public string Agreement { get; set; }

        /// <summary>
        /// Required alone passes for false because a bool is never null, so BooleanRequired is what
        /// rejects an unchecked box.
        /// </summary>
        [Display(Name = "I agree to all of the above.")]
        [Required]
        [BooleanRequired(ErrorMessage = "You must accept the Agreement.")]
        public bool Agreementcheck { get; set; }

        public IEnumerable<DynamicAgreementModel> listDynamicAgreement { get; set; }

        public IEnumerable<DynamicAgreementModel> listDynamicAgreementHardware { get; set; }
    }

    public class BooleanRequiredAttribute : ValidationAttribute, IClientValidatable
    {
        /// <summary>
        /// Any non-bool value, null included, passes and only a boxed false fails: IsValid(false)
        /// is false, IsValid(null) is true.
        /// </summary>
        public override bool IsValid(object value)
        {
            return !(value is bool) || ((bool)value);
        }
        /// <summary>
        /// The message is formatted with the property's display name, and MVC's unobtrusive
        /// validation emits the rule as data-val-booleanrequired attributes.
        /// </summary>
        public IEnumerable<ModelClientValidationRule> GetClientValidationRules(ModelMetadata metadata, ControllerContext context)
        {
            yield return new ModelClientValidationRule
            {
                ErrorMessage = this.FormatErrorMessage(metadata.GetDisplayName()),
                ValidationType = "booleanrequired"
            };
        }
    }

    public class ADSLProvider
    {
        public int ADSLProviderID { get; set; }

        [Required]
        [Display(Name = "Plan Name")]
        public string ADSLName { get; set; }
    }
}
