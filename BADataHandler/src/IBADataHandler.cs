/*
 * Declares the bundle package queries: all packages, prerequisites only, and display-name lookup
 * by package id.
 */
using System.Collections.Generic;
using WixToolset.Mba.Core;

namespace BADataHandler
{
    public interface IBADataHandler
    {
        IDictionary<string, IPackageInfo> GetPackages();
        IDictionary<string, IPackageInfo> GetPrerequisitesPackages();
        string GetPackageNameById(string packageId);
    }
}
