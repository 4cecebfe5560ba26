/*
 * Adapts the generic asset-inspection applets and user controls to the water node asset. Each
 * class subclasses an Asset* or Lookup* base and overrides properties that return fully qualified
 * type names, bind names, page paths or keys. The applets refer to one another only through these
 * name strings: the inspection-type applet names the info, detail and observation applets, and the
 * detail pop applets name the page-select and create-detail applets, so renaming a class means
 * updating every string that points at it. Most applets also override SetDefaultValues, which runs
 * the base version first and then adds the water types to CompList under short keys. The update
 * applet swaps tab contents by loading a per-tab .ascx under PagePath, the search applets build
 * database filters from the parent key, and the lookup applet loads an inspection by key before
 * deleting it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.UI;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.EventWebParts;

using Welririx.AddressManagement;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Water;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Binds the inspection-type setup applet to water node types. Each m_MON_ override returns the
	/// name of a business component type and each m_APP_ override returns the name of another
	/// applet class declared below, all as plain strings, so the compiler does not check them
	/// against the classes they name.
	/// </summary>
	public class WNDInspectionTypeApplet : AssetInspectionTypeApplet
	{
		/// <summary>
		/// "Asset Type Key" enumeration from the Asset Management module's
		/// Setup>Asset Types.  Use the "key" associated with the Water
		/// Asset Type.
		/// </summary>
		override protected int m_AssetType
		{
			get
			{
				// WNDServiceInspIndexInfoApplet and WNDLookupServiceInspApplet also return 43 from
				// m_AssetType, so keep all three in step if the key changes.
				return 43;
			}
		}

		/// <summary>
		/// These m_MON_ strings match the ones WNDCreateServiceInspApplet and
		/// WNDCreateServiceInspObsApplet return for the same property names.
		/// </summary>
		override protected string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation"; }
		}

		override protected string m_MON_SERVINSPTYPESEV
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity"; }
		}

		override protected string m_MON_SERVINSPTYPE
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionType"; }
		}
		override protected string m_MON_SERVINSPTYPENDX
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeIndex"; }
		}
		/// <summary>
		/// Each of the eight m_APP_ values in this class names a class declared later in this
		/// namespace, starting here with WNDServiceInspTypeInfoApplet.
		/// </summary>
		override protected string m_APP_SERVINSPINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspTypeInfoApplet"; }
		}
		override protected string m_APP_SERVINSPTYPEINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServInspTypeDetailApplet"; }
		}
		override protected string m_APP_SERVINSPTYPENDXINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspIndexInfoApplet"; }
		}
		override protected string m_APP_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceTypeDetailPageApplet"; }
		}
		override protected string m_APP_SERVINSPTYPEOBSINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspTypeObsInfoApplet"; }
		}
		override protected string m_APP_SERVINSPTYPEOBSDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspTypeObsDetailApplet"; }
		}
		override protected string m_APP_SERVINSPTYPESEVINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspTypeObsSevInfoApplet"; }
		}
		override protected string m_APP_SERVINSPTYPECOMPINFO
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspCompInfoApplet"; }
		}

        /// <summary>
        /// The base version runs first, so its CompList entries are in place before the water
        /// entries are added. Only the base's Result is returned; nothing from the Add calls is
        /// folded into it.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation", "ServInspTypeObs");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity", "ServInspTypeSev");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "ServiceInspType");
            // This fourth entry registers WNDServiceInspectionTypeComp, a type that none of the
            // m_MON_ overrides above returns.
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeComp", "ServInspTypeComp");
            return result;
        }
	}

	/// <summary>
	/// Only the inspection moniker is overridden, and everything else comes from
	/// AssetOpenInstructionApplet. WNDCreateServiceInspApplet and WNDUpdateServiceInspApplet both
	/// return this class's name from m_APP_INFOBUTTON.
	/// </summary>
	public class WNDOpenInstructionApplet : AssetOpenInstructionApplet
	{
		override protected string m_MON_SERVINSP
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionType"; }
		}

    }

	/// <summary>
	/// Control class for an inspection lookup form with type, number, asset and date-range search
	/// fields and a results grid. ASP.NET fills these protected fields with the markup controls
	/// whose IDs match, so a field renamed apart from its markup ID stays null.
	/// </summary>
	public class WNDLookupServiceInsp : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
    protected Welririx.UI.Web.Controls.AssetControl acAsset;
    protected Welririx.UI.Web.Controls.SearchRange srSchedDate;
    protected Welririx.UI.Web.Controls.SearchRange srCompDate;
    protected Welririx.UI.Web.Controls.Grid gLookupInsp;
    protected Welririx.UI.Web.Controls.NavigationBar NavigationBar1;
    protected Welririx.UI.Web.Controls.EditBox ebInspNum;
    protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;

	
		/// <summary>
		/// Empty handler. InitializeComponent subscribes it to Load, so it runs on every load but
		/// does nothing.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load subscription is in place
			// before the Init stage finishes.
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

	/// <summary>
	/// Supplies the water node's access group key, access path and inspection type name to the
	/// inspection-type info applet.
	/// </summary>
	public class WNDServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
	{
		/// <summary>
		/// "Acces Group Key" enumeration from the Asset Management module's
		/// Setup>Inspection Types.  Use the "key" associated with the Water
		/// Asset Type.
		/// </summary>
		override protected int m_InspTypeParentAccessGroupKey
		{
			get
			{
				// Returned as a fixed key, as the summary above describes, and not looked up at
				// run time.
				return 4055;
			}
		}
		override protected string m_InspTypeAccessGroupPath
		{
			// The trailing slash is part of the value. The same literal is returned by
			// WNDCreateServiceInspApplet and WNDUpdateServiceInspApplet.
			get { return "Asset Management/Water/Node/Inspections/"; }
		}
		override protected string m_MON_SERVINSPTYPE
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionType"; }
		}

        /// <summary>
        /// Registers the single inspection type under "InspType" and its collection under
        /// "InspTypes". The detail and component-info applets reuse the "InspType" key for the same
        /// type.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "InspType");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeCollection", "InspTypes");

            return result;
        }
	}

	/// <summary>
	/// Only the CompList registration differs, so all other behavior comes from
	/// AssetServInspTypeDetailApplet.
	/// </summary>
	public class WNDServInspTypeDetailApplet : AssetServInspTypeDetailApplet
	{
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "InspType");
            
            return result;
        }
	}

	public class WNDServiceInspIndexInfoApplet : AssetServiceInspIndexInfoApplet
	{
		override protected int m_AssetType
		{
			// Same asset type key that WNDInspectionTypeApplet and WNDLookupServiceInspApplet
			// return.
			get { return 43; }
		}
		override protected string m_MON_SERVINSPNDX
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeIndex"; }
		}

        /// <summary>
        /// Only the index collection goes into CompList. The single index type reaches the base
        /// through m_MON_SERVINSPNDX instead.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeIndexCollection", "InspIndexes");

            return result;
        }
	}

	public class WNDServiceTypeDetailPageApplet : AssetServiceTypeDetailPageApplet
	{
		/// <summary>
		/// Names WNDCreateServiceTypeDetailApplet below. WNDServiceDetailPopApplet and
		/// WNDServiceObsDetailPopApplet also return this name as their create-detail applet.
		/// </summary>
		override protected string m_APP_CREATESERVDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDCreateServiceTypeDetailApplet"; }
		}

        /// <summary>
        /// Registers the detail collection under "DetailLinks" after the base entries.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeDetailCollection", "DetailLinks");

            return result;
        }
	}

	public class WNDCreateServiceTypeDetailApplet : AssetCreateServiceTypeDetailApplet
	{
		/// <summary>
		/// The moniker here is WNDServiceInspectionTypeDetail, while CompList below registers
		/// WNDServiceInspectionDetail. The two strings name different types.
		/// </summary>
		override protected string m_MON_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeDetail"; }
		}
		override protected string m_APP_SERVDETAILPOP
		{
			// WNDServiceDetailPopApplet returns this class's name from m_APP_SERVINSPCREATEDETAIL,
			// so the two applets name each other.
			get { return "Welririx.AssetManagement.Water.WNDServiceDetailPopApplet"; }
		}

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Same type and key ("ServiceInspDetail") that WNDServiceDetailPopApplet registers.
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionDetail", "ServiceInspDetail");

            return result;
        }
	}

	public class WNDServiceInspTypeObsInfoApplet : AssetServiceInspTypeObsInfoApplet
	{
		override protected string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation"; }
		}
		override protected string m_APP_SERVDETAILPOP
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceObsDetailPopApplet"; }
		}

        /// <summary>
        /// Both keys come from inherited m_CL_ members rather than literals, so the base class
        /// decides them. The collection and its element type are registered under separate keys.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservationCollection", m_CL_SERVINSPTYPEOBS);
			CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation", m_CL_OBSERVATION);

            return result;
        }
	}

	public class WNDServiceInspTypeObsDetailApplet : AssetServiceInspTypeObsDetailApplet
	{
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Registers the observation type under "InspTypeObs". Everything else comes from
            // AssetServiceInspTypeObsDetailApplet.
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation", "InspTypeObs");

            return result;
        }
	}

	public class WNDServiceInspTypeObsSevInfoApplet : AssetServiceInspTypeObsSevInfoApplet
	{
		override protected string m_MON_SERVINSPTYPEOBSEV
		{
			// This base class takes the severity moniker under this property name. The value is
			// the same severity type that other applets here return from m_MON_SERVINSPTYPESEV.
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity"; }
		}

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            // Only the severity collection is registered. The single severity type reaches the
            // base through m_MON_SERVINSPTYPEOBSEV.
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverityCollection", "ObsSeverity");

            return result;
        }
	}


	public class WNDServiceInspCompInfoApplet : AssetServiceInspCompInfoApplet
	{
		override protected string m_MON_SERVTYPES
		{
			// Returns the single inspection type name, and CompList below registers that same type
			// under "InspType".
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionType"; }
		}

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "InspType");

            return result;
        }

	}

	public class WNDServiceDetailPopApplet : AssetServiceDetailPopApplet
	{
		/// <summary>
		/// This applet and WNDServiceObsDetailPopApplet return the same page-select and
		/// create-detail applet names but different monikers: an inspection detail here, an
		/// inspection observation there.
		/// </summary>
		override protected string m_MON_SERVINSPDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionDetail"; }
		}
		override protected string m_APP_SERVINSPDETAILPAGESEL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceDetailPageSelectApplet"; }
		}
		override protected string m_APP_SERVINSPCREATEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDCreateServiceTypeDetailApplet"; }
		}

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionDetail", "ServiceInspDetail");

            return result;
        }
	}

	/// <summary>
	/// There is no SetDefaultValues override, so CompList holds only what
	/// AssetServiceObsDetailPopApplet registers.
	/// </summary>
	public class WNDServiceObsDetailPopApplet : AssetServiceObsDetailPopApplet
	{
		override protected string m_MON_SERVINSPOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionObservation"; }
		}
		override protected string m_APP_SERVINSPDETAILPAGESEL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceDetailPageSelectApplet"; }
		}
		override protected string m_APP_SERVINSPCREATEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDCreateServiceTypeDetailApplet"; }
		}
	}

	public class WNDServiceDetailPageSelectApplet : AssetServiceDetailPageSelectApplet
	{
		override protected string m_MONIKER
		{
			// The page-select applet that both detail pop applets name.
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionDetail"; }
		}
		override protected string m_BIND
		{
			// The bind name is the last segment of m_MONIKER, the same pairing the three search
			// applets below use.
			get { return "WNDServiceInspectionDetail"; }
		}
	}

	/// <summary>
	/// The main create-inspection applet. It names every water component type the inspection form
	/// works with and the helper applets it opens: the update viewer, the instruction button and
	/// the three search applets, all declared in this namespace.
	/// </summary>
	public class WNDCreateServiceInspApplet : AssetCreateServiceInspApplet
	{
		override protected string m_PAGE_CREATESERVINSP
		{
			// Built from PagePath plus the WaterNode subfolder. m_PAGE_CREATESERVINSPNAME returns
			// the bare name of the same page, so the two must keep naming the same file.
			get { return PagePath+"/WaterNode/WNDCreateServiceInspection.aspx"; }
		}
		override protected string m_PAGE_CREATESERVINSPNAME
		{
			get { return "WNDCreateServiceInspection.aspx"; }
		}
		override protected string m_ASSETNAME
		{
			get { return "Water Node"; }
		}
		override protected string m_ASSETTYPE
		{
			// The lowercase type tag, kept separate from the display name "Water Node" above.
			get { return "waternode"; }
		}
		override protected string m_InspTypeAccessGroupPath
		{
			get { return "Asset Management/Water/Node/Inspections/"; }
		}
		override protected string m_MON_SERVINSPTYPE
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionType"; }
		}
		override protected string m_MON_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeDetail"; }
		}
		override protected string m_MON_SERVINSP
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspection"; }
		}
		override protected string m_MON_INDXHIST
		{
			get { return "Welririx.AssetManagement.Water.WNDIndexHistory"; }
		}
		override protected string m_MON_SERVINSPTYPEINDX
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeIndex"; }
		}
		override protected string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation"; }
		}
		override protected string m_MON_SERVINSPTYPESEV
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity"; }
		}
		override protected string m_MON_SERVINSPOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionObservation"; }
		}
		override protected string m_MON_SAMPLEUNIT
		{
			get { return "Welririx.AssetManagement.Water.WNDInspectionSampleUnit"; }
		}
		override protected string m_APP_INFOVIEWER
		{
			// Names WNDUpdateServiceInspApplet, which loads the update form and its tabs.
			get { return "Welririx.AssetManagement.Water.WNDUpdateServiceInspApplet"; }
		}
		override protected string m_APP_INFOBUTTON
		{
			get { return "Welririx.AssetManagement.Water.WNDOpenInstructionApplet"; }
		}
		override protected string m_APP_SEVERSEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceObsSeveritySearchApplet"; }
		}
		override protected string m_APP_OBSSEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceObsSearchApplet"; }
		}
		override protected string m_APP_COMPTYPESEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDCompTypeSearchApplet"; }
		}

        /// <summary>
        /// Registers the inspection, its type, its index history collection, and the observation
        /// type and collection, each under its own key. WNDUpdateServiceInspApplet reuses
        /// "ServiceInsp", "IndexHistories" and "ServiceInspType" for the same three types.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WNDIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "ServiceInspType");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionObservationCollection", "ServiceInspObservations");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionObservation", "ServiceInspObservation");

            return result;
        }
	}

	public class WNDLookupServiceInspApplet : LookupServiceInspApplet
	{
		override protected string PageUrl 
		{
			// Points at the .ascx with the same name as the WNDLookupServiceInsp control class
			// above, under PagePath's WaterNode folder.
			get { return PagePath+"/WaterNode/WNDLookupServiceInsp.ascx"; }
		}

		override protected int m_AssetType
		{
			get { return 43; }
		}

        /// <summary>
        /// Deletes one water inspection by key. It creates a fresh component for the current user,
        /// sets its inspection number, loads it, and deletes only a record that was actually found.
        /// </summary>
        protected override Result DeleteInspection(int InspKey)
        {
            Result result = Result.Success;
            // NewComponent's return is cast to IWNDServiceInspection, which throws
            // InvalidCastException if the moniker yields an object of another type.
            IWNDServiceInspection Insp = (IWNDServiceInspection)NewComponent("Welririx.AssetManagement.Water.WNDServiceInspection", CurrentUser);
            ((IWNDServiceInspectionBase)Insp).InspectionNumber = InspKey;
            // The key is set before LoadByKey so the load has an inspection number to look up, and
            // the load's result replaces the initial Success.
            result = ((IComponent)Insp).LoadByKey();
            // Example: for InspKey 17 with no matching row, a load that succeeds but is flagged
            // no-data skips Delete and that load result is returned. A failed load is also
            // returned unchanged, and Delete runs only after a successful load that found data.
            if (result.IsSuccess && !result.IsNoDataFound)
                result = ((IComponent)Insp).Delete();
            return result;
        }
	}

	public class WNDCompTypeSearchApplet : AssetCompTypeSearchApplet
	{
		override protected string m_MONIKER 
		{
			get { return "Welririx.AssetManagement.Water.WNDComponentType"; }
		}
		override protected string m_BIND 
		{
			get { return "WNDComponentType"; }
		}
		override protected string m_MON_ASSETLINK 
		{
			get { return "Welririx.AssetManagement.Water.WNDLinkComponent"; }
		}
		override protected string m_MON_INSPTYPECOMP
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeComp"; }
		}
		/// <summary>
		/// A dotted field path, not a type name like m_MONIKER.
		/// </summary>
		override protected string m_COMPTYPE
		{
			get { return "ComponentType.Code"; }
		}
	}

	public class WNDServiceObsSearchApplet : AssetObsSearchApplet
	{
		override protected string m_MONIKER 
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation"; }
		}
		override protected string m_BIND 
		{
			get { return "WNDServiceInspectionTypeObservation"; }
		}

		/// <summary>
		/// Builds one filter that limits observation definitions to those whose inspection type
		/// equals m_ParentKey, then passes it to PerformSearchAddingWhereOps. That call's result is
		/// added onto Success with +=.
		/// </summary>
		public override Result PerformSearch()
		{
			Result result = Result.Success;
			DBOperativeCollection dboc = new DBOperativeCollection();
			// The path starts at the bind name above and walks through the InspectionType member
			// to the key that m_ParentKey is compared with.
			dboc.Add(new IDOperativeByCommonID("AssetManagement.Water", "WNDServiceInspectionTypeObservation.InspectionType.InspectionType", m_ParentKey));
			result += PerformSearchAddingWhereOps(dboc);
			return result;
		}
	}

	public class WNDServiceObsSeveritySearchApplet : AssetObsSeveritySearchApplet
	{
		override protected string m_MONIKER 
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity"; }
		}
		override protected string m_BIND 
		{
			get { return "WNDServiceInspectionTypeObSeverity"; }
		}

		/// <summary>
		/// Always filters by the parent inspection type, and adds a second filter on the
		/// observation code only when one is given.
		/// </summary>
		public override Result PerformSearch()
		{
			Result result = Result.Success;
			DBOperativeCollection dboc = new DBOperativeCollection();
			dboc.Add(new IDOperativeByCommonID("AssetManagement.Water", "WNDServiceInspectionTypeObSeverity.ObservationDefinitionKey.InspectionType.InspectionType", m_ParentKey));
			// Example: m_ObsCode "  " trims to "", so only the parent filter is used, while "A1"
			// adds a filter on ObservationCode equal to "A1". A null code is checked first so Trim
			// is never called on it.
			if (m_ObsCode != null && m_ObsCode.Trim() != "")
				dboc.Add(new IDOperativeByCommonID("AssetManagement.Water", "WNDServiceInspectionTypeObSeverity.ObservationDefinitionKey.ObservationCode", m_ObsCode));
			result += PerformSearchAddingWhereOps(dboc);
			return result;
		}
	}

	/// <summary>
	/// The update-inspection applet. Besides its monikers and page names, it exposes SwapRule_
	/// methods that each fill a tab with its own .ascx from PagePath's WaterNode folder.
	/// </summary>
	public class WNDUpdateServiceInspApplet : AssetUpdateServiceInspApplet
	{
		override protected string PageUrl 
		{
			get { return PagePath+"/WaterNode/WNDUpdateServiceInsp.ascx"; }
		}
		/// <summary>
		/// The bare name of the control that PageUrl points to, without the PagePath prefix.
		/// </summary>
		override protected string m_PAGE_UPDATESERVINSPNAME
		{
			get { return "WNDUpdateServiceInsp.ascx"; }
		}
		override protected string m_InspTypeAccessGroupPath
		{
			get { return "Asset Management/Water/Node/Inspections/"; }
		}
		override protected string m_MON_INDXHIST
		{
			get { return "Welririx.AssetManagement.Water.WNDIndexHistory"; }
		}
		override protected string m_MON_SERVINSPTYPEINDX
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeIndex"; }
		}
		override protected string m_MON_SERVINSPTYPEDETAIL
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeDetail"; }
		}
		override protected string m_APP_CREATEOBS
		{
			// Names WNDCreateServiceInspObsApplet below for adding observations from the update
			// form.
			get { return "Welririx.AssetManagement.Water.WNDCreateServiceInspObsApplet"; }
		} 
		override protected string m_APP_INFOBUTTON
		{
			get { return "Welririx.AssetManagement.Water.WNDOpenInstructionApplet"; }
		}

        /// <summary>
        /// Registers a subset of the types and keys that WNDCreateServiceInspApplet adds, under the
        /// same keys.
        /// </summary>
        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();

            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspection", "ServiceInsp");
            CompList.Add("Welririx.AssetManagement.Water.WNDIndexHistoryCollection", "IndexHistories");
            CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionType", "ServiceInspType");

            return result;
        }
    
        /// <summary>
        /// Fills the tab named by keys[0] for the current VContext source with the Info control.
        /// keys needs at least one element or indexing throws IndexOutOfRangeException, and that
        /// element must be a string or null or the cast throws InvalidCastException. The Success
        /// assigned first is always replaced by FillTab's result.
        /// </summary>
        public Result SwapRule_Information(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDUpdateServiceInsp_Info.ascx");

            return result;
        }

        /// <summary>
        /// Same pattern as SwapRule_Information, with the safety tab control.
        /// </summary>
        public Result SwapRule_Safety(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDUpdateServiceInsp_Safety.ascx");

            return result;
        }

        /// <summary>
        /// Same pattern, loading the attachments control, whose class is
        /// WNDUpdateServiceInsp_Attach below.
        /// </summary>
        public Result SwapRule_Attachments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDUpdateServiceInsp_Attach.ascx");

            return result;
        }

        /// <summary>
        /// Same pattern, loading the comments control, whose class is WNDUpdateServiceInsp_Comments
        /// below.
        /// </summary>
        public Result SwapRule_Comments(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],

                PagePath + "/WaterNode/WNDUpdateServiceInsp_Comments.ascx");

            return result;
        }

        /// <summary>
        /// Same pattern as the other swap rules, with one extra step after the fill.
        /// </summary>
        public Result SwapRule_Usage(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDUpdateServiceInsp_Usage.ascx");

			// The resource usage grid is refreshed only after the tab filled successfully, and the
			// refresh's result is added onto the fill result.
			if (result.IsSuccess) result += RefreshResourceUsageGrid();

            return result;
        }

        /// <summary>
        /// Same pattern, loading the schedules tab control.
        /// </summary>
        public Result SwapRule_Schedules(params object[] keys)
        {
            Result result = Result.Success;

            result = FillTab(VContext.SourceID, (string)keys[0],
                PagePath + "/WaterNode/WNDUpdateServiceInsp_Schedules.ascx");

            return result;
        }

	}

	/// <summary>
	/// Observation-creation applet. It reuses the same three search applets and the same
	/// observation, severity, inspection and sample-unit monikers as WNDCreateServiceInspApplet.
	/// </summary>
	public class WNDCreateServiceInspObsApplet : AssetCreateServiceInspObsApplet
	{
		override protected string m_APP_SEVERSEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceObsSeveritySearchApplet"; }
		}
		override protected string m_APP_OBSSEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceObsSearchApplet"; }
		}
		override protected string m_APP_COMPTYPESEARCH
		{
			get { return "Welririx.AssetManagement.Water.WNDCompTypeSearchApplet"; }
		}
		override protected string m_MON_SERVINSPTYPEOBS
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObservation"; }
		}
		override protected string m_MON_SERVINSPTYPESEV
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspectionTypeObSeverity"; }
		}
		override protected string m_MON_SERVINSP
		{
			get { return "Welririx.AssetManagement.Water.WNDServiceInspection"; }
		}
		override protected string m_MON_SAMPLEUNIT
		{
			get { return "Welririx.AssetManagement.Water.WNDInspectionSampleUnit"; }
		}
		/// <summary>
		/// Registers the observation type under "ServiceInspObservation", the same key
		/// WNDCreateServiceInspApplet uses.
		/// </summary>
		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			CompList.Add("Welririx.AssetManagement.Water.WNDServiceInspectionObservation", "ServiceInspObservation");

			return result;
		}

	}
	/// <summary>
	/// Control class for the whole update form: key, type, asset and size fields with unit
	/// drop-downs, the schedule and crew edit boxes, the index grid, attachments, comments and the
	/// safety message grid. The tab control classes below declare subsets of these same field
	/// names.
	/// </summary>
	public class WNDUpdateServiceInsp : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.EditBox ebInspKey;
    protected Welririx.UI.Web.Controls.EditBox inspTypeEditBox;
    protected Welririx.UI.Web.Controls.AssetControl ACAsset;
    protected Welririx.UI.Web.Controls.EditBox assetLengthEditBox;
    protected Welririx.UI.Web.Controls.DropDownBox ddbLengthUOM;
    protected Welririx.UI.Web.Controls.EditBox assetWidthEditBox;
    protected Welririx.UI.Web.Controls.DropDownBox ddbWidthUOM;
    protected Welririx.UI.Web.Controls.Button infoButton;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
    protected Welririx.UI.Web.Controls.EditBox scheduledDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewEditBox;
    protected Welririx.UI.Web.Controls.EditBox startDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox completedDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox expireDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewLeaderEditBox;
    protected Welririx.UI.Web.Controls.EditBox completedByEditBox;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
    protected Welririx.UI.Web.Controls.Grid GridIndexes;
    protected Welririx.UI.Web.Controls.AttachmentsCtl AttachmentsCtl1;
    protected Welririx.UI.Web.Controls.HTMLComments HTMLComments1;
    protected Welririx.UI.Web.Controls.Grid gdSafetyMessage;
    protected Welririx.UI.Web.Controls.EditBox ebPlanKey;
    protected Welririx.UI.Web.Controls.GroupBox CommentGroupBox;

	
		/// <summary>
		/// Empty handler, subscribed to Load by InitializeComponent.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so the Load handler is attached during
			// Init.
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

	/// <summary>
	/// Attachments tab control. Besides AttachmentsCtl1 it declares the two grid columns and the
	/// tpInfo tab page that the comments and info tab controls also declare.
	/// </summary>
	public class WNDUpdateServiceInsp_Attach : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
    protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
    protected Welririx.UI.Web.Controls.AttachmentsCtl AttachmentsCtl1;
    protected Welririx.UI.Web.Controls.TabPage tpInfo;
	
		/// <summary>
		/// Empty handler, subscribed to Load by InitializeComponent.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Same Init order as the other controls: InitializeComponent first, then the base.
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

	/// <summary>
	/// Comments tab control, holding the HTML comments editor and its group box under the same IDs
	/// that WNDUpdateServiceInsp uses.
	/// </summary>
	public class WNDUpdateServiceInsp_Comments : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
    protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
    protected Welririx.UI.Web.Controls.HTMLComments HTMLComments1;
    protected Welririx.UI.Web.Controls.GroupBox CommentGroupBox;
    protected Welririx.UI.Web.Controls.TabPage tpInfo;
	
		/// <summary>
		/// Empty handler, subscribed to Load by InitializeComponent.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent is called before the base, as in the other tab controls.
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

	/// <summary>
	/// Info tab control, holding the index grid, plan key, and the schedule, crew and completion
	/// edit boxes, all with the field names that WNDUpdateServiceInsp declares.
	/// </summary>
	public class WNDUpdateServiceInsp_Info : System.Web.UI.UserControl
	{
    protected Welririx.UI.Web.Controls.Grid GridIndexes;
    protected Welririx.UI.Web.Controls.GridColumn gcSafetyMessageKey;
    protected Welririx.UI.Web.Controls.GridColumn gcSortOrder;
    protected Welririx.UI.Web.Controls.EditBox ebPlanKey;
    protected Welririx.UI.Web.Controls.EditBox completedByEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewLeaderEditBox;
    protected Welririx.UI.Web.Controls.EditBox expireDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox completedDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox startDateEditBox;
    protected Welririx.UI.Web.Controls.EditBox crewEditBox;
    protected Welririx.UI.Web.Controls.EditBox scheduledDateEditBox;
    protected Welririx.UI.Web.Controls.GroupBox GroupBox2;
    protected Welririx.UI.Web.Controls.TabPage tpInfo;
	
		/// <summary>
		/// Empty handler, subscribed to Load by InitializeComponent.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The base OnInit runs after the Load handler is attached.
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
}
