/*
 * Defines a backflow preventer asset on top of Asset: the constructor sets its moniker,
 * ServiceLine resolves the key kept in its ServiceLine field as a generic Asset, and
 * AddressQualifier is a plain stored string.
 */
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water backflow preventer asset (moniker Welririx.AssetManagement.Water.WaterBackflowPreventer).</summary>
    public interface IWaterBackflowPreventer : IAsset
    {
        IAsset ServiceLine { get; }
        string AddressQualifier { get; set; }
    }

    public class WaterBackflowPreventer : Asset, IWaterBackflowPreventer
    {
        public WaterBackflowPreventer() { Moniker = "Welririx.AssetManagement.Water.WaterBackflowPreventer"; }
        /// <summary>The service line the preventer is on.</summary>
        public IAsset ServiceLine { get { return Ref<IAsset>("Welririx.AssetManagement.Asset", "ServiceLine"); } }
        /// <summary>
        /// No empty-to-null mapping here, unlike WaterMain's ParallelLineNumber, so an empty value
        /// is stored as given.
        /// </summary>
        public string AddressQualifier { get { return GetString("AddressQualifier"); } set { this["AddressQualifier"] = value; } }
    }
}
