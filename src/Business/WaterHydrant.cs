/*
 * Defines a hydrant asset whose feeding main is read through ChildLinks instead of a plain
 * reference.
 */
using Welririx.AssetManagement;

namespace Welririx.AssetManagement.Water
{
    /// <summary>A water hydrant, fed by the water main MainLine.</summary>
    public interface IWaterHydrant : IAsset
    {
        IWaterMain MainLine { get; }
    }

    public class WaterHydrant : Asset, IWaterHydrant
    {
        private readonly ChildLinks m_Children;

        public WaterHydrant() { Moniker = "Welririx.AssetManagement.Water.WaterHydrant"; m_Children = new ChildLinks(this); }

        /// <summary>
        /// Reuses the cached WaterMain until the MainLine key changes; key 0 gives an unloaded
        /// main.
        /// </summary>
        public IWaterMain MainLine { get { return m_Children.Get<IWaterMain>("Welririx.AssetManagement.Water.WaterMain", "MainLine"); } }
    }
}
