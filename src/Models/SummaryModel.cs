/*
 * Carries a plan summary: identity, service phone, plan quota, setup cost and price, optional
 * total, plus two sequences of extra and hardware detail models.
 */
using System.Collections.Generic;
using System.Web;

namespace Calvoro.Models
{
    public class SummaryModel
     {


        public long ID { get; set; }
        public string Name { get; set; }
        public string ServicePhoneNumber { get; set; }
        public string PlanDetailName { get; set; }
        public int PlanQuotaValue { get; set; }
        public string PlanQuotaInterval { get; set; }
        public decimal SetupCost { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Nullable and set separately; nothing here derives it from SetupCost and Price.
        /// </summary>
        public decimal? TotalCost { get; set; }
        public IEnumerable<SubExtraDetailModel> listSummaryModel { get; set; }
        public IEnumerable<SubHardwareDetailModel> listSummaryHardwareModel { get; set; }

    }
}
