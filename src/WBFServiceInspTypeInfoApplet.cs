/*
 * Configures the shared inspection type info applet for water backflow. It supplies a parent
 * access group key, an access group path string and the inspection type moniker. SetDefaultValues
 * then adds both the single inspection type ("InspType") and its collection ("InspTypes") to the
 * component list.
 */
using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.UI.Web;
using Welririx.UI.Web.Controls;
using Welririx.UI.Web.Events;

namespace Welririx.AssetManagement.Water
{
	/// <summary>
	/// Water Backflow Service Inspection Type applet.
	/// </summary>
	public class WBFServiceInspTypeInfoApplet : AssetServiceInspTypeInfoApplet
	{
		#region Public Properties
		protected override int m_InspTypeParentAccessGroupKey
		{
			get
			{
				// A fixed key that is not derived from the path string below; if either value
				// changes, check the other.
				return 4033;
			}
		}

		protected override string m_InspTypeAccessGroupPath
		{
			get
			{
				return "Asset Management/Water/Backflow Preventer/Inspections/";
			}
		}

		protected override string m_MON_SERVINSPTYPE
		{
			get
			{
				return "Welririx.AssetManagement.Water.WBFServiceInspectionType";
			}
		}



		#endregion

		#region Protected Methods
		protected override Result SetDefaultValues()	
		{
			// Base defaults come first; the two entries are then added regardless of that result,
			// which is returned unchanged.
			Result result = base.SetDefaultValues();
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionType" ,"InspType");
			CompList.Add("Welririx.AssetManagement.Water.WBFServiceInspectionTypeCollection" , "InspTypes");
			return result;
		}
		#endregion
	}
}
