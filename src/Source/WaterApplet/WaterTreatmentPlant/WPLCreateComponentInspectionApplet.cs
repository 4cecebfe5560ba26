/*
 * Points the shared asset-inspection creation applet at water treatment plants. Its overrides give
 * the inspection and asset monikers, the creation page under PagePath, the display name and the
 * inspection kind.
 */
namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a component inspection of a treatment plant (named by WaterTreatmentPlantInfoViewerApplet).</summary>
    public class WPLCreateComponentInspectionApplet : CreateAssetInspectionApplet
    {
        protected override string m_MON_INSP { get { return "Welririx.AssetManagement.Water.WPLComponentInspection"; } }
        protected override string m_MON_ASSET { get { return "Welririx.AssetManagement.Water.WaterTreatmentPlant"; } }
        protected override string m_PAGE_CREATE { get { return PagePath + "/WaterTreatmentPlant/WPLCreateComponentInspection.aspx"; } }
        protected override string m_ASSETNAME { get { return "Water Treatment Plant"; } }
        /// <summary>
        /// m_KIND is "component", the same value the pump station's applet gives.
        /// </summary>
        protected override string m_KIND { get { return "component"; } }
    }
}
