using System;
using System.Linq;
using Welririx.Core;
using Welririx.UI.AppletServices;
namespace Welririx.AssetManagement.Water
{
  /// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Types from the Core
  /// </summary>
  public class WPLCreateServiceTypeDetailApplet : Welririx.AssetManagement.AssetCreateServiceTypeDetailApplet
  {
    #region Data Members to override an instance of Core Inspection Information

    // Override Type of service inspection detail Component
    protected override string m_MON_SERVINSPTYPEDETAIL
    {
      // Water type detail moniker; WPLCreateServiceInspApplet and WPLUpdateServiceInspApplet
      // return the same one.
      get { return "Welririx.AssetManagement.Water.WPLServiceInspectionTypeDetail"; }
    }

  // Override default Service Inspection Pop
    protected override string m_APP_SERVDETAILPOP
	  {
		  // Opens this folder's detail pop-up applet.
		  get { return "Welririx.AssetManagement.Water.WPLServiceDetailPopApplet"; }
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
      // Adds the inspection detail, not the type detail above, under the key ServiceInspDetail.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionDetail", "ServiceInspDetail");

      return res;
    }

    #endregion



  }
}
