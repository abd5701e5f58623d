/*
 * Holds an agreement text and two names as plain strings, with no behavior.
 */
using System.Web;

namespace Calvoro.Models
{
    public class DynamicAgreementModel
    {
        public string Agreement { get; set; }

        public string SubExtrasName { get; set; }

        public string SubHardwareName { get; set; }
    }
}
