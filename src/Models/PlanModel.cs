/*
 * Holds plan input for a form, where validation requires a name and plan types, and two lists
 * carry choices for the view to offer.
 */
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;
using System.Web.UI;
using System.Transactions;

namespace Calvoro.Models
{
    public class PlanModel
    {
        public int ID { get; set; }
        /// <summary>
        /// Display sets the label that view helpers show, and Required makes model validation fail
        /// on null, empty or whitespace-only input.
        /// </summary>
        [Display(Name = "Plan Name")]
        [Required]
        public string Name { get; set; }
        public int PlanID { get; set; }
        [Required]
        [Display(Name = "Plan Types")]
        public string PlanTypes { get; set; }
        public string RedirectUrl { get; set; }
        public string Agreement { get; set; }
               
        //Property   
        public IEnumerable<PlanType> PlanTypeList { get; set; } //To collect PlanTypes
        public IEnumerable<PlanName> PlanNameList { get; set; } //To collect PlanName
    }
}
