using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace commonLicensing
{
    // The application that uses licensing: the Radio Management client, or the server that keeps trusted storage.
    public enum ApplicationType
    {
        RMC,
        RMServer
    }

    public static class PublicCommonLicenseConstants
    {
        public enum LicenseServerAddressType
        {
            DEV,
            PROD
        }
    }

    public static class HostID
    {
        // A host id for this machine and application type: the same on every run, from the machine's network
        // addresses and name.
        public static string getNewHostID(string appType)
        {
            // Loopback adapters and empty addresses are left out. The ordinal sort makes the id
            // independent of the order the interfaces are listed in. Adding or removing an
            // adapter, or renaming the machine, changes the id.
            string addresses = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a, StringComparer.Ordinal));
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(addresses + "|" + Environment.MachineName + "|" + appType));
                // Only the first 8 hash bytes are kept, so the id is appType, a dash, then 16
                // uppercase hex digits.
                return appType + "-" + BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
            }
        }
    }
}
