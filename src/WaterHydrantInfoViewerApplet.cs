/*
 * Shows one water hydrant asset in a tabbed info viewer. SetDefaultValues registers a new hydrant
 * component in CompList under m_ASSET. InitView and the update and loading rules read that
 * component back by the same key. InitView loads the hydrant by key and opens the viewer page, and
 * InitialLoad prepares tab pages and unit-of-measure drop-downs. Each Rule_swp method fills one
 * tab with its user control, and some also refill a related grid. The four grid loaders look up
 * the hydrant's main line, query related water mains, valves, hydrants or critical services, and
 * write rows either into the live grid control or into its stored GridState when the control is
 * not on the page.
 */
using System;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web.Controls;
using Welririx.AssetManagement;
using System.Data;
using Welririx.Core.Data;
using Welririx.Core.UserInfo;
using Welririx.UI.Web;
using Welririx.Office.Global;
 

namespace Welririx.AssetManagement.Water 
{
	public class WaterHydrantInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
	{
 		#region Constuctor, AppletType
		/// <summary>
		/// Key under which the hydrant component is stored in and fetched from CompList, and the
		/// asset name passed to InitInfoViewer.
		/// </summary>
		const string m_ASSET = "WaterHydrant";
		/// <summary>
		/// These overrides supply the base viewer with the type names of the related
		/// service-inspection and create applets and with the viewer page path.
		/// </summary>
		protected override string m_APP_CREATESERVINSP {get{return "Welririx.AssetManagement.Water.WHYCreateServiceInspApplet";}}
		protected override string m_APP_CREATEASSET {get{return "Welririx.AssetManagement.Water.WaterHydrantApplet";}}
		protected override string m_PAGE_INFOVIEWER { get { return PagePath + "/WaterHydrant/WaterHydrantInfoViewer.aspx"; } }

		#endregion

		#region General Methods
		protected override Result SetDefaultValues()
		{
			Result result = Result.Success;
			try
			{
				result = base.SetDefaultValues();
				// The component is added whether or not the base defaults succeeded, so the base
				// result is returned unchanged alongside the registration.
				CompList.Add( NewComponent("Welririx.AssetManagement.Water.WaterHydrant", Context.CurrentUser), m_ASSET);
			}
			catch (Exception e)
			{
				// Errors are shown in a box rather than rethrown; the returned result is whatever
				// was assigned before the exception.
				OpenErrorBox (e);
			}
			return result;
		}
		/// <summary>
		/// Loads the registered hydrant by the given key and opens the viewer window only when
		/// loading succeeds; on failure it shows a message and returns the failing load result.
		/// </summary>
		public override Result InitView(object objKey)
		{
			Result result = Result.Success;
			try
			{
                
				base.InitInfoViewer(objKey, m_ASSET);
				int key = Converter.CastToInt(objKey);
				// Relies on SetDefaultValues having registered a component under m_ASSET; the hard
				// cast fails if a different type is stored there.
				IWaterHydrant iWaterHydrant = (IWaterHydrant)CompList.GetByID(m_ASSET);
				iWaterHydrant.AssetKey = key;					
				result = iWaterHydrant.LoadByKey();
				if (result.IsSuccess)
				{
					// Opens the same page path that m_PAGE_INFOVIEWER returns, sized by the
					// applet's Width and Height.
					result = OpenWindow(PagePath + "/WaterHydrant/WaterHydrantInfoViewer.aspx" ,Width,Height);
				}
				else
				{
					OpenMessageBox("Could not open InfoViewer: failed to load water hydrant."); 
				}
			}
			catch (Exception e)
			{
				OpenErrorBox (e);
			}
			return result;
		}
		#endregion

		#region LoadingPage Methods
		/// <summary>
		/// Tags every tab page with this applet's instance id and eagerly loads content only for
		/// the tab whose Method is Rule_swpLocation. The other tabs get their content when their
		/// rule method runs FillTab. Then it continues with the key-based overload for the
		/// registered hydrant.
		/// </summary>
		protected override Result InitialLoad()
		{
			Result result = Result.Success;
			TabPane tbTPViewer = (TabPane)FindControl("TPViewer");
			if(tbTPViewer!=null)
			{
				// Every child of TPViewer is cast to TabPage by the foreach, so a child of any
				// other type raises an invalid-cast exception.
				foreach (TabPage tbPage in tbTPViewer.Controls)
				{	
					// Setting AppletId ties each tab back to this applet instance.
					tbPage.AppletId = VContext.InstanceId;
					string method; 
					method = tbPage.Method;
					switch (method)
					{
						case "Rule_swpLocation" :
							// Assignment rather than +=, so only the location tab's load status
							// reaches the later accumulation.
							result = tbPage.LoadContent (PagePath + "/WaterHydrant/HYViewer_Location.ascx");
							break;
					}
				}
			}			
			IWaterHydrant iWaterHydrant = (IWaterHydrant) CompList.GetByID(m_ASSET);
			if(iWaterHydrant!=null)
			{
				// Skipped when no hydrant is registered; its result is combined with the
				// tab-loading status.
				result += InitialLoad(iWaterHydrant.AssetKey,12);
			}
			return result;
		}

		/// <summary>
		/// Fills five unit-of-measure drop-downs from the LENGTH category before the base load
		/// runs, accumulating each status with +=.
		/// </summary>
		protected override Result InitialLoad(string id)
		{					
			Result result= Result.Success;
			result += LoadUOMDropDownBox("ddbHeightUOM",           "LENGTH");
			result += LoadUOMDropDownBox("ddbBarrelSizeUOM",       "LENGTH");
			result += LoadUOMDropDownBox("ddbOutletSizeUOM",       "LENGTH");
            result += LoadUOMDropDownBox("ddbFeederLengthUOM",     "LENGTH");
            result += LoadUOMDropDownBox("ddbFeederDiameterUOM",   "LENGTH");
            result += base.InitialLoad(id);
			return result;
		}
		#endregion

 		#region Navigation Buttons
		/// <summary>
		/// After the base navigation, reloads at most one related grid: the first of affected
		/// mains, valves, affected hydrants and critical services whose decorated name resolves. A
		/// null decorated name is treated as that grid not being present, which moves the check to
		/// the next grid. The reload happens only when the grid has stored state and the base
		/// navigation succeeded.
		/// </summary>
		public override Result InfoNextButtonClicked(object val,bool windowClosed)
		{						
			Result result = Result.Success;
			result = base.InfoNextButtonClicked(val, windowClosed);

			string gridDecoratedName = GetDecoratedName("gdAffectedWaterMains");
			if (gridDecoratedName != null)
			{
				GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
				if (gdValue!=null && result.IsSuccess)
				{
					result += LoadAffectedWaterMainsGrid();
				}
			}
			else
			{
				gridDecoratedName = GetDecoratedName("gdValves");
				if (gridDecoratedName != null)
				{
					GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
					if (gdValue!=null && result.IsSuccess)
					{
						result += LoadValvesGrid();
					}
				}
				else
				{
					gridDecoratedName = GetDecoratedName("gdAffectedHydrants");
					if (gridDecoratedName != null)
					{
						GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
						if (gdValue!=null && result.IsSuccess)
						{
							result += LoadAffectedHydrantsGrid();
						}
					}
					else
					{
						gridDecoratedName = GetDecoratedName("gdCriticalServices");
						if (gridDecoratedName != null)
						{
							GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
							if (gdValue!=null && result.IsSuccess)							{
								result += LoadAffectedCriticalServicesGrid();
							}
						}
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Mirrors InfoNextButtonClicked for backward navigation, with the same grid order and
		/// conditions.
		/// </summary>
		public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
		{									
			Result result = Result.Success;
			result = base.InfoPreviousButtonClicked(val, windowClosed);
	
			string gridDecoratedName = GetDecoratedName("gdAffectedWaterMains");
			if (gridDecoratedName != null)
			{
				GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
				if (gdValue!=null && result.IsSuccess)
				{
					result += LoadAffectedWaterMainsGrid();
				}
			}
			else
			{
				gridDecoratedName = GetDecoratedName("gdValves");
				if (gridDecoratedName != null)
				{
					GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
					if (gdValue!=null && result.IsSuccess)
					{
						result += LoadValvesGrid();
					}
				}
				else
				{
					gridDecoratedName = GetDecoratedName("gdAffectedHydrants");
					if (gridDecoratedName != null)
					{
						GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
						if (gdValue!=null && result.IsSuccess)
						{
							result += LoadAffectedHydrantsGrid();
						}
					}
					else
					{
						gridDecoratedName = GetDecoratedName("gdCriticalServices");
						if (gridDecoratedName != null)
						{
							GridState gdValue = (GridState)GetControlValue(gridDecoratedName);
							if (gdValue!=null && result.IsSuccess)
							{
								result += LoadAffectedCriticalServicesGrid();	
							}
						}
					}
				}
			}
			return result;
		}
		#endregion
 
		#region Rule Methods
		/// <summary>
		/// Runs the base update only when IsDuplicateID reports no clash. On a clash it puts a
		/// localized message on EBUnitID and returns without updating. When no hydrant is
		/// registered it returns Success and does nothing.
		/// </summary>
		public override Result DefaultUpdateRule()
		{
			Result result = Result.Success;
			IWaterHydrant iWaterHydrant = (IWaterHydrant) CompList.GetByID(m_ASSET);
			if(iWaterHydrant!=null)
			{
				//verify hydrant id is unique
				if(IsDuplicateID(iWaterHydrant))
				{
					result = Result.Success;
					//duplicate id
					string errorMsg = "IDExists";        	
					result += LoadLocalString(ref errorMsg, "IDExists"); 
					SetValidationMessage("EBUnitID",errorMsg);
				}
				else if(result.IsSuccess)
				{
					result = base.DefaultUpdateRule();
				}
			}
			return result;
		}
		#region WaterHydrantInfoViewer_Load
		/// <summary>
		/// Each Rule_swp method expects keys[0] to be a string identifying the tab; an empty keys
		/// array throws IndexOutOfRangeException and a non-string throws an invalid cast. The tab
		/// content is filled using the viewer's source id.
		/// </summary>
		public Result Rule_swpLocation(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Location.ascx");
			return result;
		}

		public Result Rule_swpStructural(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Structural.ascx");
			return result;
		}

		public Result Rule_swpAssociated(params object[] keys)
		{
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Associated.ascx");
			// The associated tab also loads the safety message collection, combined into the same
			// result.
			result += LoadSafetyMessageCollection();
			return result;
		}

		public Result Rule_swpAffectedMains(params object[] keys)
		{			
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_AffectedWaterMains.ascx");
			// The grid loader runs after FillTab, so the tab's controls are in place when the
			// loader looks the grid up by ID.
			result += LoadAffectedWaterMainsGrid();
			return result;
		}

		public Result Rule_swpValves(params object[] keys)
		{			
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Valves.ascx");
			result += LoadValvesGrid();
			return result;
		}

		public Result Rule_swpAffectedHydrants(params object[] keys)
		{			
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_AffectedHydrants.ascx");
			result += LoadAffectedHydrantsGrid();
			return result;
		}

		public Result Rule_swpAffectedCriticalServices(params object[] keys)
		{			
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_AffectedCriticalServices.ascx");
			result += LoadAffectedCriticalServicesGrid();
			return result;
		}

		public Result Rule_swpAttach(params object[] keys)
		{			
			Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Attachment.ascx");
			return result;
		}

	    public Result Rule_swpComments(params object[] keys)
	    {
	        Result result = Result.Success;
			result = FillTab(VContext.SourceID,(String)keys[0], PagePath + "/WaterHydrant/HYViewer_Comments.ascx");
	        return result;
	    }
		#endregion

		#region Load Grids
		/// <summary>
		/// Finds the hydrant's main line and lists the water mains recorded against it in WMAFFC.
		/// Each main's from and to type and ID, qualifier and key are read by loading a WaterMain
		/// component per row. The stored grid state is cleared first, so a hydrant without a usable
		/// main line ends with an empty grid.
		/// </summary>
		protected Result LoadAffectedWaterMainsGrid()
		{
			Result result = Result.Success;					
			DataSet ds = new DataSet();

			//get hydrants main line
			int mainLineKey = 0;
			// A fresh component is loaded by m_AssetKey instead of using the one in CompList; if
			// creation returns null, mainLineKey stays 0 and the query is skipped.
			IWaterHydrant comp = (IWaterHydrant) NewComponent("Welririx.AssetManagement.Water.WaterHydrant");
			if(comp!=null)
			{
				comp.AssetKey = base.m_AssetKey;
				result += comp.LoadByKey();
				mainLineKey = comp.MainLine.AssetKey;//MainLine
			}

			//clear grids
			string gcValue = GetDecoratedName("gdAffectedWaterMains");	
			if (gcValue != null)
			{
				GridState gStateValue = (GridState)GetControlValue(gcValue);
				if (gStateValue !=null)
				{
					gStateValue.ClearData();
				}
			}

			// Main-line keys of 0 and 1 both skip the query; for example a hydrant whose main line
			// key is 1 leaves the cleared grid empty.
			if(mainLineKey>1)
			{
				//get watermains
				string sqlStr = "SELECT WMN.COMPKEY ";
				sqlStr +=	"FROM ASSETMANAGEMENT_WATER.COMPWMN WMN, ASSETMANAGEMENT_WATER.WMAFFC AFF ";
				sqlStr += "WHERE (AFF.WMKEY = " + mainLineKey.ToString() +" ) ";
				sqlStr +=	"AND AFF.WMAFFC = WMN.COMPKEY";
			
				string rowKey = "";
				// The live grid control is preferred; when FindControl cannot find it, the rows
				// are written into the grid's persisted GridState instead.
				Grid grid = (Grid)FindControl("gdAffectedWaterMains");				
				if (grid !=null)
				{
					result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
					if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
					{						
						// One WaterMain component is reused for every row, reloaded by each row's
						// key before its cells are written.
						IWaterMain waterMain = (IWaterMain) NewComponent("Welririx.AssetManagement.Water.WaterMain");
						if(waterMain!=null)
						{
							//set the grid	
							foreach ( DataRow row in ds.Tables[0].Rows)
							{
								waterMain.AssetKey = Converter.CastToInt(row.ItemArray[0]);
								waterMain.LoadByKey();
								rowKey = grid.AddRow(row.ItemArray[0]);
								if (rowKey!=null && rowKey.Length>0)
								{
									// Each SetCellData assignment replaces result, so the status
									// returned reflects the last cell written rather than an
									// accumulation.
									result = grid.SetCellData( rowKey, "gcFromType",		waterMain.UnitIDType.Description);
									result = grid.SetCellData( rowKey, "gcFromID",			waterMain.UnitIDAsset.ID);
									result = grid.SetCellData( rowKey, "gcToType",			waterMain.UnitID2Type.Description);
									result = grid.SetCellData( rowKey, "gcToID",			waterMain.UnitID2Asset.ID);
									result = grid.SetCellData( rowKey, "gcQualifier",		waterMain.AddressQualifier);
									result = grid.SetCellData( rowKey, "gcAssetsKey",		waterMain.AssetKey);
								}
							}
						}
					}
				}
				else
				{
					// The GridState is cleared again here before filling, so repeated calls do not
					// duplicate rows.
					gcValue = GetDecoratedName("gdAffectedWaterMains");
					if (gcValue != null)
					{						
						GridState gStateValue = (GridState)GetControlValue(gcValue);
						if (gStateValue !=null)
						{
							gStateValue.ClearData();
							result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
							if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
							{						
								IWaterMain waterMain = (IWaterMain) NewComponent("Welririx.AssetManagement.Water.WaterMain");
								if(waterMain!=null)
								{
									//set the grid	
									foreach ( DataRow row in ds.Tables[0].Rows)
									{
										waterMain.AssetKey = Converter.CastToInt(row.ItemArray[0]);
										waterMain.LoadByKey();
										rowKey = gStateValue.AddRow(row.ItemArray[0]);
										if (rowKey!=null && rowKey.Length>0)
										{
											result = gStateValue.SetCellData( rowKey, "gcFromType",		waterMain.UnitIDType.Description);
											result = gStateValue.SetCellData( rowKey, "gcFromID",		waterMain.UnitIDAsset.ID);
											result = gStateValue.SetCellData( rowKey, "gcToType",		waterMain.UnitID2Type.Description);
											result = gStateValue.SetCellData( rowKey, "gcToID",			waterMain.UnitID2Asset.ID);
											result = gStateValue.SetCellData( rowKey, "gcQualifier",	waterMain.AddressQualifier);
											result = gStateValue.SetCellData( rowKey, "gcAssetsKey",	waterMain.AssetKey);
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same flow as LoadAffectedWaterMainsGrid, but it lists valves linked to the main line
		/// through SOVALVES. The cells are filled straight from the query columns, with no per-row
		/// component load.
		/// </summary>
		protected Result LoadValvesGrid()
		{
			//get the main line of the hydrant
            Result result = Result.Success;
			DataSet ds = new DataSet();

			//get hydrants main line
			int mainLineKey = 0;
			IWaterHydrant comp = (IWaterHydrant) NewComponent("Welririx.AssetManagement.Water.WaterHydrant");
			if(comp!=null)
			{
				comp.AssetKey = base.m_AssetKey;
				result += comp.LoadByKey();
				mainLineKey = comp.MainLine.AssetKey;//MainLine
			}

			//clear grids
			string gcValue = GetDecoratedName("gdValves");	
			if (gcValue != null)
			{
				GridState gStateValue = (GridState)GetControlValue(gcValue);
				if (gStateValue !=null)
				{
					gStateValue.ClearData();
				}
			}

			if(mainLineKey>1)
			{
				//get valves
				string sqlStr = "SELECT WV.COMPKEY, WV.UNITID, WV.ADDRQUAL ";
				sqlStr +=	"FROM ASSETMANAGEMENT_WATER.COMPWV WV, ASSETMANAGEMENT_WATER.SOVALVES SV ";
				sqlStr += "WHERE (SV.WMKEY = " + mainLineKey.ToString() +" ) ";
				sqlStr +=	"AND WV.COMPKEY = SV.VALVEKEY";
			
				string rowKey = "";
				Grid grid = (Grid)FindControl("gdValves");				
				if (grid !=null)
				{
					result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
					if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
					{						
						//set the grid	
						foreach ( DataRow row in ds.Tables[0].Rows)
						{
							rowKey = grid.AddRow(row.ItemArray[0]);
							if (rowKey!=null && rowKey.Length>0)
							{
								// ItemArray indexes follow the SELECT order: 0 is COMPKEY, 1 is
								// UNITID, 2 is ADDRQUAL; the key is used both as the row key and
								// as the gcAssetsKey cell.
								result = grid.SetCellData( rowKey, "gcID",			row.ItemArray[1]);	
								result = grid.SetCellData( rowKey, "gcQualifier",	row.ItemArray[2]);
								result = grid.SetCellData( rowKey, "gcAssetsKey",	row.ItemArray[0]);	
							}
						}
					}					
				}
				else
				{
					//look for gridstate
					gcValue = GetDecoratedName("gdValves");
					if (gcValue != null)
					{						
						GridState gStateValue = (GridState)GetControlValue(gcValue);
						if (gStateValue !=null)
						{
							//clear Grid_StateValue
							gStateValue.ClearData();
							result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
							if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
							{						
								//set the grid	
								foreach ( DataRow row in ds.Tables[0].Rows)
								{
									rowKey = gStateValue.AddRow(row.ItemArray[0]);
									if (rowKey!=null && rowKey.Length>0)
									{
										result = gStateValue.SetCellData( rowKey, "gcID",			row.ItemArray[1]);	
										result = gStateValue.SetCellData( rowKey, "gcQualifier",	row.ItemArray[2]);		
										result = gStateValue.SetCellData( rowKey, "gcAssetsKey",	row.ItemArray[0]);	
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Lists hydrants whose MAINKEY is one of the mains recorded as affected by the hydrant's
		/// main line in WMAFFC, using the same clear, query and fill flow with the live grid or
		/// GridState.
		/// </summary>
		protected Result LoadAffectedHydrantsGrid()
		{
			Result result = Result.Success;					
			DataSet ds = new DataSet();

			//get hydrants main line
			int mainLineKey = 0;
			IWaterHydrant comp = (IWaterHydrant) NewComponent("Welririx.AssetManagement.Water.WaterHydrant");
			if(comp!=null)
			{
				comp.AssetKey = base.m_AssetKey;
				result += comp.LoadByKey();
				mainLineKey = comp.MainLine.AssetKey;//MainLine
			}

			//clear grids
			string gcValue = GetDecoratedName("gdAffectedHydrants");	
			if (gcValue != null)
			{
				GridState gStateValue = (GridState)GetControlValue(gcValue);
				if (gStateValue !=null)
				{
					gStateValue.ClearData();
				}
			}

			if(mainLineKey>1)
			{
				//get hydrants
				string sqlStr = "SELECT HY.COMPKEY, HY.UNITID, HY.ADDRQUAL ";
				// The hydrant being viewed can appear in its own list if its main is among the
				// affected mains, since no key is excluded.
				sqlStr +=	"FROM ASSETMANAGEMENT_WATER.COMPHY HY, ASSETMANAGEMENT_WATER.WMAFFC AFF ";
				sqlStr +=	"WHERE HY.MAINKEY = AFF.WMAFFC ";
				sqlStr += "AND (AFF.WMKEY = " + mainLineKey.ToString() +" )";
			
				string rowKey = "";
				Grid grid = (Grid)FindControl("gdAffectedHydrants");				
				if (grid !=null)
				{
					result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
					if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
					{						
						//set the grid	
						foreach ( DataRow row in ds.Tables[0].Rows)
						{
							rowKey = grid.AddRow(row.ItemArray[0]);
							if (rowKey!=null && rowKey.Length>0)
							{
								result = grid.SetCellData( rowKey, "gcID",			row.ItemArray[1]);	
								result = grid.SetCellData( rowKey, "gcQualifier",	row.ItemArray[2]);	
								result = grid.SetCellData( rowKey, "gcAssetsKey",	row.ItemArray[0]);	
							}
						}
					}					
				}
				else
				{
					//look for gridstate
					gcValue = GetDecoratedName("gdAffectedHydrants");
					if (gcValue != null)
					{						
						GridState gStateValue = (GridState)GetControlValue(gcValue);
						if (gStateValue !=null)
						{
							//clear Grid_StateValue
							gStateValue.ClearData();
							result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
							if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
							{						
								//set the grid	
								foreach ( DataRow row in ds.Tables[0].Rows)
								{
									rowKey = gStateValue.AddRow(row.ItemArray[0]);
									if (rowKey!=null && rowKey.Length>0)
									{
										result = gStateValue.SetCellData( rowKey, "gcID",			row.ItemArray[1]);	
										result = gStateValue.SetCellData( rowKey, "gcQualifier",	row.ItemArray[2]);	
										result = gStateValue.SetCellData( rowKey, "gcAssetsKey",	row.ItemArray[0]);	
									}
								}
							}
						}
					}
				}
			}			
			return result;
		}

		/// <summary>
		/// Lists service lines on the mains affected by the hydrant's main line that carry a
		/// critical-service code, joined to the code's phone number and description. It uses the
		/// same clear, query and fill flow as the other grid loaders.
		/// </summary>
		protected Result LoadAffectedCriticalServicesGrid()
		{
			Result result = Result.Success;
			DataSet ds = new DataSet();

			//get the hydrants WM
			int mainLineKey = 0;
			IWaterHydrant comp = (IWaterHydrant) NewComponent("Welririx.AssetManagement.Water.WaterHydrant");
			if(comp!=null)
			{
				comp.AssetKey = base.m_AssetKey;
				result += comp.LoadByKey();
				mainLineKey = comp.MainLine.AssetKey;//MainLine
			}

			//clear grids
			string gcValue = GetDecoratedName("gdCriticalServices");	
			if (gcValue != null)
			{
				GridState gStateValue = (GridState)GetControlValue(gcValue);
				if (gStateValue !=null)
				{
					gStateValue.ClearData();
				}
			}
			if(mainLineKey>1)
			{
				//get critical services
				string sqlStr =  "SELECT CS.CODE, CS.PHONE, CS.DESCRIPT, ";
				sqlStr +=  "WSL.UNITID, WSL.ADDRQUAL, WSL.COMPKEY ";
				sqlStr +=  "FROM ASSETMANAGEMENT_WATER.WATERCRITICALSERVICETYPE CS, ";
				sqlStr +=  "ASSETMANAGEMENT_WATER.WMAFFC AFF, ";
				sqlStr +=  "ASSETMANAGEMENT_WATER.COMPWSL WSL ";
				sqlStr += "WHERE (AFF.WMKEY = " + mainLineKey.ToString() +" )";
				sqlStr +=  "AND AFF.WMAFFC = WSL.MAINKEY ";
				// Because this is an inner-join equality, service lines with a null CRITSRV
				// produce no rows.
				sqlStr +=  "AND WSL.CRITSRV = CS.CODE ";


				string rowKey = "";
				string waterMainID = "";
				Grid grid = (Grid)FindControl("gdCriticalServices");				
				if (grid !=null)
				{
					result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
					if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
					{						
						//set the grid	
						foreach ( DataRow row in ds.Tables[0].Rows)
						{
							// Despite its name, waterMainID holds column 0, the critical-service
							// CODE; rows whose code is empty or a single space are skipped.
							waterMainID = (string)row.ItemArray[0];
							if(waterMainID!=null && waterMainID!="" && waterMainID!=" ")
							{
								// The row key is column 5, the service line COMPKEY, so two
								// service lines with the same critical-service code still get
								// separate rows.
								rowKey = grid.AddRow(row.ItemArray[5]);
								if (rowKey!=null && rowKey.Length>0)
								{
									result = grid.SetCellData( rowKey, "gcCriticalService",	row.ItemArray[0]);	
									result = grid.SetCellData( rowKey, "gcPhoneNumber",		row.ItemArray[1]);
									result = grid.SetCellData( rowKey, "gcDescription",		row.ItemArray[2]);
									result = grid.SetCellData( rowKey, "gcServiceLineID",	row.ItemArray[3]);
									result = grid.SetCellData( rowKey, "gcQualifier",		row.ItemArray[4]);
									result = grid.SetCellData( rowKey, "gcAssetsKey",		row.ItemArray[5]);
								}
							}
						}
					}
				}
				else
				{
					//look for gridstate
					gcValue = GetDecoratedName("gdCriticalServices");
					if (gcValue != null)
					{						
						GridState gStateValue = (GridState)GetControlValue(gcValue);
						if (gStateValue !=null)
						{
							//clear Grid_StateValue
							gStateValue.ClearData();
							result += Welririx.Core.DataServices.ExecSQL(this.CurrentUser.UserInfo.UsersDefaultProvider, sqlStr, null, ref ds);
							if (result.IsSuccess && ds.Tables[0].Rows.Count>0)
							{						
								//set the grid	
								foreach ( DataRow row in ds.Tables[0].Rows)
								{
									// Same code filter as the live-grid branch, applied to rows
									// written into the stored GridState.
									waterMainID = (string)row.ItemArray[0];
									if(waterMainID!=null && waterMainID!="" && waterMainID!=" ")
									{
										rowKey = gStateValue.AddRow(row.ItemArray[5]);
										if (rowKey!=null && rowKey.Length>0)
										{
											result = gStateValue.SetCellData( rowKey, "gcCriticalService",	row.ItemArray[0]);	
											result = gStateValue.SetCellData( rowKey, "gcPhoneNumber",		row.ItemArray[1]);
											result = gStateValue.SetCellData( rowKey, "gcDescription",		row.ItemArray[2]);
											result = gStateValue.SetCellData( rowKey, "gcServiceLineID",	row.ItemArray[3]);
											result = gStateValue.SetCellData( rowKey, "gcQualifier",		row.ItemArray[4]);
											result = gStateValue.SetCellData( rowKey, "gcAssetsKey",		row.ItemArray[5]);
										}
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
		#endregion		
		#endregion
	}
}
