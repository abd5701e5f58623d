/*
 * One hardware line of an order summary, built by getSummary from the user's hardware assignments.
 */
namespace Calvoro.Models
{
    public class SubHardwareDetailModel
    {
        public int SubHardwareDetailID { get; set; }

        public string SubHardwareDetailName { get; set; }

        public decimal? SubHardwareDetailPrice { get; set; }

        public int? SubHardwareID { get; set; }

        public string SubHardwareName { get; set; }

        /// <summary>
        /// This is the quantity from the user's assignment row.
        /// </summary>
        public int Quantity { get; set; }
    }
}
