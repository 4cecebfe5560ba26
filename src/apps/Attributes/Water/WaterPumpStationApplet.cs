/*
 * Drives creation of a water pump station asset. SetDefaultValues registers a new pump station
 * component in CompList under the m_ASSET key, and OnNextFromCreateAsset and FinishRule later
 * fetch it by that key. Both of those methods check the entered unit ID with DoesUnitIDExist
 * before they go on. FinishRule then adds the asset, updates associated assets and reports success
 * through the status applet. DuplicateCollections copies link components by type code, and
 * DeleteGridData removes the link component named by a grid's deleted key.
 */
using System;

using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;
using Welririx.Utilities;

namespace Welririx.AssetManagement.Water
{
	public class WaterPumpStationApplet : Welririx.AssetManagement.AssetManagementApplet
	{
		/// <summary>
		/// Used as the CompList key in SetDefaultValues and in both GetByID calls, so all three
		/// must agree.
		/// </summary>
		protected override string m_ASSET 
		{	
			get { return "WaterPumpStation"; }
		}

		public override string CreatePageURL
		{
			get { return PagePath + "/WaterPumpStation/CreateWaterPumpStationAsset.aspx"; }
		}
		
		/// <summary>
		/// Returns the asset add URL
		/// </summary>
		public override string AddPageURL
		{
			get { return PagePath + "/WaterPumpStation/WaterPumpStationAdd.aspx"; }
		}

		/// <summary>
		/// Check whether an asset with the specified ID exists
		/// </summary>
		protected bool DoesUnitIDExist(string UnitID)
		{	
			Result result = Result.Success;
			IWaterPumpStation oAsset = (IWaterPumpStation)NewComponent("Welririx.AssetManagement.Water.WaterPumpStation");
				
			oAsset.ID= UnitID;
			result = oAsset.LoadByID();
			// Only a no-data result counts as a free ID. Any other result from LoadByID, including
			// other errors, returns true.
			if(result.IsNoDataFound)
			{
				return false;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Add the various collection to the new asset
		/// </summary>
		protected override Result DuplicateCollections(IAsset oDestAsset, IAsset oSrcAsset)
		{
			Result result = Result.Success;
			
			// Only ComponentType.Code is copied into each new link component, so a source holding
			// two components yields two new ones with the same codes.
			foreach (IWPSLinkComponent oSrcLnkComp in oSrcAsset.WPSLinkComponents)
			{
				IWPSLinkComponent oDestLnkComp = (IWPSLinkComponent)NewComponent("Welririx.AssetManagement.Water.WPSLinkComponent");
				oDestLnkComp.ComponentType.Code = oSrcLnkComp.ComponentType.Code;
				result += oDestAsset.WPSLinkComponents.Add(oDestLnkComp);
			}

			// The returned value is the base call's result alone. Results from the Add calls above
			// are not carried into it.
			result = base.DuplicateCollections(oDestAsset, oSrcAsset);

			return result;
		}


		/// <summary>
		/// Set Default values
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();
			if(result.IsSuccess)
			{
				IWaterPumpStation oAsset = (IWaterPumpStation)NewComponent("Welririx.AssetManagement.Water.WaterPumpStation");
				oAsset.AutoLoad = false;
				oAsset.ProcessCollectionsRecursively = true;
				// The component is registered under m_ASSET only when the base defaults succeed,
				// so GetByID can return null later.
				CompList.Add(oAsset, m_ASSET);	
			}
			return result;
		}

		/// <summary>
		/// Perform any initial required settings for the created asset.
		/// </summary>
		protected override Result InitialLoad()
		{
			
			Result result = Result.Success;
			SetViewTabTitle(GetLocalString("CreateAssetTitle"));
			
			result = base.InitialLoad(78);
			
			if (result.IsSuccess)
			{
				// The dropdowns are filled only after a successful base load. Each result is added
				// to the running result, so one failure shows in the return value.
				result += LoadUOMDropDownBox("ddbWetWellVolumeUOM", "VOLUME");
				result += LoadUOMDropDownBox("ddbWetWellElevationUOM", "LENGTH");
				result += LoadUOMDropDownBox("ddbOverflowElevation", "LENGTH");
				result += LoadUOMDropDownBox("ddbPumpCapacity", "VOLUME");
				result += LoadUOMDropDownBox("ddbPumpDischarge", "LENGTH");
			}
			return result;
		}


		/// <summary>
		/// Next button action and Numbering setup
		/// </summary>
		public override Result OnNextFromCreateAsset()
		{	
			Result result = Result.Success;

			if (ValidatePageControls())
			{
				IWaterPumpStation oAsset = (IWaterPumpStation)CompList.GetByID(m_ASSET);
	
				// If validation fails or no component is registered, Success is returned and the
				// page does not advance.
				if (oAsset!= null)
				{	
					if(DoesUnitIDExist(oAsset.ID) )	
					{
						result = Result.Success;
						string strIDExistsMessage = "IDExists";
						result += LoadLocalString(ref strIDExistsMessage, "IDExists");
						// The duplicate ID is flagged on the EBUnitID field, and the base step is
						// skipped, so the user stays on this page.
						SetValidationMessage("EBUnitID", strIDExistsMessage);
					}
					else
					{
						result = base.OnNextFromCreateAsset();
					}
				}
			}
			return result;	
		}

		/// <summary>
		/// Check each asset before saving
		/// and it handles the saving task
		/// </summary>
		public Result FinishRule()
		{
			Result result = Result.Success;
			
			try			
			{			
				if(ValidatePageControls())
				{
					// Validate any child applets on the page
					result = ValidateChildApplets();
					// The code goes on only when the child applets report success at Information
					// severity.
					if (result.IsSuccess && result.Severity == ResultSeverity.Information)
					{
						IWaterPumpStation oAsset = (IWaterPumpStation)CompList.GetByID(m_ASSET);						
						if(oAsset!= null)
						{
							if(DoesUnitIDExist(oAsset.ID) )	
							{
								result = Result.Success;
								//must include "IDExists" in local message table
								string strIDExistsMessage = "IDExists";
								result += LoadLocalString(ref strIDExistsMessage, "IDExists");
								OpenMessageBox(strIDExistsMessage);
							}
							else
							{
								result += oAsset.AddAsset();
								if(result.IsSuccess)
								{
									result += UpdateAssocAssets(oAsset.AssetKey);
								}
								if (result.IsSuccess)
								{
									// ReturnToHomePage is called before the status applet is
									// invoked, and only when the page is not a new window.
									if (!IsNewWindow)
									{
										ReturnToHomePage();
									}
									// The key and ID are read after AddAsset so that the status
									// applet receives the saved values.
									int assetKey = oAsset.AssetKey;
									string assetID = oAsset.ID;
									//Inform the Status Applet that Add was Successful
									string strSuccessMessageID = "SuccessAdded";
									result += LoadLocalString(ref strSuccessMessageID,"SuccessAdded");
									CallChildApplet(
										"Welririx.AssetManagement.AssetManagementStatusApplet", 
										null, 
										true, 
										assetKey,
										strSuccessMessageID,
										assetID,
										"Welririx.AssetManagement.Water.WaterPumpStationInfoViewerApplet",
										assetKey);
									IsClean = true;
								}
							}
						}
					}
				}
			}
			catch(Exception oExp)
			{
				// An exception is shown in an error box, and the method returns whatever result
				// was set before it was thrown.
				OpenErrorBox(oExp);
			}
			return result;
		}

		public Result DeleteGridData()
		{
			Result result = Result.Success;
			// VContext.SourceID names the grid whose state supplies the bind path and the deleted
			// keys.
			GridState gs = GetControlValue(VContext.SourceID) as GridState;
			bool updateDb = true;
			
			if (gs != null)
			{	
				ComponentCollection col = GetComponentProperty(gs.Bind) as ComponentCollection;
		
				if (col != null)
				{
					// Only the first deleted key is used. It is compared as a string with each
					// ComponentType.Code, and the loop stops after the first successful removal.
					object nodeID = gs.DeletedKeys[0];

					foreach (IComponent oComp in col)
					{
						IWPSLinkComponent oLinkComp = oComp as IWPSLinkComponent;
						if(oLinkComp.ComponentType.Code == nodeID.ToString())
						{
							result = col.Remove(oComp);
							if (result.IsSuccess)
							{
								break;
							}
						}
					}


					if (result.IsSuccess)
					{
						// updateDb is always true here, so a successful removal is always followed
						// by AcceptEdits and then Refresh(true).
						if (updateDb)
						{
							result = gs.AcceptEdits();
						}
					}

					if (result.IsSuccess)
					{
						result = gs.Refresh(true);
					}
				}
				else
				{
					result = new Result(30136L, ResultSeverity.Error, "Could not find component collection " + gs.Bind);
				}
			}
			else
			{
				result = new Result(30135L, ResultSeverity.Error, "Could not find grid " + VContext.SourceID);
			}

			return result;
		}		
		
	}
}
