/*
 * Points the shared asset-inspection creation applet at water pump stations. Its overrides give
 * the inspection and asset monikers, the creation page under PagePath, the display name and the
 * inspection kind.
 */
namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a component inspection of a pump station (named by WaterPumpStationInfoViewerApplet).</summary>
    public class WPSCreateComponentInspectionApplet : CreateAssetInspectionApplet
    {
        protected override string m_MON_INSP { get { return "Welririx.AssetManagement.Water.WPSComponentInspection"; } }
        protected override string m_MON_ASSET { get { return "Welririx.AssetManagement.Water.WaterPumpStation"; } }
        protected override string m_PAGE_CREATE { get { return PagePath + "/WaterPumpStation/WPSCreateComponentInspection.aspx"; } }
        protected override string m_ASSETNAME { get { return "Water Pump Station"; } }
        /// <summary>
        /// m_KIND is "component", the same value the treatment plant's applet gives.
        /// </summary>
        protected override string m_KIND { get { return "component"; } }
    }
}
