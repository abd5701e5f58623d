/*
 * Holds one plan detail row (name, quota, price and parent plan ID) together with lists of
 * details, quotas and plans, so one instance can also carry related collections.
 */
using System.Collections.Generic;
using System.Web;

namespace Calvoro.Models
{
    public class PlanDetailModel
    {
        public int PlanNamesDetailID { get; set; }
        public string PlanDetailName { get; set; }
        /// <summary>
        /// The quota is kept as a string here, unlike the integer quota value in
        /// ExtraPlanQuotaModel.
        /// </summary>
        public string PlanDetailQuota { get; set; }
        public decimal Price { get; set; }
        public int PlanNamesID { get; set; }
        public IEnumerable<PlanDetailModel> PlanDetailList { get; set; }
        public IEnumerable<PlanQuotaModel> PlanQuotaList { get; set; }
        public IEnumerable<PlanModel> PlanList { get; set; }
    }
}
