using System;
using Welririx.AssetManagement;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Installs, removes and exchanges an installable water asset (a valve, a pump): where it stands is its
    /// address and its position among the positions of its asset type's location at that address.</summary>
    internal static class AssetInstallation
    {
        /// <summary>The result codes the install views tell apart.</summary>
        internal const long NoPositionFound = 4610003, MaxPositionExceeded = 4610004, AlreadyInstalledAtPosition = 4610005, PositionNotValid = 4610006;

        /// <summary>Stores the asset at the address and position set on it.</summary>
        internal static Result Install(Asset asset)
        {
            Result check = CheckPosition(asset);
            if (!check.IsSuccess) return check;
            asset["RemovedDate"] = null;
            return asset.Update();
        }

        /// <summary>Takes the asset from where it stands on <paramref name="removalDate"/>.</summary>
        internal static Result Remove(Asset asset, DateTime removalDate)
        {
            asset["RemovedDate"] = removalDate;
            asset["Address"] = null;
            asset["Position"] = null;
            return asset.Update();
        }

        /// <summary>The installable asset takes the removable one's address and position on its installed date; the removable one is removed then.</summary>
        internal static Result Exchange(Asset removable, Asset installable)
        {
            installable.Address.AddressKey = removable.Address.AddressKey;
            installable["Position"] = removable["Position"];
            Result r = Remove(removable, installable.GetDate("InstalledDate"));
            return r.IsSuccess ? r + Install(installable) : r;
        }

        /// <summary>A position (other than none) must be one of the positions of the asset type's location at the address, and free.</summary>
        private static Result CheckPosition(Asset asset)
        {
            int position = asset.GetInt("Position");
            if (position == 0) return Result.Success;
            if (position < 0) return new Result(asset, PositionNotValid, ResultSeverity.Error, "The position is not valid.");
            IAssetLocation location = (IAssetLocation)ComponentFactory.Create("Welririx.AssetManagement.AssetLocation");
            location.Address.AddressKey = asset.Address.AddressKey;
            location.AssetType.AssetType = AssetTypeOf(asset);
            if (location.Load().IsNoDataFound || location.Position == 0)
                return new Result(asset, NoPositionFound, ResultSeverity.Error, "The address has no positions for the asset.");
            if (position > location.Position)
                return new Result(asset, MaxPositionExceeded, ResultSeverity.Error, "The position exceeds the positions at the address.");
            IAsset probe = (IAsset)ComponentFactory.Create(asset.Moniker);
            probe.Address.AddressKey = asset.Address.AddressKey;
            ComponentCollection there = (ComponentCollection)ComponentFactory.Create(asset.Moniker + "Collection");
            foreach (var v in ((Component)probe).Values) there[v.Key] = v.Value;
            there["Position"] = position;
            there.Load();
            foreach (Component other in there)
                if (other.Key != asset.Key)
                    return new Result(asset, AlreadyInstalledAtPosition, ResultSeverity.Error, "Another asset stands at the position.");
            return Result.Success;
        }

        /// <summary>The asset's type: its own value, else the asset type of its moniker.</summary>
        private static int AssetTypeOf(Asset asset)
        {
            int type = asset.GetInt("AssetType");
            if (type != 0) return type;
            ComponentCollection types = (ComponentCollection)ComponentFactory.Create("Welririx.AssetManagement.AssetTypeCollection");
            types["Moniker"] = asset.Moniker;
            types.Load();
            foreach (IAssetType t in types) return t.AssetType;
            return 0;
        }
    }
}
