/*
 * Holds an extra's quota value, interval and setup cost for a sub-extra. The self-typed list lets
 * one instance also carry a set of such configurations.
 */
using System.Collections.Generic;
using System.Web;

namespace Calvoro.Models
{
    public class ExtraPlanQuotaModel
    {
        public int ExtraPlanQuotaID { get; set; }
        public int ExtraPlanQuotaValue { get; set; }
        public string ExtraPlanQuotaInterval { get; set; }
        public decimal ExtraSetupCost { get; set; }
        public int SubExtrasID { get; set; }
        /// <summary>
        /// Nullable, so a quota may have no sub-extra detail.
        /// </summary>
        public int? SubExtrasDetailID { get; set; }
        public IEnumerable<ExtraPlanQuotaModel> listExtraPlanQuotaModelConfig { get; set; }
    }
}
