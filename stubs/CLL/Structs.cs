// Stand-in for the native CommonClientLicensing (CLL) library, the FlexNet Embedded client that 004 wraps:
// its C++ structs, laid out as the wrapper reads them (x86 MSVC std::string of 28 bytes: text inline up to 15
// characters, else a pointer at +0; capacity at +20).
using System;
using System.Runtime.InteropServices;

namespace CLL
{
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    public unsafe struct String
    {
        private fixed byte text[28];

        /// <summary>
        /// The long-text buffer comes from Marshal.AllocHGlobal, and its capacity is set to the
        /// exact byte length. MSVC's std::string allocates through operator new and rounds capacity
        /// up, giving 31 for 16 to 31 characters.
        /// </summary>
        public static void Assign(String* s, string value)
        {
            Free(s);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(value ?? string.Empty);
            byte* raw = (byte*)s;
            byte* chars = raw;
            uint capacity = 15;
            if (bytes.Length > 15)
            {
                capacity = (uint)bytes.Length;
                chars = (byte*)Marshal.AllocHGlobal(bytes.Length + 1);
                *(byte**)raw = chars;
            }
            Marshal.Copy(bytes, 0, (IntPtr)chars, bytes.Length);
            chars[bytes.Length] = 0;
            *(uint*)(raw + 16) = (uint)bytes.Length;
            *(uint*)(raw + 20) = capacity;
        }

        public static string Read(String* s)
        {
            byte* raw = (byte*)s;
            byte* chars = *(uint*)(raw + 20) >= 16u ? *(byte**)raw : raw;
            return Marshal.PtrToStringAnsi((IntPtr)chars, (int)*(uint*)(raw + 16));
        }

        public static void Free(String* s)
        {
            byte* raw = (byte*)s;
            if (*(uint*)(raw + 20) >= 16u)
                Marshal.FreeHGlobal((IntPtr)(*(byte**)raw));
            *(uint*)(raw + 16) = 0;
            *(uint*)(raw + 20) = 15;
            raw[0] = 0;
        }
    }

    public struct FNEFacade { private byte unused; }

    public struct CommonClientLicensingInterface { private byte unused; }

    public struct DeviceInfo { public String deviceId, deviceType, deviceAlias; }

    public struct FeatureInfo { public String featureName, featureVersion; }

    public struct FeatureInfoCount { public String featureName, featureVersion; public int featureCount, featureAvailableCount, featureOverageCount; }

    public struct ProxyInfo { public String proxyServerURL, proxyPort, userName, password; public byte proxyRequired, authRequired; }

    public struct ConfigInfo
    {
        public String trustedStoragePath, fnoServerURL, fneServerURL, batchResponsePath, configLogFilePath, fnoUserName, fnoPassword,
            dllFilePath, loggerOutputFilePath, sslCertFileName, sslClientCertFileName, sslPassphrase;
        public ProxyInfo proxyInfo;
        public int sslRequired;
    }

    public struct ActivationInfo { public String activationId; public int activationCount; }

    public unsafe struct DeviceRequest
    {
        public DeviceInfo deviceInfo;
        public ActivationInfo* activationInfoList;
        public int activationInfoCount;
        public FeatureInfoCount* featureInfoCountList;
        public int featureInfoCount;
    }

    public struct Pair { public String key, value; }

    public unsafe struct DeviceResponse { public DeviceInfo deviceInfo; public Pair* dictionary; public int dictionaryCount; }

    public unsafe struct DeviceCapabilityResponse { public DeviceInfo deviceInfo; public byte* binaryResponse; public int binaryResponseSize; }

    public struct StatusResponse { public byte status; }

    public struct AcquireLicenseResponse
    {
        public String referenceId, expirationDate;
        public byte isPermanent, isUnlimited;
        public FeatureInfoCount featureInfoCount;
        public String vendorString;
    }

    public struct FeatureProperties
    {
        public String expirationDate;
        public byte isPermanent, isUnlimited;
        public FeatureInfoCount featureInfoCount;
        public String vendorString, notice;
    }

    public unsafe struct QueryFeatureResponse { public FeatureProperties* featurePropertiesList; public int featurePropertiesCount; public Pair* dictionary; public int dictionaryCount; }

    public struct ProductInfo { public String productName, productVersion; }

    public unsafe struct LineItem
    {
        public String activationId, expirationDate;
        public byte isPermanent, isTrustedType;
        public int availableCount, totalCount;
        public ProductInfo* productInfoList;
        public int productInfoCount;
        public Pair* dictionary;
        public int dictionaryCount;
    }

    public unsafe struct EntitlementResponse { public String entitlementId; public LineItem* lineItemList; public int lineItemCount; }

    public unsafe struct GetEntitlementResponse { public EntitlementResponse* entitlementResponseList; public int entitlementResponseCount; }

    public unsafe struct Entry { public String deviceId; }

    public unsafe struct EntryList { public Entry* entries; public int entryCount; }
}
