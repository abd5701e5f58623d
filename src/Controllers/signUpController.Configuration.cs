#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Calvoro.Models;

namespace Calvoro.Controllers
{
    public partial class signUpController : Controller
    {
		/// <summary>
		/// Builds the configuration page for applicant id; checkUserValid result 1 shows the page,
		/// -1 sends back to sign-up, anything else is refused.
		/// </summary>
		public ActionResult Configuration(long id)
		{

			int result = checkUserValid(id);

			if (result == 1)
			{
				var getUser = db.Users.Where(u => u.ID == id).Select(u => u.PlanNamesDetailID).SingleOrDefault();
				int topPlan = Convert.ToInt32(getUser);
				var gett = 0;
				// Plan family defaults to 1 when no MainCookie is present.
				int i = 1;

				if (Request.Cookies["MainCookie"] != null)
				{
					// The cookie value is '|'-separated; only the first field is used, as the plan
					// family ID. Encoded '|' and spaces are decoded first; a non-numeric first
					// field keeps family 1.
					var selectedPlanswithDash = Request.Cookies["MainCookie"].Value.ToString().Replace("%7C", "|").Replace("%20", " ");
					var matches = selectedPlanswithDash.Split(new char[] { '|' });
					var newindex = matches[gett];
					int planFamily;
					if (int.TryParse(newindex, out planFamily))
						i = planFamily;
				}
			
			int default_TopplanNamesDetailsId = 0;

			// A user with no plan yet (0 or null) falls back to the cheapest public tier of family
			// i; that ID is 0 when the family has none, which then yields no quotas.
			if (topPlan == 0)
			{
				default_TopplanNamesDetailsId = db.PlanNamesDetails
					.Where(plan => plan.PlanNamesID == i && plan.VisiblePublic == true)
					.OrderBy(plan => plan.Price)
					.Select(plan => plan.PlanNamesDetailID)
					.FirstOrDefault();
			}
			else
			{
				default_TopplanNamesDetailsId = topPlan;
			}
			
			var model = new signUpModel();
			
			

			
			// This replaces the model built above; the user types are filled in below. If the user row is
			// missing the model is null and the next line throws.
			model = db.Users.Where(e => e.ID == id)
					.Select(e => new signUpModel()
					{
						ID = e.ID,
						FirstName = e.FirstName,
						LastName = e.LastName,
						Title = e.Title,
						MobileNumber = e.MobileNumber,
						Email = e.Email,
						UserTypeID = e.UserTypeID,
						ServiceAddress = e.ServiceAddress,
						ServicePhoneNumber = e.ServicePhoneNumber,
						UserName = e.UserName,
						ADSLprovider = e.ADSLprovider,
						PlanNamesDetailID = e.PlanNamesDetailID,
						PlanQuotaID = e.PlanQuotaID,
						ADSLproviderOther = e.ADSLproviderOther,
						DirectoryListingID = e.DirectoryListingID,
						ConnectionMethodID = e.ConnectionMethodID
					}).SingleOrDefault();

			// Copies id back onto the model so the view has it.
			model.ID = id;

			model.listUserTypes = db.UserTypes.Select(pro => new userTypesModel()
			{
				UserTypeID = pro.UserTypeID,
				TypeName = pro.TypeName
			}).ToList();

			model.SelectedTitle = getTitles();

			model.SelectedADSL = (from m in db.AdslProviders

								  select m).AsEnumerable().Select(x => new SelectListItem()
								  {

									  Text = x.ADSLName.ToString(),
									  Value = x.ADSLProviderID.ToString()

								  });


			
			model.SelectedTitleItem = model.Title;

			model.listPlanDetail = db.PlanNamesDetails
				.Where(plan => plan.PlanNamesID == i && plan.VisiblePublic == true)
				.OrderBy(plan => plan.Price)
				.Select(plan => new PlanDetailModel()
				{
					PlanNamesDetailID = plan.PlanNamesDetailID,
					PlanDetailName = plan.PlanDetailName,
					PlanDetailQuota = plan.PlanDetailQuota,
					Price = plan.Price,	
					PlanNamesID = plan.PlanNamesID
				}).ToList();

			 model.Name = db.PlanNames.Where(p=>p.ID == i).Select(p=>p.Name).SingleOrDefault();

			// Quotas are shown only for the stored or default tier, not for every tier in
			// listPlanDetail.
			model.listPlanQuotaModel = db.PlanQuotas
				.Where(q => q.VisiblePublic == true && q.PlanNamesDetailID == default_TopplanNamesDetailsId)
				.OrderBy(q => q.PlanQuotaValue)
				.Select(q => new PlanQuotaModel()
				{
					PlanQuotaID = q.PlanQuotaID,
					PlanQuotaValue = q.PlanQuotaValue,
					PlanQuotaInterval = q.PlanQuotaInterval,
					SetupCost = q.SetupCost,
					EarlyExitFee = q.EarlyExitFee,
					Comment = q.Comment					
				}).ToList();



			var pppDefaultExtras = db.SubExtrasDetails.Where(SE => SE.VisiblePublic == true).ToList();
			// New users see quotas for the first public detail of each sub-extra group; existing
			// users see quotas only for extras already assigned to them.
			if (topPlan == 0)
			{
				// g.First() takes the first detail per group in the order the list was loaded,
				// since no ordering is applied.
				var firstDetailIds = pppDefaultExtras.GroupBy(x => x.SubExtrasID).Select(g => g.First().SubExtrasDetailID).ToList();
				// Widened to int? so Contains matches the nullable SubExtrasDetailID column in the
				// query.
				var distinctList = firstDetailIds.ConvertAll<int?>(x => x);

				model.listExtraPlanQuotaModel = db.ExtraPlanQuotas.Where(q => distinctList.Contains(q.SubExtrasDetailID) && q.VisiblePublic == true)
					.OrderBy(q => q.ExtraPlanQuotaValue)
					.Select(q => new ExtraPlanQuotaModel()
					{
						ExtraPlanQuotaID = q.ExtraPlanQuotaID,
						ExtraPlanQuotaValue = q.ExtraPlanQuotaValue,
						ExtraPlanQuotaInterval = q.ExtraPlanQuotaInterval,
						ExtraSetupCost = q.ExtraSetupCost,
						SubExtrasID = q.SubExtrasID,
						SubExtrasDetailID = q.SubExtrasDetailID

					}).ToList();
			}
			else
			{
				//here the list of extras already assigned to the user is taken
				//and then checked in the extra plan table 

				var alllist = db.SubExtrasDetailAssignToUsers
				   .Where(SE => SE.UserID == id)
				   .Select(SE => new SubExtraDetailModel()
				   {
					   SubExtrasDetailID = SE.SubExtrasDetailID
				   }).ToList();

				var SubExtrasDetailAssignToUsersH = new List<int?>();
				foreach (var item in alllist)
				{
					var ExtrasDetailBackPlan = item;
					SubExtrasDetailAssignToUsersH.Add(ExtrasDetailBackPlan.SubExtrasDetailID);
				}


				model.listExtraPlanQuotaModel = db.ExtraPlanQuotas.Where(q => SubExtrasDetailAssignToUsersH.Contains(q.SubExtrasDetailID) && q.VisiblePublic == true)
					.OrderBy(q => q.ExtraPlanQuotaValue)
					.Select(q => new ExtraPlanQuotaModel()
					{
						ExtraPlanQuotaID = q.ExtraPlanQuotaID,
						ExtraPlanQuotaValue = q.ExtraPlanQuotaValue,
						ExtraPlanQuotaInterval = q.ExtraPlanQuotaInterval,
						ExtraSetupCost = q.ExtraSetupCost,
						SubExtrasID = q.SubExtrasID,
						SubExtrasDetailID = q.SubExtrasDetailID

					}).ToList();
			}

			// Every branch selects extras groups 2 and 3, so i does not change the result here.
			var lstextraIDS = new List<int>() { 2, 3 };

			if ((i == 3) || (i == 5) || (i == 8) || (i == 9) || (i == 10) || (i == 13) || (i == 14) || (i == 15) || (i == 16))
			{
				lstextraIDS = new List<int>() { 2, 3 };
			}
			else if ((i == 4) || (i == 1) || (i == 2))
			{
				lstextraIDS = new List<int>() { 2, 3 };
			}

			// Left as an unexecuted query; it runs when the view enumerates it.
			var extra = db.SubExtras
					   .Where(SE => lstextraIDS.Contains((int)SE.ExtrasID))
					   .Select(SE => new SubExtraDetailModel()
					   {
						   SubExtrasID = SE.SubExtrasID,
						   SubExtrasName = SE.SubExtrasName

					   });

			model.listSubExtraModel = extra;

			// getting the exta list
			model.listSubExtraDetailModel = (from SE in db.SubExtras
												 // joining Ext and extdetail
											 join SED in db.SubExtrasDetails on new { SubExtrasID = (int)SE.SubExtrasID } equals new { SubExtrasID = (int)SED.SubExtrasID }
											 where lstextraIDS.Contains((int)SE.ExtrasID) && SED.VisiblePublic == true
											 select new SubExtraDetailModel()
											 {
												 SubExtrasID = SE.SubExtrasID,
												 SubExtrasDetailName = SED.SubExtrasDetailName,
												 SubExtrasDetailPrice = SED.SubExtrasDetailPrice,
												 SubExtrasDetailID = SED.SubExtrasDetailID
											 });

			// Getting the hardware list.
			model.listSubHardwareDetailModel = (from SE in db.SubHardwares
												join SED in db.SubHardwaresDetails on new { SubHardwareID = (int)SE.SubHardwareID } equals new { SubHardwareID = (int)SED.SubHardwareID }
												where SED.VisiblePublic == true
												select new SubHardwareDetailModel()
												{
													SubHardwareID = SE.SubHardwareID,
													SubHardwareDetailName = SED.SubHardwareDetailName,
													SubHardwareDetailPrice = SED.SubHardwareDetailPrice,
													SubHardwareDetailID = SED.SubHardwareDetailID
												});
			//  Getting the hardware list. to compare with the hardware list
			model.listSubHardwareModel = (from SE in db.SubHardwares

										 select new SubHardwareDetailModel()
										 {
											 SubHardwareID = SE.SubHardwareID,
											 SubHardwareName = SE.SubHardwareName

										 });
			var listOfSubHardware = db.SubHardwares.Where(SE => SE.VisiblePublic == true)
				   .Select(SE => new SubHardwareDetailModel()
				   {
					   SubHardwareID = SE.SubHardwareID

				   }).ToList();

			var _allhardwareDetailsByUser = db.SubHardwareDetailAssignToUsers.Where(ext => ext.UserID == id)
					   .Select(ext => new SubHardwareDetailModel()
					   {
						   SubHardwareDetailID = ext.SubHardwaresDetailID
					   }).ToList();

			var getSelectedExtrasnewH = new List<int>();
			foreach (var item in _allhardwareDetailsByUser)
			{
				getSelectedExtrasnewH.Add(item.SubHardwareDetailID);
			}


			// Maps the user's hardware details to their hardware groups so they can be matched
			// against each visible group below.
			var _getAllExtraDetails = db.SubHardwaresDetails.Where(SED => getSelectedExtrasnewH.Contains(SED.SubHardwareDetailID))
			
				.Select(SED => new SubHardwareDetailModel()
				{
					SubHardwareID = SED.SubHardwareID,
					SubHardwareDetailID = SED.SubHardwareDetailID
				});


			foreach (var item in listOfSubHardware)
			{
				string strSHWD = string.Empty;

				foreach (var items in _getAllExtraDetails)
				{
					if (item.SubHardwareID == items.SubHardwareID)
					{
						int subHardwaredetailID = Convert.ToInt32(items.SubHardwareDetailID.ToString());
						// SingleOrDefault throws if the user has the same detail assigned twice.
						var quantity = (from Q in db.SubHardwareDetailAssignToUsers
										where Q.UserID == id
										  && Q.SubHardwaresDetailID == subHardwaredetailID
										select Q.Quantity).SingleOrDefault();

						// Each chosen hardware detail becomes "detailID&quantity#"; quantity is
						// the stored value for this user, or 0 when no row matches.
						strSHWD += subHardwaredetailID + "&" + quantity + "#"; //  by default it is 0
					}
				}

				if (!string.IsNullOrEmpty(strSHWD))
				{
					// The trailing '#' is cut and one entry per visible hardware group is closed
					// with ','. Two details 5 (qty 2) and 7 (qty 1) give "5&2#7&1,".
					model.strSubHardwareDetailID += strSHWD.Substring(0, strSHWD.Length - 1) + ",";

				}
				else
				{
					// A group with nothing selected gets a placeholder chosen from the user's
					// ADSLprovider, so the string keeps one slot per group in listOfSubHardware
					// order.
					var isPAS = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					// XOR: the marker is "|" when exactly one of "provider is null" and "provider
					// text is 0" holds. When ADSLprovider is null the right side calls ToString on
					// null, so this relies on that type allowing it.
					if (isPAS == null ^ isPAS.ToString() == "0")
					{
						model.strSubHardwareDetailID += "|,";
					}
					else
					{
						model.strSubHardwareDetailID += "0,";
					}

				}

			}

			// ****** Extra new ******
			var _allExtraDetailsByUser = db.SubExtrasDetailAssignToUsers
					   .Where(ext => ext.UserID == id)
					   .Select(ext => new SubExtraDetailModel()
					   {
						   SubExtrasDetailID = ext.SubExtrasDetailID
					   }).ToList();

			// assign these id in a List

			var getSelectedExtrasnew = new List<int>();
			foreach (var item in _allExtraDetailsByUser)
			{
				var separateList = item;
				getSelectedExtrasnew.Add(separateList.SubExtrasDetailID);
			}


			// Maps the user's assigned extras details to their sub-extra groups.
			var _allExtraDetails = db.SubExtrasDetails.Where(SED => getSelectedExtrasnew.Contains(SED.SubExtrasDetailID))
				.Select(SED => new SubExtraDetailModel()
				{
					SubExtrasID = SED.SubExtrasID,
					SubExtrasDetailID = SED.SubExtrasDetailID

				});

			// Materialised because the list is walked twice, once for details and once for quotas.
			var _getAllExtraDetailss = (from SE in db.SubExtras
									   where lstextraIDS.Contains((int)SE.ExtrasID)
									   select new SubExtraDetailModel()
									   {
										   SubExtrasID = (int)SE.SubExtrasID,

									   }).ToList();


			// One slot per sub-extra of the chosen extras groups, in query order; a later matching
			// detail overwrites an earlier one, so each slot holds at most one detail ID.
			foreach (var item in _getAllExtraDetailss)
			{
				var separate = item;
				string strSED = string.Empty;

				foreach (var items in _allExtraDetails)
				{
					if (separate.SubExtrasID == items.SubExtrasID)
					{
						int extraddd = items.SubExtrasDetailID;
						strSED = extraddd.ToString();
					}

				}
				if (!string.IsNullOrEmpty(strSED))
				{
					model.strSubExtrasDetailID += strSED + ",";
				}
				else
				{
					var isPAS = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					if (isPAS == null ^ isPAS.ToString() == "0")
					{
						model.strSubExtrasDetailID += "|,";
					}
					else
					{
						model.strSubExtrasDetailID += "0,";
					}
				}
			}

			var _getAllExtraDetailsQ = db.ExtraPlanQuotaAssigntoUsers
					   .Where(ext => ext.UserID == id)
					   .Select(ext => new ExtraPlanQuotaModel()
					   {
						   ExtraPlanQuotaID = ext.ExtraPlanQuotaID
					   }).ToList();

			var getSelectedExtrasnewQuota = new List<int>();
			foreach (var item in _getAllExtraDetailsQ)
			{
				var separateList = item;
				getSelectedExtrasnewQuota.Add(separateList.ExtraPlanQuotaID);
			}


			// Maps the user's assigned extra quotas to their sub-extra groups.
			var _getAllExtraDetailsQs = db.ExtraPlanQuotas.Where(SED => getSelectedExtrasnewQuota.Contains(SED.ExtraPlanQuotaID))
				.Select(SED => new ExtraPlanQuotaModel()
				{
					SubExtrasID = SED.SubExtrasID,
					ExtraPlanQuotaID = SED.ExtraPlanQuotaID

				});

			// Both lists are materialised so the nested loop doesn't query the database on every
			// inner pass.
			var list_getAllExtraDetailss = _getAllExtraDetailss.ToList();
			var list_getAllExtraDetailQs = _getAllExtraDetailsQs.ToList();
			// Same slot layout as strSubExtrasDetailID, but filled with the user's extra quota
			// IDs; quotas with a null SubExtrasID never fill a slot.
			foreach (var item in list_getAllExtraDetailss)
			{
				var separate = item;
				string strSED = string.Empty;

				foreach (var items in list_getAllExtraDetailQs)
				{
					// The null check stops unassigned quotas from matching a group.
					if (separate.SubExtrasID == items.SubExtrasID && items.SubExtrasID != null)
					{
						int extraddd = items.ExtraPlanQuotaID;
						strSED = extraddd.ToString();

					}

				}
				if (!string.IsNullOrEmpty(strSED))
				{
					model.strExtraPlanQuotaID += strSED + ",";
				}
				else
				{
					var isPAS = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					if (isPAS == null ^ isPAS.ToString() == "0")
					{
						model.strExtraPlanQuotaID += "|,";
					}
					else
					{
						model.strExtraPlanQuotaID += "0,";
					}
				}
			}



			model.SelectedDirectoryListing = (from m in db.DirectoryListings

											  select m).AsEnumerable().Select(x => new SelectListItem()
											  {

												  Text = x.Name.ToString(),
												  Value = x.DirectoryListingID.ToString()

											  });

			model.SelectedConnectionMethod = (from m in db.ConnectionMethods

											  select m).AsEnumerable().Select(x => new SelectListItem()
											  {

												  Text = x.Name.ToString(),
												  Value = x.ConnectionMethodID.ToString()

											  });

			  


		
			// The view relies on the three comma-separated strings having one slot per group, in
			// the order of the lists built above.
			return View("Configuration", model);

			}
			else if (result == -1)
			{
				return RedirectToAction("Signup", new { id = id });
			}
			else
			{
				return View("AccessDenied");
			}
		}



    }
}
#pragma warning restore 1591
