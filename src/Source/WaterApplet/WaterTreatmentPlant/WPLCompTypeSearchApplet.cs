using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.UI.Web.Controls;
using Welririx.UI.AppletServices;
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for Component Type Search from the Core
  /// </summary>
  public class WPLCompTypeSearchApplet : Welririx.AssetManagement.AssetCompTypeSearchApplet
    {


    #region Data members

    // Override Component Class Type

    /// <summary>
    /// Component Moniker
    /// </summary>
    protected override string m_MONIKER
    {
      // Monikers are plain strings naming classes in the Water namespace, so renaming one of those
      // classes means editing this text too; the compiler will not flag a mismatch.
      get { return "Welririx.AssetManagement.Water.WPLComponentType"; }
    }

    /// <summary>
    /// Applet Binding
    /// </summary>
	  protected override string m_BIND
	  {
		  // The binding is the bare class name without the namespace, unlike the monikers in this
		  // class.
		  get { return "WPLComponentType"; }
	  }

    // Override Asset Link Component

    /// <summary>
    /// Asset Link Component Moniker
    /// </summary>
    protected override string m_MON_ASSETLINK
    {
      // Points at the Water link component rather than a core one.
      get { return "Welririx.AssetManagement.Water.WPLLinkComponent"; }
    }

    // Override Insp Type. Component

    /// <summary>
    /// Asset Inspection Type Component Moniker
    /// </summary>
    protected override string m_MON_INSPTYPECOMP
    {
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeComp"; }
    }

    // Override Component Type Code

    /// <summary>
    /// Asset Component Type Moniker Code
    /// </summary>
    protected override string m_COMPTYPE
    {
      // This is a dotted member path, not a moniker, so it keeps the ComponentType.Code form.
      get { return "ComponentType.Code"; }
    }

    #endregion
  }
}
