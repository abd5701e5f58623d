/*
 * Plain data holder pairing a numeric listing identifier with a display name.
 */
using System.Web;

namespace Calvoro.Models
{
    public class DirectoryListingModel
    {
        public int DirectoryListingID { get; set; }
        public string Name { get; set; }
    }
}
