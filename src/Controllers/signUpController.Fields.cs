/*
 * Supplies the signup controller's shared state, JSON and dropdown helpers, and settings read from
 * configuration. Each instance creates its own mailer and database context, and the static helpers
 * turn entities into SelectListItem entries or grouping keys for other queries.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Drawing.Imaging;
using Calvoro.Models;
using System.Web.Security;
using System.Security.Cryptography;
using System.Net.Mail;
using Mail.Mailers;
using System.Web.Script.Serialization;
using System.Configuration;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
        /// <summary>
        /// Created with each controller instance and exposed only through the read-only UserMailer
        /// property.
        /// </summary>
        private Mail.Mailers.IUserMailer _userMailer = new UserMailer();
        public Mail.Mailers.IUserMailer UserMailer
        {
            get { return _userMailer; }
        }
        /// <summary>
        /// One context per controller instance, shared by every action on it, including
        /// changeExtrasMainQuota.
        /// </summary>
        private CalvoroEntities db = new CalvoroEntities();



        public ActionResult changeExtrasMainQuota(int ID)
        {
            // Filtering on ID leaves one SubExtrasDetailID, so rows are in effect ordered by
            // ExtraPlanQuotaValue; no match yields an empty JSON array.
            var getExtraList = (from ext in db.ExtraPlanQuotas
                                orderby ext.SubExtrasDetailID, ext.ExtraPlanQuotaValue
                                where ext.SubExtrasDetailID == ID
                                select new
                                {
                                    ExtraPlanQuotaID = ext.ExtraPlanQuotaID,
                                    ExtraPlanQuotaValue = ext.ExtraPlanQuotaValue,
                                    ExtraPlanQuotaInterval = ext.ExtraPlanQuotaInterval,
                                    ExtraSetupCost = ext.ExtraSetupCost,
                                    SubExtrasID = ext.SubExtrasID,
                                    VisiblePublic = ext.VisiblePublic,
                                    SubExtrasDetailID = ext.SubExtrasDetailID
                                }
                );
            // AllowGet lets plain GET requests receive the array; the query runs when the result
            // is serialized, while db is still open.
            return Json(getExtraList, JsonRequestBehavior.AllowGet);
        }


        private static SelectListItem listAdslItem(AdslProvider x)
        {
            return new SelectListItem { Text = x.ADSLName.ToString(), Value = x.ADSLProviderID.ToString() };
        }

        private static SelectListItem listPlanNameItem(PlanName x)
        {
            return new SelectListItem { Text = x.Name.ToString(), Value = x.ID.ToString() };
        }

        /// <summary>
        /// Builds the same item as listAdslItem: ADSL name as text, provider ID as value.
        /// </summary>
        private static SelectListItem listAdsladslItem(AdslProvider x)
        {
            return new SelectListItem { Text = x.ADSLName.ToString(), Value = x.ADSLProviderID.ToString() };
        }

        /// <summary>
        /// Grouping key: details with the same SubExtrasID fall into one group.
        /// </summary>
        private static int? selectgroup(Calvoro.SubExtrasDetail x)
        {
            return x.SubExtrasID;
        }

        private static int getsubdetail(IGrouping<int?, Calvoro.SubExtrasDetail> g)
        {
            // Takes the first detail of the group, so the result depends on the order the source
            // gave; details 7 then 4 under one SubExtrasID give 7.
            return g.First().SubExtrasDetailID;
        }

        private static int? selectsubdetailid(int x)
        {
            // Only widens int to int? so the value can be compared with nullable keys.
            return x;
        }

        private static SelectListItem listDirectoryItem(DirectoryListing x)
        {
            return new SelectListItem { Text = x.Name.ToString(), Value = x.DirectoryListingID.ToString() };
        }

        private static SelectListItem listConnectionItem(ConnectionMethod x)
        {
            return new SelectListItem { Text = x.Name.ToString(), Value = x.ConnectionMethodID.ToString() };
        }




        /// <summary>
        /// Nested type with the same name as Calvoro.SubExtrasDetail, so the helpers above qualify
        /// the entity type in full.
        /// </summary>
        public class SubExtrasDetail
        {
            public int SubExtrasDetailID { get; set; }
            public int ExtraPlanQuotaValue { get; set; }
        }

        public class SubHardwaresDetail
        {
            public int SubHardwareDetailID { get; set; }
        }



        /// <summary>
        /// Each key must exist in appSettings, because calling ToString on a missing value throws
        /// while the type initializes.
        /// </summary>
        public static string path = ConfigurationManager.AppSettings["WhmcsPath"].ToString();
        public static string Mainusername = ConfigurationManager.AppSettings["WhmcsUsername"].ToString();
        public static string Mainpassword = ConfigurationManager.AppSettings["WhmcsPassword"].ToString();


        public enum SelectedplanId
        {
            /// <summary>
            /// The only member, with value 1.
            /// </summary>
            getSelectedplanId = 1
        }

        public enum defaultPlanID
        {
            getdefaultPlanId = 1
        }



    }
}
