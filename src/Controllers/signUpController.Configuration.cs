/*
 * Builds the sign-up Configuration page for one user, or sends the visitor elsewhere depending on
 * what checkUserValid reports. It picks a plan family from a default or the MainCookie cookie, and
 * a plan tier from the user's saved plan or the cheapest public tier of that family. It then fills
 * the model with dropdown items, the family's public tiers and the tier's quotas. It also lists
 * the extras, hardware and extra quotas the user can pick. The user's current hardware, extra and
 * extra-quota choices are encoded as comma-separated strings with one position per group, which
 * the view reads back.
 */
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
		public ActionResult Configuration(long id)
		{

			// A result of 1 builds the page, -1 redirects to Signup with the same id, and any
			// other value shows AccessDenied.
			int result = checkUserValid(id);

			if (result == 1)
			{
				var planNamesDetailID = db.Users.Where(u => u.ID == id).Select(u => u.PlanNamesDetailID).SingleOrDefault();
				// Convert.ToInt32 turns a null plan ID into 0. A user row that doesn't exist also
				// gives 0, so both cases count as "no plan yet" below.
				int topPlan = Convert.ToInt32(planNamesDetailID);
				// Starting plan family, used unless the cookie's first field parses as an integer.
				int planNamesID = (int)defaultPlanID.getdefaultPlanId;

				if (Request.Cookies["MainCookie"] != null)
				{
					// The cookie value is '|'-separated; only the first field is used, as the plan
					// family ID. Encoded '|' and spaces are decoded first; a non-numeric first
					// field keeps family 1.
					var cookieValue = Request.Cookies["MainCookie"].Value.Replace("%7C", "|").Replace("%20", " ");
					var cookieValues = cookieValue.Split(new char[] { '|' });
					// Split always returns at least one element, so index 0 exists even when the
					// value has no '|'.
					var familyField = cookieValues[0];
					int planFamily;
					if (int.TryParse(familyField, out planFamily))
						planNamesID = planFamily;
				}
			
			int defaultPlanNamesDetailID = 0;

			// A user with no plan yet (0 or null) falls back to the cheapest public tier of the
			// family; that ID is 0 when the family has none, which then yields no quotas.
			if (topPlan == 0)
			{
				defaultPlanNamesDetailID = db.PlanNamesDetails
					.Where(plan => plan.PlanNamesID == planNamesID && plan.VisiblePublic == true)
					.OrderBy(plan => plan.Price)
					.Select(plan => plan.PlanNamesDetailID)
					.FirstOrDefault();
			}
			else
			{
				defaultPlanNamesDetailID = topPlan;
			}
			
			// The user types are filled in below. If the user row is missing the model is null and
			// the next line throws.
			var model = db.Users.Where(e => e.ID == id)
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

			// ID is set again from the route value after the projection.
			model.ID = id;

			model.listUserTypes = db.UserTypes.Select(pro => new userTypesModel()
			{
				UserTypeID = pro.UserTypeID,
				TypeName = pro.TypeName
			}).ToList();

			model.SelectedTitle = getTitles();

			// AsEnumerable moves the projection into memory, so ToString runs on loaded rows
			// instead of inside the query; the sequence stays deferred until the view enumerates
			// it.
			model.SelectedADSL = (from m in db.AdslProviders

								  select m).AsEnumerable().Select(x => new SelectListItem()
								  {

									  Text = x.ADSLName.ToString(),
									  Value = x.ADSLProviderID.ToString()

								  });


			
			// Preselects the user's stored title in the title dropdown.
			model.SelectedTitleItem = model.Title;

			// Uses the same filter and price order as the fallback lookup above, so for a user
			// without a plan the fallback tier is the first entry of this list.
			model.listPlanDetail = db.PlanNamesDetails
				.Where(plan => plan.PlanNamesID == planNamesID && plan.VisiblePublic == true)
				.OrderBy(plan => plan.Price)
				.Select(plan => new PlanDetailModel()
				{
					PlanNamesDetailID = plan.PlanNamesDetailID,
					PlanDetailName = plan.PlanDetailName,
					PlanDetailQuota = plan.PlanDetailQuota,
					Price = plan.Price,	
					PlanNamesID = plan.PlanNamesID
				}).ToList();

			 // Null when no plan family row has this ID.
			 model.Name = db.PlanNames.Where(p=>p.ID == planNamesID).Select(p=>p.Name).SingleOrDefault();

			// Quotas shown are only those of the chosen tier, cheapest quota value first; a tier
			// ID of 0 matches no rows here and gives an empty list.
			model.listPlanQuotaModel = db.PlanQuotas
				.Where(q => q.VisiblePublic == true && q.PlanNamesDetailID == defaultPlanNamesDetailID)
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



			var publicExtrasDetails = db.SubExtrasDetails.Where(SE => SE.VisiblePublic == true).ToList();
			if (topPlan == 0)
			{
				// For a user without a plan, one public detail is kept per extras group: the first
				// one in the loaded list. For example, details (group 5: 11, 12) and (group 6: 20)
				// give [11, 20].
				var firstDetailIds = publicExtrasDetails.GroupBy(x => x.SubExtrasID).Select(g => g.First().SubExtrasDetailID).ToList();
				// Converted to int? so Contains can compare against the nullable SubExtrasDetailID
				// column.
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

				var assignedExtras = db.SubExtrasDetailAssignToUsers
				   .Where(SE => SE.UserID == id)
				   .Select(SE => new SubExtraDetailModel()
				   {
					   SubExtrasDetailID = SE.SubExtrasDetailID
				   }).ToList();

				// Nullable IDs, for the same reason as the no-plan branch, so Contains matches the
				// extra-quota column type.
				var assignedExtraDetailIDs = new List<int?>();
				foreach (var item in assignedExtras)
				{
					assignedExtraDetailIDs.Add(item.SubExtrasDetailID);
				}


				model.listExtraPlanQuotaModel = db.ExtraPlanQuotas.Where(q => assignedExtraDetailIDs.Contains(q.SubExtrasDetailID) && q.VisiblePublic == true)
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

			// Every branch selects the VOIP and hardware options extras groups, so the family does not
			// change the result here.
			var lstextraIDS = new List<int>() { (int)signUpModel.enumExtras.VOIP, (int)signUpModel.enumExtras.HardwareOptions };

			if ((planNamesID == (int)signUpModel.enumPlanNames.NationalADSL2) || (planNamesID == (int)signUpModel.enumPlanNames.RegionalADSL2) || (planNamesID == (int)signUpModel.enumPlanNames.BundleADSLHomephone) || (planNamesID == (int)signUpModel.enumPlanNames.BundleADSLVOIP) || (planNamesID == (int)signUpModel.enumPlanNames.BundleADSLHomephonePlusVOIP) || (planNamesID == (int)signUpModel.enumPlanNames.NBNFibre12MDownload) || (planNamesID == (int)signUpModel.enumPlanNames.NBNFibre25MDownload) || (planNamesID == (int)signUpModel.enumPlanNames.NBNFibre50MDownload) || (planNamesID == (int)signUpModel.enumPlanNames.NBNFibre100MDownload))
			{
				lstextraIDS = new List<int>() { (int)signUpModel.enumExtras.VOIP, (int)signUpModel.enumExtras.HardwareOptions };
			}
			else if ((planNamesID == (int)signUpModel.enumPlanNames.NakedDSL) || (planNamesID == (int)signUpModel.enumPlanNames.DorleNixResidential) || (planNamesID == (int)signUpModel.enumPlanNames.DorleNixBusiness))
			{
				lstextraIDS = new List<int>() { (int)signUpModel.enumExtras.VOIP, (int)signUpModel.enumExtras.HardwareOptions };
			}

			// Left as a query; it runs when the view enumerates listSubExtraModel.
			var extra = db.SubExtras
					   .Where(SE => lstextraIDS.Contains((int)SE.ExtrasID))
					   .Select(SE => new SubExtraDetailModel()
					   {
						   SubExtrasID = SE.SubExtrasID,
						   SubExtrasName = SE.SubExtrasName

					   });

			// In the join below, both keys are cast to int inside anonymous types because the two
			// sides must have identical member types to be compared.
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
			// Public hardware groups. Each one adds exactly one comma-terminated entry to
			// strSubHardwareDetailID, in this order.
			var listOfSubHardware = db.SubHardwares.Where(SE => SE.VisiblePublic == true)
				   .Select(SE => new SubHardwareDetailModel()
				   {
					   SubHardwareID = SE.SubHardwareID

				   }).ToList();

			var userHardwareDetails = db.SubHardwareDetailAssignToUsers.Where(ext => ext.UserID == id)
					   .Select(ext => new SubHardwareDetailModel()
					   {
						   SubHardwareDetailID = ext.SubHardwaresDetailID
					   }).ToList();

			var userHardwareDetailIDs = new List<int>();
			foreach (var item in userHardwareDetails)
			{
				userHardwareDetailIDs.Add(item.SubHardwareDetailID);
			}


			// Maps the user's assigned hardware details to their groups. It is left as a query, so
			// it is executed again on every pass of the outer loop below.
			var userHardwareGroups = db.SubHardwaresDetails.Where(SED => userHardwareDetailIDs.Contains(SED.SubHardwareDetailID))
			
				.Select(SED => new SubHardwareDetailModel()
				{
					SubHardwareID = SED.SubHardwareID,
					SubHardwareDetailID = SED.SubHardwareDetailID
				});


			foreach (var item in listOfSubHardware)
			{
				string groupHardware = string.Empty;

				foreach (var items in userHardwareGroups)
				{
					if (item.SubHardwareID == items.SubHardwareID)
					{
						int subHardwaredetailID = items.SubHardwareDetailID;
						// SingleOrDefault gives the type's default when no row matches, and throws
						// if the user has more than one row for the same detail.
						var quantity = (from Q in db.SubHardwareDetailAssignToUsers
										where Q.UserID == id
										  && Q.SubHardwaresDetailID == subHardwaredetailID
										select Q.Quantity).SingleOrDefault();

						// Each matching detail adds "detailID&quantity#". A group holding detail 7
						// (quantity 2) and detail 9 (quantity 1) builds "7&2#9&1#".
						groupHardware += subHardwaredetailID + "&" + quantity + "#"; //  by default it is 0
					}
				}

				if (!string.IsNullOrEmpty(groupHardware))
				{
					// Drops the trailing '#', giving "7&2#9&1,". If the property starts null, +=
					// treats it as empty.
					model.strSubHardwareDetailID += groupHardware.Substring(0, groupHardware.Length - 1) + ",";

				}
				else
				{
					var adslProvider = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					// '|' is written when exactly one of these holds: the provider is null, or its
					// text is "0". A provider of 0 gives false ^ true, so "|". A provider of 3
					// gives false ^ false, so "0".
					if (adslProvider == null ^ adslProvider.ToString() == "0")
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
			var userExtraDetails = db.SubExtrasDetailAssignToUsers
					   .Where(ext => ext.UserID == id)
					   .Select(ext => new SubExtraDetailModel()
					   {
						   SubExtrasDetailID = ext.SubExtrasDetailID
					   }).ToList();

			// assign these id in a List

			var userExtraDetailIDs = new List<int>();
			foreach (var item in userExtraDetails)
			{
				userExtraDetailIDs.Add(item.SubExtrasDetailID);
			}


			var userExtraGroups = db.SubExtrasDetails.Where(SED => userExtraDetailIDs.Contains(SED.SubExtrasDetailID))
				.Select(SED => new SubExtraDetailModel()
				{
					SubExtrasID = SED.SubExtrasID,
					SubExtrasDetailID = SED.SubExtrasDetailID

				});

			// Extras groups of the selected kinds. Both strSubExtrasDetailID and
			// strExtraPlanQuotaID get exactly one entry per group in this order, so the two
			// strings line up by position.
			var extraGroups = (from SE in db.SubExtras
									   where lstextraIDS.Contains((int)SE.ExtrasID)
									   select new SubExtraDetailModel()
									   {
										   SubExtrasID = SE.SubExtrasID,

									   }).ToList();


			foreach (var item in extraGroups)
			{
				string strSED = string.Empty;

				foreach (var items in userExtraGroups)
				{
					if (item.SubExtrasID == items.SubExtrasID)
					{
						// Only one detail ID is kept per extras group. If the user has several in
						// a group, the last one enumerated wins, unlike hardware where all are
						// joined.
						strSED = items.SubExtrasDetailID.ToString();
					}

				}
				if (!string.IsNullOrEmpty(strSED))
				{
					model.strSubExtrasDetailID += strSED + ",";
				}
				else
				{
					var adslProvider = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					// Same placeholder rule as for hardware: '|' when exactly one of "provider is
					// null" and "provider text is 0" is true, otherwise '0'.
					if (adslProvider == null ^ adslProvider.ToString() == "0")
					{
						model.strSubExtrasDetailID += "|,";
					}
					else
					{
						model.strSubExtrasDetailID += "0,";
					}
				}
			}

			var userExtraQuotas = db.ExtraPlanQuotaAssigntoUsers
					   .Where(ext => ext.UserID == id)
					   .Select(ext => new ExtraPlanQuotaModel()
					   {
						   ExtraPlanQuotaID = ext.ExtraPlanQuotaID
					   }).ToList();

			var userExtraQuotaIDs = new List<int>();
			foreach (var item in userExtraQuotas)
			{
				userExtraQuotaIDs.Add(item.ExtraPlanQuotaID);
			}


			// Maps the user's assigned extra quotas to their extras groups so they can be placed
			// by group below.
			var userExtraQuotaGroups = db.ExtraPlanQuotas.Where(SED => userExtraQuotaIDs.Contains(SED.ExtraPlanQuotaID))
				.Select(SED => new ExtraPlanQuotaModel()
				{
					SubExtrasID = SED.SubExtrasID,
					ExtraPlanQuotaID = SED.ExtraPlanQuotaID

				});

			// The quota groups are materialised so the nested loop doesn't query the database on every
			// inner pass.
			var userExtraQuotaGroupList = userExtraQuotaGroups.ToList();
			foreach (var item in extraGroups)
			{
				string strSED = string.Empty;

				foreach (var items in userExtraQuotaGroupList)
				{
					// Quotas whose group is null are skipped. As with details, the last matching
					// quota in a group is the one recorded.
					if (item.SubExtrasID == items.SubExtrasID && items.SubExtrasID != null)
					{
						strSED = items.ExtraPlanQuotaID.ToString();

					}

				}
				if (!string.IsNullOrEmpty(strSED))
				{
					model.strExtraPlanQuotaID += strSED + ",";
				}
				else
				{
					var adslProvider = db.Users.Where(ext => ext.ID == id).Select(ext => ext.ADSLprovider).SingleOrDefault();
					// Same '|' or '0' placeholder rule as the two loops above.
					if (adslProvider == null ^ adslProvider.ToString() == "0")
					{
						model.strExtraPlanQuotaID += "|,";
					}
					else
					{
						model.strExtraPlanQuotaID += "0,";
					}
				}
			}



			// Directory listing and connection method dropdowns are built in memory, like the ADSL
			// list, so ToString runs on loaded rows.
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

			  


		
			// The view name is given explicitly, so the same view is used however the action is
			// reached.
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
