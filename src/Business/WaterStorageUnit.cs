/*
 * Defines the water storage unit asset: apart from the Moniker set on construction, it reads two
 * stored values as strings and can fetch a newly loaded copy of itself by key.
 */
using Welririx.AssetManagement;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water storage unit asset (moniker Welririx.AssetManagement.Water.WaterStorageUnit).</summary>
    public interface IWaterStorageUnit : IAsset
    {
        /// <summary>The storage unit as stored, with all its values.</summary>
        IWaterStorageUnit Detail { get; }
        string UnitDesc { get; }
        string ExpireDate { get; }
    }

    public class WaterStorageUnit : Asset, IWaterStorageUnit
    {
        public WaterStorageUnit() { Moniker = "Welririx.AssetManagement.Water.WaterStorageUnit"; }

        public IWaterStorageUnit Detail
        {
            get
            {
                // Detail builds a second instance through ComponentFactory, copies only AssetKey,
                // then loads it, so values set on this instance but not yet stored do not show in
                // the copy.
                WaterStorageUnit stored = (WaterStorageUnit)ComponentFactory.Create(Moniker);
                stored.AssetKey = AssetKey;
                stored.LoadByKey();
                return stored;
            }
        }

        /// <summary>
        /// UnitDesc reads the Description value rather than a value named UnitDesc.
        /// </summary>
        public string UnitDesc { get { return GetString("Description"); } }
        public string ExpireDate { get { return GetString("ExpireDate"); } }
    }
}
