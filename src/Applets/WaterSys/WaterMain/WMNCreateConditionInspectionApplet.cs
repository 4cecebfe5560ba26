/*
 * Fills in CreateAssetInspectionApplet for water mains, so the base class loads a WaterMain by the
 * key the info viewer passes and stores a new WMNConditionInspection for it.
 */
namespace Welririx.AssetManagement.Water
{
    /// <summary>Creates a condition inspection of a water main (named by WaterMainInfoViewerApplet).</summary>
    public class WMNCreateConditionInspectionApplet : CreateAssetInspectionApplet
    {
        protected override string m_MON_INSP { get { return "Welririx.AssetManagement.Water.WMNConditionInspection"; } }
        protected override string m_MON_ASSET { get { return "Welririx.AssetManagement.Water.WaterMain"; } }
        protected override string m_PAGE_CREATE { get { return PagePath + "/WaterMain/WMNCreateConditionInspection.aspx"; } }
        /// <summary>
        /// Shown in "There is no such Water Main." when the key is 0 or finds no main.
        /// </summary>
        protected override string m_ASSETNAME { get { return "Water Main"; } }
        protected override string m_KIND { get { return "condition"; } }
    }
}
