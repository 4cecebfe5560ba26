using System.Linq;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
  /// This class extends the BaseAssetComp class for service Inspection detail type from the Core
  /// </summary>
	public class WPLServInspTypeDetailApplet : Welririx.AssetManagement.AssetServInspTypeDetailApplet
	{
		#region -- SetDefaultValues ()

    /// <summary>
    /// Sets default values
    /// </summary>
    /// <returns> Success Result </returns>
    protected override Result SetDefaultValues()
		{
			// Base defaults go first; the Result returned is the base one only.
			Result res = base.SetDefaultValues();
			// The type is listed under the key InspType, as in WPLServiceInspCompInfoApplet.
			base.CompList.Add("Welririx.AssetManagement.Water.WPLServiceInspectionType", "InspType");

      return res;
    }

    #endregion
	}
}
