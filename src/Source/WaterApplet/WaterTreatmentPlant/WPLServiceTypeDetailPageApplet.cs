using System;
using System.Linq;
using Welririx.Core;
using Welririx.Core.Security;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
  /// This class extends the BaseAssetComp class for service Inspection Types from the Core
  /// </summary>
	public class WPLServiceTypeDetailPageApplet : Welririx.AssetManagement.AssetServiceTypeDetailPageApplet
	{
    #region Data Members to override an instance of Core Inspection Information

    //Override Type of service inspection detail Applet
    protected override string m_APP_CREATESERVDETAIL
	  {
		  // Opens this folder's type detail create applet.
		  get { return "Welririx.AssetManagement.Water.WPLCreateServiceTypeDetailApplet"; }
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
      // The detail collection is listed under DetailLinks.
      base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionTypeDetailCollection", "DetailLinks");

      return res;
    }

    #endregion
	}
}
