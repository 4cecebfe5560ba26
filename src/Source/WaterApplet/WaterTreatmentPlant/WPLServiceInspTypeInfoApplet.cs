using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Types from the Core
  /// </summary>
	public class WPLServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
	{
		#region Data Members to override an instance of Core Inspection Information

		/// <summary>
    /// Access Group Key
    /// </summary>
		protected override int m_InspTypeParentAccessGroupKey 
		{
			// A fixed key with no link in code to the path below; each has to be changed on its
			// own.
			get { return 4072; }
		}

		/// <summary>
    /// Access Group Key
    /// </summary>
		protected override string m_InspTypeAccessGroupPath
		{
			// Same text as in WPLCreateServiceInspApplet and WPLUpdateServiceInspApplet, trailing
			// slash included.
			get { return "Asset Management/Water/Treatment Plant/Inspections/"; }
		}

		// Override Component Inspection Type
    
    /// <summary>
    /// Observation Main Type Component Moniker
    /// </summary>
		protected override string m_MON_SERVINSPTYPE
		{
			get { return "Welririx.AssetManagement.Water.WPLServiceInspectionType"; }
		}

    #endregion

    #region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
			// Both a single type and the type collection are listed, under InspType and InspTypes.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "InspType");
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeCollection", "InspTypes");

      return res;
    }

    #endregion
  }

}
