/*
 * Tells the shared component-info applet which hydrant inspection type class to use.
 * SetDefaultValues adds that class under InspType after the base entries.
 */
using Welririx.Core;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Welririx.Persistence;
using Welririx.AssetManagement.Common;

namespace Welririx.AssetManagement.Water
{
	public class WHYServiceInspCompInfoApplet : Welririx.AssetManagement.AssetServiceInspCompInfoApplet
	{
		//Define Variables
        protected override string m_MON_SERVTYPES
        {
            get
            {
                return "Welririx.AssetManagement.Water.WHYServiceInspectionType";
            }
        }

		protected override Result SetDefaultValues()
		{
			Result result = base.SetDefaultValues();

			base.CompList.Add("Welririx.AssetManagement.Water.WHYServiceInspectionType","InspType");

			return result;
		}
	}
}
