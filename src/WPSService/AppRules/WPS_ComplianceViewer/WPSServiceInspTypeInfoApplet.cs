/*
 * Pump station version of the inspection type info applet. Besides the WPSServiceInspectionType
 * object name, it gives the base a parent access group key of 4061 and the access group path for
 * pump station inspections. After the base defaults it registers a single type under InspType and
 * the type collection under InspTypes. Both keys are plain strings and must match wherever these
 * components are looked up.
 */
using System;
using Welririx.AssetManagement;
using Welririx.AssetManagement.Batch;
using Welririx.Core;
using Welririx.UI.Web.Controls;
using Welririx.Core.Context;
using Welririx.AssetManagement.Water;
using Welririx.AccessGroup;

namespace Welririx.AssetManagement.Water
{
    /// <summary>
    /// Applet rule class for Water Pump Station Service Inspection Type Info applet
    /// </summary>
    public class WPSServiceInspTypeInfoApplet : Welririx.AssetManagement.AssetServiceInspTypeInfoApplet
    {
        protected override int m_InspTypeParentAccessGroupKey
        {
            get { return 4061; }
        }
        protected override string m_InspTypeAccessGroupPath
        {
            get
            {
                return "Asset Management/Water/Pump Station/Inspections/"; 
            }
        }
        protected override string m_MON_SERVINSPTYPE
        {
            get { return "Welririx.AssetManagement.Water.WPSServiceInspectionType"; }
        }

        protected override Result SetDefaultValues()
        {
            Result result = base.SetDefaultValues();
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionType", "InspType");
            this.CompList.Add("Welririx.AssetManagement.Water.WPSServiceInspectionTypeCollection", "InspTypes");
            return result;
        }

    }
}
