/*
 * Drives creation of a water backflow preventer asset. SetDefaultValues registers a preventer
 * component under the m_ASSET ID. OnNextFromCreateAsset and FinishRule both validate the page,
 * fetch that component and reject a unit ID already held by a stored asset before moving on.
 * FinishRule then adds the asset, updates associated assets, and opens the status and info viewer
 * applets for the new asset key.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Summary description for WaterBackflowApplet.
	/// </summary>
	public class WaterBackflowApplet : AssetManagementApplet
	{
		#region Public Properties
		protected override string m_ASSET
		{
			get
			{
				return "WaterBackflowPreventer";
			}
		}

		public override string CreatePageURL
		{
			get
			{
				return PagePath + "/WaterBackflow/CreateWaterBackflowAsset.aspx"; 
			}
		}

		public override string AddPageURL
		{
			get
			{
				return PagePath + "/WaterBackflow/WaterBackflowAdd.aspx";
			}
		}
		#endregion
		#region Protected Methods
		
		/// <summary>
		/// Loads a fresh preventer by the given ID and treats any result other than no-data as
		/// existing. For example, an ID that loads returns true, while an ID with no stored row
		/// returns false.
		/// </summary>
		protected bool DoesUnitIDExist(string UnitID)
		{
			Result result = Result.Success;

			IWaterBackflowPreventer asset = (IWaterBackflowPreventer)NewComponent("Welririx.AssetManagement.Water.WaterBackflowPreventer");
			asset.ID = UnitID;
			result = asset.LoadByID();

			return !result.IsNoDataFound;
		}
		
		protected override Result SetDefaultValues() // in Create mode, called only by AMApplet.GetData()
		{
			Result result = base.SetDefaultValues();

			// The preventer is created and registered only when the base defaults succeed.
			if (result.IsSuccess)
			{
				IWaterBackflowPreventer asset = (IWaterBackflowPreventer) this.NewComponent("Welririx.AssetManagement.Water.WaterBackflowPreventer");
				asset.AutoLoad = false;
				asset.ProcessCollectionsRecursively = true;
				CompList.Add((IComponent) asset, m_ASSET);
			}

			return result;
		}

		protected override Result InitialLoad()	// in Create mode, called only by CreateAsset.aspx
		{
			Result result = Result.Success;

			SetViewTabTitle(GetLocalString("CreateAssetTitle"));
			// The title is set before loading, and 38 is the asset type value shared with the
			// other water backflow applets. The UOM drop-down is filled only if this base load
			// succeeded.
			result = base.InitialLoad(38);

			if (result.IsSuccess)
			{
				result += this.LoadUOMDropDownBox("ddbBackflowSizeUOM", "LENGTH");
			}

			return result;
		}
		
		public override Result OnNextFromCreateAsset()
		{
			Result result = Result.Success;

			// If validation fails, or no preventer is registered, the method returns Success
			// without advancing and without setting a message here.
			if (ValidatePageControls() == true)
			{
				IWaterBackflowPreventer pWaterBackflowPreventer = (IWaterBackflowPreventer) CompList.GetByID(m_ASSET);

				if (pWaterBackflowPreventer != null)
				{
					if (DoesUnitIDExist( pWaterBackflowPreventer.ID ) == true)
					{
						// IDExists
						result = Result.Success;

						// On a duplicate ID the result is reset to Success and the message is
						// shown against EBUnitID, so the base step that advances is not called.
						// strMessage starts as the key and is replaced by reference.
						string strMessage = "IDExists";
						result += LoadLocalString(ref strMessage, "IDExists");
						SetValidationMessage("EBUnitID", strMessage);
					}
					else
					{
						result = base.OnNextFromCreateAsset();
					}
				}
			}
		
			return result;
		}
		
		#endregion
		#region Public Rule Methods

		public Result FinishRule()
		{
			Result result = Result.Success;

			try
			{
				if (ValidatePageControls() == true)
				{
					result = ValidateChildApplets();
					
					// Requires both IsSuccess and a Success severity, so a passing child
					// validation that carries a lower severity still stops the finish.
					if (result.IsSuccess == true && result.Severity == ResultSeverity.Success)
					{
						IWaterBackflowPreventer pWaterBackflowPreventer = (IWaterBackflowPreventer) CompList.GetByID(m_ASSET);

						if (pWaterBackflowPreventer != null)
						{
							if (DoesUnitIDExist( pWaterBackflowPreventer.ID ) == true)
							{
								// IDExists
								result = Result.Success;

								string strMessage = "IDExists";
								result += LoadLocalString(ref strMessage, "IDExists");
								// Unlike OnNextFromCreateAsset, a duplicate here is reported in a
								// message box rather than on the field.
								OpenMessageBox(strMessage);

							}
							else
							{
								result += pWaterBackflowPreventer.AddAsset();

								if (result.IsSuccess)
								{
									// Associated assets are updated only after AddAsset succeeds,
									// using the AssetKey read from the component after the add.
									result += UpdateAssocAssets(pWaterBackflowPreventer.AssetKey);
								}

								if (result.IsSuccess)
								{
									// When not in a new window, ReturnToHomePage is called before
									// the status and viewer applets are opened; the key and ID are
									// then read from the same component.
									if (this.IsNewWindow == false)
									{
										ReturnToHomePage();
									}

									int intAssetKey = pWaterBackflowPreventer.AssetKey;
									string strAssetID	= pWaterBackflowPreventer.ID;

									// SuccessAdded
									string strMessage = "SuccessAdded";
									result += this.LoadLocalString(ref strMessage, "SuccessAdded");

									CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, new object[] { true, intAssetKey, strMessage, strAssetID});
									
									CallChildApplet("Welririx.AssetManagement.Water.WaterBackflowInfoViewerApplet", null, new object[] {intAssetKey});
									this.IsClean = true;
								}	
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception opens an error box, and the method returns the result as it stood
				// before the throw.
				OpenErrorBox(ex); 
			}
			return result;
		}
		#endregion

	}
}
