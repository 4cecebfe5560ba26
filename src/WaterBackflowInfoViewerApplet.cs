/*
 * Shows and edits an existing water backflow preventer in an info viewer window. SetDefaultValues
 * registers a preventer component under m_ASSET, and InitView relies on it: InitView sets its
 * AssetKey from the passed key, loads it, and opens the viewer page only if the load succeeded.
 * InitialLoad assigns every tab to this applet instance, loads the location tab's content, and
 * runs the keyed base load for asset type 38. Each Rule_swp method fills one tab from its own
 * control path, and DefaultUpdateRule stops an update whose ID duplicates another asset's.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Info viewer applet for a Water Backflow Preventer.
	/// </summary>
	public class WaterBackflowInfoViewerApplet : AssetInfoViewerApplet
	{
		/// <summary>
		/// Component ID shared by SetDefaultValues, InitView, InitialLoad and DefaultUpdateRule; it
		/// matches the m_ASSET value in WaterBackflowApplet.
		/// </summary>
		private const string m_ASSET = "WaterBackflowPreventer";
		
		#region Public Properties
		protected override string m_APP_CREATESERVINSP
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFCreateServiceInspApplet";
			}
		}

		protected override string m_APP_CREATEASSET
		{
			get
			{
				return "Welririx.AssetManagement.Water.WaterBackflowApplet";
			}
		}

		protected override string m_PAGE_INFOVIEWER
		{
			get
			{
				return PagePath + "/WaterBackflow/WaterBackflowInfoViewer.aspx";		        
			}
		}
		
		#endregion

		#region Protected Methods
		
		/// <summary>
		/// Create a new associated assets component.
		/// </summary>
		/// <returns></returns>
		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;
			try 
			{
				result = base.SetDefaultValues();
				// The preventer is added even when the base defaults fail. If an exception occurs,
				// the error box opens and the method returns the last result set, which is Success
				// if the base call itself threw.
				CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterBackflowPreventer", Context.CurrentUser), m_ASSET);
			}
			catch(Exception e)
			{
				OpenErrorBox(e);
			}
			return result;
		}
		#endregion

		#region Public Methods
		
		/// <summary>
		/// Displays the Info Viewer
		/// </summary>
		/// <param name="objKey">PK original source table</param>
		/// <returns>Success/Failure</returns>
		public override Result InitView(object objKey) 
		{
			Result result = Result.Success;
			try 
			{
				// InitInfoViewer runs before the component is fetched; the key is then cast to int
				// and set on the component before LoadByKey.
				InitInfoViewer(objKey, m_ASSET);
				int key = Converter.CastToInt(objKey);
				//
				// load the retrieved component data
				//
				IWaterBackflowPreventer asset = (IWaterBackflowPreventer) CompList.GetByID(m_ASSET);
				
				// If no component is registered under m_ASSET, this assignment throws on the null
				// reference, and the catch below shows an error box.
				asset.AssetKey = key;
				result = asset.LoadByKey();

				if (result.IsSuccess)
				{
					// The window opens only after a successful load; a failed load shows a message
					// and returns the failing result.
					result = OpenWindow(PagePath + "/WaterBackflow/WaterBackflowInfoViewer.aspx",Width,Height);
				}
				else
				{
					OpenMessageBox("Could not open InfoViewer: failed to load water backflow preventer.");
				}

			}
			catch(Exception e)
			{
				OpenErrorBox(e);
			}

			return result;
		}

		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			
			TabPane tabC = (TabPane) FindControl("TPViewer");
				
			if ( tabC != null)
			{
				// Every tab gets this applet's instance ID. Only the tab whose Method is
				// "Rule_swpLocation" is loaded here, and its load result replaces result.
				foreach (TabPage tabP in tabC.Controls)
				{
					tabP.AppletId = this.VContext.InstanceId;

					switch(tabP.Method)
					{							
						case "Rule_swpLocation": 
							result = tabP.LoadContent(PagePath + "/WaterBackflow/WBFViewer_Location.ascx"); 
							break;
						default: break;
					}
				}
			}

			IWaterBackflowPreventer asset = (IWaterBackflowPreventer) CompList.GetByID(m_ASSET);

			if (asset != null)
			{
				// If TPViewer is not found, the tab step is skipped. The keyed base load runs only
				// when the preventer is registered, and its result is added to the result of the
				// tab step.
				result += this.InitialLoad(asset.AssetKey, 38);
			}

			return result;
		}
		
		protected override Result InitialLoad(string id)
		{
			Result result = Result.Success;

			// The UOM drop-down is loaded before the base load, and both results are accumulated
			// with +=.
			result += this.LoadUOMDropDownBox("ddbBackflowSizeUOM", "LENGTH");

			result += base.InitialLoad(id);

			return result;
		}

		public override Result DefaultUpdateRule()
		{
			Result result = Result.Success;

			IWaterBackflowPreventer asset = (IWaterBackflowPreventer) CompList.GetByID(m_ASSET);

			if (asset != null)
			{
				// On a duplicate ID the result is Success, the message is set on EBUnitID, and the
				// base update is not run.
				if (IsDuplicateID(asset))
				{
					// IDExists
					result = Result.Success;

					string strMessage = "IDExists";
					result += LoadLocalString(ref strMessage, "IDExists");
					SetValidationMessage("EBUnitID", strMessage);
				}
				else if (result.IsSuccess)
				{
					result = base.DefaultUpdateRule();
				}
			}
			return result;
		}

		#endregion


		#region Public Rule Methods

		/// <summary>
		/// Fills the location tab.
		/// </summary>		
		/// <returns>Success/Failure</returns>
		public Result Rule_swpLocation(params object[] keys)
		{
			Result result = Result.Success;

			// Expects keys[0] to be a string. An empty keys array or a non-string first key throws
			// here, and the same holds for the other Rule_swp methods.
			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterBackflow/WBFViewer_Location.ascx");

			return result;
		}

		public Result Rule_swpStructural(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterBackflow/WBFViewer_Structural.ascx");

			return result;
		}

		public Result Rule_swpAssociated(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterBackflow/WBFViewer_Associated.ascx");

			// Since we are using the AssociatedLinksPage2, we have to manually
			// reload the safety message collection.
			result += LoadSafetyMessageCollection();

			return result;
		}

		public Result Rule_swpAttach(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterBackflow/WBFViewer_Attachment.ascx");

			return result;
		}

		public Result Rule_swpComments(params object[] keys)
		{
			Result result = Result.Success;

			result = FillTab(VContext.SourceID, (string) keys[0], PagePath + "/WaterBackflow/WBFViewer_Comments.ascx");

			return result;
		}

		#endregion		
	}
}
