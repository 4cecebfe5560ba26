/*
 * WaterNodeApplet runs the create-water-node flow. SetDefaultValues registers a WaterNode
 * component in CompList under m_ASSET, and InitialLoad titles the view and fills a length unit
 * drop-down. OnNextFromCreateAsset refuses to advance when the entered unit ID already loads.
 * FinishRule repeats that check, adds the asset, updates associated assets and calls a status
 * applet. WaterNodeInfoViewer only declares a viewer page's controls. WaterNodeInfoViewerApplet
 * loads an existing node by key, opens the viewer window, fills tabs through FillTab and builds a
 * grid of connected water mains. In both applets, the component SetDefaultValues registers is the
 * state the other methods fetch by m_ASSET.
 */
using System;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.AssetManagement;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
    public class WaterNodeApplet : Welririx.AssetManagement.AssetManagementApplet
    {
        #region Member Variables

		/// <summary>
		/// The CompList key for the form's WaterNode component; OnNextFromCreateAsset and
		/// FinishRule fetch it with the same key.
		/// </summary>
		protected override string m_ASSET { get {return "WaterNode";} }

        #endregion

        #region Virtual Properties
        /// <summary>
        /// Both URLs are built on PagePath; with a PagePath of "/am", CreatePageURL yields
        /// "/am/WaterNode/CreateWaterNodeAsset.aspx".
        /// </summary>
        public override string CreatePageURL { get {return PagePath + "/WaterNode/CreateWaterNodeAsset.aspx";} }
        public override string AddPageURL { get {return PagePath + "/WaterNode/WaterNodeAdd.aspx";} }

        #endregion

        #region Util Rules and Functions

        /// <summary>
        /// Checks an ID by creating a separate WaterNode component, setting its ID and calling
        /// LoadByID, so the CompList component holding the form's values is left untouched. Only a
        /// no-data result returns false. A found row returns true, and so does any other
        /// non-success result, and both callers then block creation.
        /// </summary>
        protected bool DoesUnitIDExist(string UnitID) 
        {
            Result R = Result.Success;

            IWaterNode lpcWaterNodeApplet = (IWaterNode)NewComponent("Welririx.AssetManagement.Water.WaterNode");
            lpcWaterNodeApplet.ID = UnitID;
            R = lpcWaterNodeApplet.LoadByID();

            return !R.IsNoDataFound;
        }

        #endregion

        #region Virtual/Override Methods

        #region Initialization

        /// <summary>
        /// The component is registered only when the base defaults succeed. On failure R is
        /// returned with nothing added, and the null checks in OnNextFromCreateAsset and FinishRule
        /// cover that case.
        /// </summary>
        protected override Welririx.Core.Result SetDefaultValues()
        {
            Result R = base.SetDefaultValues();
            if (R.IsSuccess)
            {
                IWaterNode wNodeComp = (IWaterNode)NewComponent("Welririx.AssetManagement.Water.WaterNode");
                wNodeComp.AutoLoad = false;
                wNodeComp.ProcessCollectionsRecursively = true;
                CompList.Add(wNodeComp, m_ASSET);
            }
            return R;
        }

        protected override Welririx.Core.Result InitialLoad()
        {
            Result R = Result.Success;

            
            SetViewTabTitle(GetLocalString("CreateAssetTitle")); // Set the applet's Tab/View title.            
            R = base.InitialLoad(APPLET);
        
            if (R.IsSuccess)
            {
                // The LENGTH units are loaded only after a successful base load, and the result is
                // added with +=, so a failure here still shows in the returned R.
                R += LoadUOMDropDownBox("ddbDistanceFromEndpointUOM", "LENGTH");
            }

            return R;
        }

		/// <summary>
		/// Calls the base step only when page validation passes, a WaterNode component is
		/// registered, and its ID is not already stored. If validation fails or the component is
		/// missing, R stays Success and the base step is skipped.
		/// </summary>
		public override Result OnNextFromCreateAsset()
		{
			Result R = Result.Success;

			if (ValidatePageControls())
			{				
                IWaterNode lpcWaterNode = (IWaterNode)CompList.GetByID(m_ASSET);
				if (lpcWaterNode != null)
				{
                    // On a duplicate, the message goes onto EBUnitID and the base step is skipped.
                    // R is reset to Success first, so only the string lookup can add a failure.
                    if (DoesUnitIDExist(lpcWaterNode.ID))
                    {
                        R = Result.Success;
                        //validation message
                        string strUnitIDExists = "IDExists";
                        // strUnitIDExists is seeded with the key name and passed by ref so
                        // LoadLocalString can replace it with the localized text.
                        R += LoadLocalString(ref strUnitIDExists, "IDExists");
                        SetValidationMessage("EBUnitID", strUnitIDExists);
                    }
                    else
                    {
                        R = base.OnNextFromCreateAsset();                                          
                    }				
				
                }
			}
			return R;
		}

		#endregion

        #region UI Rules
        /// <summary>
        /// Saves a new node in order: page validation, child applet validation, duplicate ID check,
        /// AddAsset, then UpdateAssocAssets. Each step runs only after the previous one succeeded,
        /// so a failure leaves the later steps undone and is returned in R.
        /// </summary>
        public Result FinishRule()
        {
            Result R = Result.Success;

            try
            {
                if (ValidatePageControls())
                {
                    R = ValidateChildApplets();
                    // A result that IsSuccess but carries any severity other than Success stops
                    // the save here, before the asset is added.
                    if(R.IsSuccess && R.Severity == ResultSeverity.Success)
                    { 
				        IWaterNode lpcWaterNode = (IWaterNode)CompList.GetByID(m_ASSET);
				        if (lpcWaterNode != null)
				        {                
                            // Repeats the OnNextFromCreateAsset check at save time, but shows the
                            // message in a message box rather than on EBUnitID.
                            if (DoesUnitIDExist(lpcWaterNode.ID))
                            {
                                R = Result.Success;
                                //validation message
                                string strUnitIDExists = "IDExists";
                                R += LoadLocalString(ref strUnitIDExists, "IDExists");
                                OpenMessageBox(strUnitIDExists);
                            }
                            else
                            {	
                                R+= lpcWaterNode.AddAsset();
                                if (R.IsSuccess)
                                {
                                    // Uses the AssetKey read from the component after AddAsset, so
                                    // this call depends on AddAsset having succeeded.
                                    R += UpdateAssocAssets(lpcWaterNode.AssetKey);
                                }

                                if (R.IsSuccess)
                                {
                                    // Only a page in the same window is sent home first; in both
                                    // cases the code below then builds the success message and
                                    // calls the status applet.
                                    if(!IsNewWindow)
                                    {
                                        ReturnToHomePage(); 
                                    }
                                    int intWaterNodeKey = lpcWaterNode.AssetKey;
                                    string strUnitID = lpcWaterNode.ID;
                                    string cMessage = "SuccessAdded";
                                    R += LoadLocalString(ref cMessage, "SuccessAdded");
                                    // The status applet receives the new key, the localized
                                    // SuccessAdded text and the unit ID, then the
                                    // WaterNodeInfoViewerApplet name and the key once more.
                                    CallChildApplet("Welririx.AssetManagement.AssetManagementStatusApplet", null, true, intWaterNodeKey, cMessage,strUnitID, "Welririx.AssetManagement.Water.WaterNodeInfoViewerApplet", intWaterNodeKey);
                                    IsClean=true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is shown through OpenErrorBox, and R is returned as it stood
                // before the throw, which may still be Success.
                OpenErrorBox(e);
            }

            return R;
        }

		#endregion

        #endregion

    }

    #region used in backward compatibility > 820
	/// <summary>
	/// Declares the viewer page's controls: unit ID, description, address, four buttons, a bind
	/// override, a navigation bar and the TPViewer tab pane. WaterNodeInfoViewerApplet.InitialLoad
	/// looks that tab pane up by the same ID.
	/// </summary>
	public class WaterNodeInfoViewer : Welririx.UI.Web.Controls.InfoViewerPage
    {
#region Constants
		protected Welririx.UI.Web.Controls.EditBox EBAssetDescription;
		protected Welririx.UI.Web.Controls.EditBox EBUnitID;
		protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
		protected Welririx.Property.AddressControl uccAddress;
		protected Welririx.UI.Web.Controls.Button button1;
		protected Welririx.UI.Web.Controls.Button button2;
		protected Welririx.UI.Web.Controls.Button button3;
		protected Welririx.UI.Web.Controls.Button button4;
		protected Welririx.UI.Web.Controls.UCCBindOverride uccBindOverride1;
		protected Welririx.UI.Web.Controls.TabPane TPViewer;
		protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
#endregion  

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
    }
    #endregion

    #region Used when <= 820
    public class WaterNodeInfoViewerApplet : Welririx.AssetManagement.AssetInfoViewerApplet
    {
        protected override string m_APP_CREATESERVINSP { get { return "Welririx.AssetManagement.Water.WNDCreateServiceInspApplet"; } }
        protected override string m_APP_CREATEASSET { get { return "Welririx.AssetManagement.Water.WaterNodeApplet"; } }
		protected override string m_PAGE_INFOVIEWER { get { return PagePath + "/WaterNode/WaterNodeInfoViewer.aspx"; } }

		#region Constants
        private const string m_ASSET = "WaterNode";

		#endregion

		#region Virtual/Override Methods

		/// <summary>
		/// The component is created with Context.CurrentUser. If NewComponent throws after a
		/// successful base call, OpenErrorBox reports it, R still reads Success and no CompList
		/// entry exists.
		/// </summary>
		protected override Welririx.Core.Result SetDefaultValues()
		{
			Result R = Result.Success;
			try
			{
				R = base.SetDefaultValues();
				CompList.Add(NewComponent("Welririx.AssetManagement.Water.WaterNode", Context.CurrentUser),m_ASSET);
			}
			catch(Exception E)
			{
				OpenErrorBox(E);
			}
			return R;
		}


		/// <summary>
		/// InitInfoViewer runs first with the raw key; then the key is converted to int, set on the
		/// registered component and loaded. The window opens only when LoadByKey succeeds;
		/// otherwise a fixed message is shown and the failing R is returned.
		/// </summary>
		public override Welririx.Core.Result InitView(object objKey)
		{
			Result R = Result.Success;
            try
			{
				
				InitInfoViewer(objKey,m_ASSET);

                int iWaterNodeKey = (int)Converter.CastToInt(objKey);
				// A missing CompList entry makes the next line throw, and the catch below reports
				// it through OpenErrorBox.
				IWaterNode lpcWaterNode = (IWaterNode)CompList.GetByID(m_ASSET);
                lpcWaterNode.AssetKey = iWaterNodeKey;
				R = lpcWaterNode.LoadByKey();

				if(R.IsSuccess)
				{
					R = OpenWindow(PagePath + "/WaterNode/WaterNodeInfoViewer.aspx",Width, Height);
				}
				else
				{
					this.OpenMessageBox("Could not open InfoViewer: failed to load water Node.");
				}
			}
			catch (Exception E)
			{
				OpenErrorBox(E);
			}
			return R;
		}

		/// <summary>
		/// Stamps every TabPage in TPViewer with this applet's instance id. Only the tab whose
		/// Method is Rule_swpLocation gets its content loaded here.
		/// </summary>
		protected override Welririx.Core.Result InitialLoad()
		{
			Result R = Result.Success;
            TabPane lpTabPane = (TabPane)FindControl("TPViewer");
            if (lpTabPane != null)
            {
                foreach (TabPage lpTabPage in lpTabPane.Controls)
                {
                    lpTabPage.AppletId = VContext.InstanceId;
                    string strMethod = lpTabPage.Method;

                    switch (strMethod)
                    {
                        case "Rule_swpLocation": //Location Sheet
                            R = lpTabPage.LoadContent(PagePath + "/WaterNode/WNDViewer_Location.ascx");
                            break;
                        default:
                            break;
                    }
                }

            }
            // The base load receives the AssetKey InitView set; without a registered component it
            // is skipped.
            IWaterNode lpComp = (IWaterNode)CompList.GetByID(m_ASSET);

            if (lpComp != null)
            {
                R += base.InitialLoad(lpComp.AssetKey, APPLET);
            }

			return R;
		}

		/// <summary>
		/// The distance unit drop-down is filled before the base load; both results are added to R.
		/// </summary>
		protected override Welririx.Core.Result InitialLoad(string id)
		{
            Result R = Result.Success;
            R += LoadUOMDropDownBox("ddbDistanceFromEndpointUOM", "LENGTH");
            R += base.InitialLoad(id);
			return R;
		}

		/// <summary>
		/// After the base moves on, the mains grid is rebuilt only when the decorated gdInOutMains
		/// name resolves, its GridState exists and the base step succeeded. Otherwise the grid is
		/// left as it was.
		/// </summary>
		public override Result InfoNextButtonClicked(object val, bool windowClosed)
		{
            Result R = Result.Success;

            R = base.InfoNextButtonClicked(val, windowClosed);

           

            string inOutMainsDataGrid = this.GetDecoratedName("gdInOutMains");
            if (inOutMainsDataGrid != null)
            {
                GridState lpcGridState = (GridState)GetControlValue(inOutMainsDataGrid);
                if (lpcGridState != null)
                {
                    if (R.IsSuccess)
                    {                       
                        R += LoadInOutMainsGrid();
                    }
                }
            }

            return R;
			
		}


		/// <summary>
		/// Same three conditions as InfoNextButtonClicked, for the previous record.
		/// </summary>
		public override Result InfoPreviousButtonClicked(object val, bool windowClosed)
		{
            Result R = Result.Success;

            R = base.InfoPreviousButtonClicked(val, windowClosed);

           

            string inOutMainsDataGrid = this.GetDecoratedName("gdInOutMains");
            if (inOutMainsDataGrid != null)
            {
                GridState lpcGridState = (GridState)GetControlValue(inOutMainsDataGrid);
                if (lpcGridState != null)
                {
                    if (R.IsSuccess)
                    {
                        R += LoadInOutMainsGrid();
                    }
                }
            }

            return R;

		}

        /// <summary>
        /// A clash reported by IsDuplicateID sets the IDExists message on EBUnitID and skips the
        /// base update. R is still Success at the else-if, so any non-duplicate reaches
        /// base.DefaultUpdateRule. A missing component returns Success with no update.
        /// </summary>
        public override Result DefaultUpdateRule()
        {
            Result R = Result.Success;
            IWaterNode lpcWaterNode = (IWaterNode)CompList.GetByID(m_ASSET);
            if (lpcWaterNode != null)
            {
                if (IsDuplicateID(lpcWaterNode))
                {
                    R = Result.Success;
                    //validation message
                    string strUnitIDExists = "IDExists";
                    R += LoadLocalString(ref strUnitIDExists, "IDExists");
                    SetValidationMessage("EBUnitID", strUnitIDExists);
                }
                else if (R.IsSuccess)
                {
                    R = base.DefaultUpdateRule();
                }

            }

            return R;
        }

        /// <summary>
        /// keys[0] must be a string holding the tab id. An empty array throws
        /// IndexOutOfRangeException, and a non-string first key throws InvalidCastException.
        /// </summary>
        public Result Rule_swpLocation(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                this.PagePath + "/WaterNode/WNDViewer_Location.ascx");
            return R;
        }

		public Result Rule_swpStructural(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDViewer_Structural.ascx");
            return R;
        }

		public Result Rule_swpAssociated(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDViewer_Associated.ascx");
            R += LoadSafetyMessageCollection();
            return R;
        }

		/// <summary>
		/// The grid is filled after FillTab. LoadInOutMainsGrid writes into the gdInOutMains
		/// control if it is found, or else into its GridState.
		/// </summary>
		public Result Rule_swpInOutMains(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDViewer_InOutMains.ascx");
            R += LoadInOutMainsGrid();
            
            return R;
        }

		public Result Rule_swpAttach(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDViewer_Attachment.ascx");
            return R;
        }

		public Result Rule_swpComments(params object[] keys)
        {
            Result R = Result.Success;
            R = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDViewer_Comments.ascx");
            return R;
        }

        /// <summary>
        /// Gathers mains attached to m_AssetKey at either end. One collection is filtered by the
        /// from end (UnitIDAsset, shown as gcFromID) and the other by the to end (UnitID2Asset,
        /// shown as gcToID). CopyFrom is applied from the to-end collection into lpInwaterMainCol,
        /// and only lpInwaterMainCol is enumerated afterwards.
        /// </summary>
        protected Result LoadInOutMainsGrid()
        {

            Result R = Result.Success;
            //load in waterMains          
            IWaterMainCollection lpInwaterMainCol = (IWaterMainCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainCollection");
            IWaterMainCollection lpOutWaterMainCol = (IWaterMainCollection)NewComponent("Welririx.AssetManagement.Water.WaterMainCollection");


            if (lpInwaterMainCol != null)
            {
                lpOutWaterMainCol.UnitID2Asset = m_AssetKey;
                R += lpOutWaterMainCol.Load();

                lpInwaterMainCol.UnitIDAsset = m_AssetKey;
                R += lpInwaterMainCol.Load();

                R += lpInwaterMainCol.CopyFrom(lpOutWaterMainCol);

                // With the Grid control on the page, rows go into it directly. Otherwise the
                // GridState found by a name containing gdInOutMains is cleared and refilled.
                Grid lpcInOutMainsGrid = (Grid)FindControl("gdInOutMains");
                if (lpcInOutMainsGrid != null)
                {
                    foreach (IWaterMain lpcWaterMain in lpInwaterMainCol)
                    {
                        string GridRowID = "";

                        // A null or empty row id means no row was made, so that main's cells are
                        // skipped.
                        GridRowID = lpcInOutMainsGrid.AddRow(lpcWaterMain.AssetKey);

                        if (GridRowID != null && GridRowID.Length > 0)
                        {
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcFromType", (lpcWaterMain.UnitIDType).Description);
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcFromID",(lpcWaterMain.UnitIDAsset).ID);
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcToType", (lpcWaterMain.UnitID2Type).Description);
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcToID", (lpcWaterMain.UnitID2Asset).ID);
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcDescription", (lpcWaterMain.UnitDesc));
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcQualifier", (lpcWaterMain.AddressQualifier));
                            R = lpcInOutMainsGrid.SetCellData(GridRowID, "gcAssetsKey", lpcWaterMain.AssetKey);
                        }
                    }

                }
                else
                {
                    GridState lpcGridState = (GridState)GetControlValueContaining("gdInOutMains");
                    if (lpcGridState != null)
                    {
                        lpcGridState.ClearData();
                        foreach (IWaterMain lpcWaterMain in lpInwaterMainCol)
                        {
                            string GridRowID = "";

                            GridRowID = lpcGridState.AddRow(lpcWaterMain.AssetKey);

                            if (GridRowID != null && GridRowID.Length > 0)
                            {
                                R = lpcGridState.SetCellData(GridRowID, "gcFromType", (lpcWaterMain.UnitIDType).Description);
                                R = lpcGridState.SetCellData(GridRowID, "gcFromID", (lpcWaterMain.UnitIDAsset).ID);
                                R = lpcGridState.SetCellData(GridRowID, "gcToType", (lpcWaterMain.UnitID2Type).Description);
                                R = lpcGridState.SetCellData(GridRowID, "gcToID", (lpcWaterMain.UnitID2Asset).ID);
                                R = lpcGridState.SetCellData(GridRowID, "gcDescription", (lpcWaterMain.UnitDesc));
                                R = lpcGridState.SetCellData(GridRowID, "gcQualifier", (lpcWaterMain.AddressQualifier));
                                R = lpcGridState.SetCellData(GridRowID, "gcAssetsKey", lpcWaterMain.AssetKey);
                            }
                        }
                    }
                
                }

                
            }

            return R;
        }
        #endregion

    }

    #endregion
}
