/*
 * Answers package queries against a WiX bootstrapper bundle through the injected
 * IBootstrapperApplicationData: the full package table, only the prerequisite packages, or a
 * package's display name by id. No state is kept besides that data object, and each method reads
 * the bundle's Packages through it when called.
 */
using System.Collections.Generic;
using System.Linq;
using WixToolset.Mba.Core;

namespace BADataHandler
{
    public class BADataHandler : IBADataHandler
    {
        private readonly IBootstrapperApplicationData _bootstrapperApplicationData;

        public BADataHandler(IBootstrapperApplicationData bootstrapperApplicationData)
        {
            _bootstrapperApplicationData = bootstrapperApplicationData;
        }

        public IDictionary<string, IPackageInfo> GetPackages() => _bootstrapperApplicationData.Bundle.Packages;

        /// <summary>
        /// Builds a new dictionary with the same package ids as keys, keeping only entries whose
        /// PrereqPackage flag is set; it is empty when no package is a prerequisite.
        /// </summary>
        public IDictionary<string, IPackageInfo> GetPrerequisitesPackages() => _bootstrapperApplicationData.Bundle.Packages.Where(
            pkg => pkg.Value.PrereqPackage).ToDictionary(
            pkg => pkg.Key, pkg => pkg.Value);

        public string GetPackageNameById(string packageId)
        {
            if (!_bootstrapperApplicationData.Bundle.Packages.TryGetValue(packageId, out var packageInfo))
            {
                // Return the packageId if it's not found
                return packageId;
            }

            // Return the DisplayName if the package is found
            return packageInfo.DisplayName;
        }
    }
}
