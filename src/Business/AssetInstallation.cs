using System;
using Welririx.AssetManagement;
using Welririx.Core;

namespace Welririx.AssetManagement.Water
{
    /// <summary>Installs, removes and exchanges an installable water asset (a valve, a pump): where it stands is its
    /// address and its position there, which the asset checks against its type's location at the address as it is stored.</summary>
    internal static class AssetInstallation
    {
        /// <summary>Stores the asset at the address and position set on it.</summary>
        internal static Result Install(Asset asset)
        {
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
    }
}
