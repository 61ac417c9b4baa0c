/*
 * Keeps one process-wide licensing interface object for each storage mode, with and without
 * trusted storage, and routes feature queries, entitlement lookups, device activation and refresh
 * requests, and response validation through it. InitializeLicensing must run first for a mode. It
 * builds the configuration from the server address, the system default proxy, SSL and logging
 * settings, creates the interface, checks its error code and stores it in a static container. The
 * query and send methods fetch the object from that container by the same useTrustedStorage flag
 * and throw if none is stored. They then call the interface, read Error(), and map each failure
 * code to a specific common error code. The static host ID and application type set during
 * initialization supply fallback device IDs and decide whether several methods log failures.
 */
using Pritatro.Common.LegacyCustomException;
using Pritatro.Common.LogUtility;
using Pritatro.CommonCPS.Server.EntityModel;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace commonLicensing
{
    /// <summary>
    /// Holds at most one interface object per storage mode, selected by the useTrustedStorage flag.
    /// A null slot means that mode was never initialized or has been cleaned up.
    /// </summary>
    internal class CommonClientLicensingInterfaceContainer : IDisposable
    {
        /// <summary>
        /// Interface created with an empty trusted storage path.
        /// </summary>
        private CommonLicenseInterfaceWrapper.
            CommonClientLicensingInterface
            CommonClientLicensingInterfaceWithoutTrustedStorage;
        /// <summary>
        /// Interface created with the RMServer trusted storage folder. RMServer is the only
        /// application type InitializeLicensing accepts for this mode.
        /// </summary>
        private CommonLicenseInterfaceWrapper.
            CommonClientLicensingInterface
            CommonClientLicensingInterfaceWithTrustedStorage;

        /// <summary>
        /// Returns the stored object for the mode, or null when nothing is set. Callers treat null
        /// as "not initialized".
        /// </summary>
        public CommonLicenseInterfaceWrapper.
            CommonClientLicensingInterface
            GetCCLIObject(bool useTrustedStorage)
        {
            if (useTrustedStorage is true)
                return
                    CommonClientLicensingInterfaceWithTrustedStorage;

            return
                CommonClientLicensingInterfaceWithoutTrustedStorage;
        }

        /// <summary>
        /// Overwrites the slot without disposing whatever it held, so disposal is left to the
        /// caller. CleanupCCLIObject disposes the old object before clearing the slot.
        /// </summary>
        public void SetCCLIObject(
            CommonLicenseInterfaceWrapper.
                CommonClientLicensingInterface ccli,
            bool useTrustedStorage)
        {
            if (useTrustedStorage is true)
                CommonClientLicensingInterfaceWithTrustedStorage = ccli;
            else
                CommonClientLicensingInterfaceWithoutTrustedStorage = ccli;
        }

        public void CleanupCCLIObject(bool useTrustedStorage)
        {
            if (useTrustedStorage is true)
                CommonClientLicensingInterfaceWithTrustedStorage?.Dispose();
            else
                CommonClientLicensingInterfaceWithoutTrustedStorage?.Dispose();
            // Clearing after disposal makes the next InitializeLicensing for this mode build a
            // fresh interface. Without it, that call would find the disposed object and reuse it.
            SetCCLIObject(null, useTrustedStorage);
        }

        /// <summary>
        /// Disposes and nulls both slots. A repeated call does nothing further, because both slots
        /// are already null.
        /// </summary>
        public void Dispose()
        {
            CommonClientLicensingInterfaceWithoutTrustedStorage?.Dispose();
            CommonClientLicensingInterfaceWithoutTrustedStorage = null;

            CommonClientLicensingInterfaceWithTrustedStorage?.Dispose();
            CommonClientLicensingInterfaceWithTrustedStorage = null;
        }
    }

    public static class CommonLicenseExtensionMethod
    {
        /// <summary>
        /// Maps the address type to a fixed server address string. Any value other than DEV or
        /// PROD, such as an undefined cast integer, throws a license server address error.
        /// </summary>
        public static string GetLicenseServerAddress(
            this PublicCommonLicenseConstants.LicenseServerAddressType
            licenseServerAddressType)
        {
            switch (licenseServerAddressType)
            {
                case PublicCommonLicenseConstants.LicenseServerAddressType.DEV:
                    return "http://licensing-dev.example:8888";

                case PublicCommonLicenseConstants.LicenseServerAddressType.PROD:
                    return "https://licensing.example";

                default:
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICLicenseServerAddressError);
            }
        }
    }

    public class CommonLicenseInterface : IDisposable
    {
        /// <summary>
        /// Defaults to Off. At Off, InitializeLicensing passes empty log config and log output
        /// paths to the interface; any other level passes the config file beside the calling
        /// assembly and the caller's log directory.
        /// </summary>
        private static readonly TraceSwitch traceSwitch = new TraceSwitch(
            "LicensingTraceSwitch",
            "Licensing Trace",
            "Off");

        /// <summary>
        /// Set each time InitializeLicensing builds a new interface. Used as the fallback device ID
        /// by CreateRecoverRequest and QueryFeaturesFromResponse.
        /// </summary>
        private static string hostID;

        /// <summary>
        /// Shared by every call in the process and created lazily by the first InitializeLicensing
        /// call.
        /// </summary>
        private static
            CommonClientLicensingInterfaceContainer container;

        /// <summary>
        /// Set during initialization. Failures are written to the event log only when this equals
        /// ApplicationType.RMC.
        /// </summary>
        private static ApplicationType appType;

        /// <summary>
        /// The container is static, so this disposes the interfaces of every caller in the process,
        /// not just this instance's.
        /// </summary>
        public void Dispose()
        {
            container?.Dispose();
        }

        /// <summary>
        /// This parameterless overload always throws. Initialization needs the overload that takes
        /// a host ID and server address.
        /// </summary>
        public static void InitializeLicensing()
        {
            throw new LegacyCommonException(
                CommonErrorCode.CLICInitializeNotSupportedError);
        }

        /// <summary>
        /// Builds and stores an interface only when the slot for this storage mode is empty. A
        /// second call for an already initialized mode does nothing, and its arguments are ignored,
        /// including a different server address or host ID, until CleanupLicensing clears the slot.
        /// </summary>
        public static void InitializeLicensing(
            string hostIDValue,
            ApplicationType applicationType,
            string logOutputDir,
            string licensingServerAddress,
            bool useTrustedStorage = false)
        {
            try
            {
                if (container == null)
                    container =
                        new CommonClientLicensingInterfaceContainer();

                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface
                    ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                {
                    // hostID and appType are static and shared by both modes, so initializing the
                    // second mode overwrites the values stored by the first.
                    hostID = hostIDValue;
                    appType = applicationType;

                    CommonLicenseInterfaceWrapper.ConfigInfo
                        configInfo =
                            new CommonLicenseInterfaceWrapper.
                                ConfigInfo();

                    CommonLicenseInterfaceWrapper.DeviceInfo
                        deviceInfo =
                            new CommonLicenseInterfaceWrapper.
                                DeviceInfo();

                    configInfo.fnoUserName =
                        Encoding.UTF8.GetString(
                            Convert.FromBase64String(
                                string.Empty));
                    configInfo.fnoPassword =
                        Encoding.UTF8.GetString(
                            Convert.FromBase64String(
                                string.Empty));
                    // Only the server address passed in is supplied. The other server URL and the
                    // batch response path are left empty.
                    configInfo.fneServerURL = string.Empty;
                    configInfo.fnoServerURL = licensingServerAddress;
                    configInfo.batchResponsePath =
                        string.Empty;
                    // Resolves to the machine-wide application data folder, for example
                    // C:\ProgramData on Windows. The trusted storage path for RMServer is built
                    // under it.
                    string commonDataFolderPath =
                        Environment.GetFolderPath(
                            Environment.SpecialFolder.
                            CommonApplicationData);

                    // Without trusted storage the path is empty. With it, only RMServer gets a
                    // folder. Every other application type throws an initialize error before any
                    // proxy or SSL setup runs.
                    if (useTrustedStorage is false)
                        configInfo.trustedStoragePath =
                            string.Empty;
                    else
                    {
                        // The relative path ends in a backslash, so the combined value names a
                        // directory, such as the common data folder followed by the RMServer ts
                        // subfolder.
                        if (applicationType.Equals(
                            ApplicationType.RMServer))
                            configInfo.trustedStoragePath =
                                System.IO.Path.Combine(
                                    commonDataFolderPath,
                                    @"Pritatro\CommonCPS\RMServer\ts\");
                        else
                            throw new LegacyCommonException(
                                CommonErrorCode.
                                CLICIntializeError);
                    }

                    bool proxyRequired = false;
                    bool authRequired = false;
                    string proxyServerURL = string.Empty;
                    string proxyPort = string.Empty;
                    string password = string.Empty;
                    string userName = string.Empty;
                    // Asks the system default proxy which proxy it would use for the server
                    // address. When no proxy applies, GetProxy returns the destination address
                    // itself, and the comparison below detects that case.
                    Uri licensingServerProxyURL = WebRequest.
                        DefaultWebProxy.
                        GetProxy(
                        new Uri(licensingServerAddress));

                    // A proxy counts as required only when the returned URI's original text
                    // differs ordinally from the server address. Its host name goes into
                    // proxyServerURL, and its port goes into proxyPort as an invariant-culture
                    // string such as 8080.
                    if (licensingServerProxyURL != null &&
                        string.Equals(
                            licensingServerProxyURL.OriginalString,
                            licensingServerAddress,
                            System.StringComparison.Ordinal) is false)
                    {
                        proxyRequired = true;
                        proxyServerURL = licensingServerProxyURL.DnsSafeHost;
                        proxyPort = licensingServerProxyURL.Port.ToString(
                                CultureInfo.InvariantCulture);

                        // Credentials embedded in the proxy URI as user:password are split at
                        // colons. The first part becomes the user name and the second the
                        // password, and authRequired is set.
                        if (string.IsNullOrEmpty(
                                licensingServerProxyURL.UserInfo) is false)
                        {
                            authRequired = true;
                            string[] userInfo =
                                licensingServerProxyURL.UserInfo.Split(':');
                            userName = userInfo[0];
                            password = userInfo[1];
                        }
                    }

                    // When no proxy is needed, the flags stay false and the host, port and
                    // credentials stay empty strings, never null.
                    configInfo.proxyInfo =
                        new CommonLicenseInterfaceWrapper.ProxyInfo()
                        {
                            proxyRequired = proxyRequired,
                            proxyServerURL = proxyServerURL,
                            proxyPort = proxyPort,
                            authRequired = authRequired,
                            password = password,
                            userName = userName
                        };

                    // Uses the directory of the assembly that called this method, not this
                    // assembly's own directory, as the base for the DLL path, the certificate file
                    // and the log config. A caller loaded from a different folder changes all
                    // three.
                    string assemblyPath =
                        Path.GetDirectoryName(
                            System.Reflection.Assembly.GetCallingAssembly().Location);

                    configInfo.dllFilePath =
                        assemblyPath;
                    // The server connection requires a pinned or CA-verified certificate, loaded
                    // from a fixed file name in the calling assembly's directory. No client
                    // certificate or passphrase is supplied.
                    configInfo.sslRequired =
                        CommonLicenseInterfaceWrapper.
                         SSLTypeCode.pinnedOrCARequired;
                    configInfo.sslCertFileName =
                        Path.Combine(
                            assemblyPath,
                            "6013841904");
                    configInfo.sslClientCertFileName = string.Empty;
                    configInfo.sslPassphrase = string.Empty;

                    if (traceSwitch.Level == TraceLevel.Off)
                    {
                        configInfo.configLogFilePath = string.Empty;
                        configInfo.loggerOutputFilePath = string.Empty;
                    }
                    else
                    {
                        configInfo.configLogFilePath =
                            Path.Combine(
                                assemblyPath,
                                "Log4cxxConfig.xml");
                        configInfo.loggerOutputFilePath =
                            logOutputDir;
                    }

                    // The host ID passed in becomes the device ID; alias and type stay empty.
                    deviceInfo.deviceId = hostID;
                    deviceInfo.deviceAlias = string.Empty;
                    deviceInfo.deviceType = string.Empty;
                    // The constructor reports failure through Error() rather than by throwing. The
                    // code is therefore checked before the object is stored.
                    ccli =
                        new CommonLicenseInterfaceWrapper.
                            CommonClientLicensingInterface(
                            configInfo, deviceInfo);

                    // On any code other than noError, the object is never stored, the slot stays
                    // null, and a later InitializeLicensing call tries again from scratch.
                    CommonLicenseInterfaceWrapper.
                            CllCode result = ccli.Error();

                    if (result !=
                        CommonLicenseInterfaceWrapper.CllCode.noError)
                    {
                        // The wrapper's code name is passed as the exception detail, so the
                        // specific failure survives into the error.
                        throw new LegacyCommonException(
                            CommonErrorCode.CLICInterfaceInitializeResultError,
                            result.ToString());
                    }

                    container.SetCCLIObject(
                        ccli,
                        useTrustedStorage);
                }
            }
            catch (Pritatro.Common.CustomException.CommonException ex)
            {
                // Logs only when the stored application type is RMC, then rethrows the original
                // exception unchanged.
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged the same way and replaced with a generic
                // initialize error, which drops the original exception's details. One example is
                // the Uri constructor rejecting a malformed or null server address.
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw new LegacyCommonException(
                    CommonErrorCode.CLICIntializeError);
            }
        }

        /// <summary>
        /// Disposes and clears only the chosen mode; hostID and appType stay set. Does nothing if
        /// InitializeLicensing never created the container.
        /// </summary>
        public static void CleanupLicensing(
            bool useTrustedStorage = false)
        {
            container?.CleanupCCLIObject(useTrustedStorage);
        }

        /// <summary>
        /// Reports whether the interface returns at least one feature for a request with an empty
        /// name and version.
        /// </summary>
        public static bool QueryFeaturesExists(
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                CommonClientLicensingInterface
                    ccli =
                    container.GetCCLIObject(
                    useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                CommonLicenseInterfaceWrapper.FeatureInfo
                    requestFeatureInfo =
                        CommonLicenseObjects.CreateFeatureInfo(
                            string.Empty,
                            string.Empty);
                CommonLicenseInterfaceWrapper.QueryFeatureResponse
                    featureResponse =
                    ccli.queryFeatures(requestFeatureInfo);

                // The interface signals failure through Error() after each call. A non-success
                // code throws a query error before the response is read.
                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceQueryError);

                List<
                    CommonLicenseInterfaceWrapper.
                    FeatureProperties>
                    featureResponseList =
                    new List<
                        CommonLicenseInterfaceWrapper.
                        FeatureProperties>(
                        featureResponse.featurePropertiesList);

                // The feature list is copied into a List first, so Any() only checks whether at
                // least one entry came back.
                if (featureResponseList.Any())
                    return true;

                return false;
            }
            catch (Pritatro.Common.CustomException.CommonException)
            {
                throw;
            }
            catch
            {
                // Any exception that is not a common exception is replaced with a query error.
                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceQueryError);
            }
        }

        /// <summary>
        /// Fetches an entitlement by ID and flattens the products of every line item into
        /// EntitlementResponseItem entries. isFNP reports whether any trusted-type line item was
        /// seen, and supportFNP decides whether such items are included.
        /// </summary>
        public static EntitlementList GetEntitlementDetails(
            string entitlementID,
            out bool isFNP,
            bool supportFNP,
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                // isFNP starts false. Any trusted line item that has products sets it to true,
                // even when supportFNP is false and the item is therefore left out.
                isFNP = false;
                EntitlementList entitlementList =
                    new EntitlementList();
                CommonLicenseInterfaceWrapper.GetEntitlementResponse response
                    = ccli.getEntitlementDetails(entitlementID);

                // Login and server errors map to a communication error. Invalid input and every
                // other code map to a response result error.
                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                {
                    switch (ccli.Error())
                    {
                        case CommonLicenseInterfaceWrapper.CllCode.loginErr:
                        case CommonLicenseInterfaceWrapper.CllCode.serverError:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationError);
                        case CommonLicenseInterfaceWrapper.CllCode.invalidInput:
                        default:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceResponseResultError);
                    }
                }

                // These values persist across line items. Model, flash codes and notice are reset
                // for every line item, but market and version change only when a product is
                // processed.
                string actualDeviceServerModel = string.Empty;
                string actualDeviceServerMarket = string.Empty;
                string actualDeviceServerVersion = string.Empty;
                string actualDeviceServerFlash = string.Empty;
                string actualDeviceServerNewFlash = string.Empty;
                string actualDeviceServerNotice = string.Empty;

                foreach (
                    CommonLicenseInterfaceWrapper.EntitlementResponse entitlementResponse
                    in response.entitlementResponseList)
                {
                    foreach (
                        CommonLicenseInterfaceWrapper.LineItem lineItem
                        in entitlementResponse.lineItemList)
                    {
                        actualDeviceServerFlash = string.Empty;
                        actualDeviceServerModel = string.Empty;
                        actualDeviceServerNewFlash = string.Empty;
                        actualDeviceServerNotice = String.Empty;

                        // Keys are read only when the dictionary has entries. entitlementList's
                        // model and flash codes end up holding the last non-null values across all
                        // line items, while each added item carries its own line item's values.
                        if (lineItem.dictionary.Any())
                        {
                            if (lineItem.dictionary["CURRENT_FLASHCODE"] != null)
                            {
                                entitlementList.currentFlashCode =
                                    lineItem.dictionary["CURRENT_FLASHCODE"];
                                actualDeviceServerFlash =
                                    lineItem.dictionary["CURRENT_FLASHCODE"];
                            }
                            if (lineItem.dictionary["NEW_FLASHCODE"] != null)
                            {
                                entitlementList.newFlashCode =
                                    lineItem.dictionary["NEW_FLASHCODE"];
                                actualDeviceServerNewFlash =
                                    lineItem.dictionary["NEW_FLASHCODE"];
                            }
                            if (lineItem.dictionary["MODEL_NUM"] != null)
                            {
                                entitlementList.modelNumber =
                                    lineItem.dictionary["MODEL_NUM"];
                                actualDeviceServerModel =
                                    lineItem.dictionary["MODEL_NUM"];
                            }
                            // NOTICE goes only into the per-item values, never onto
                            // entitlementList itself.
                            if (lineItem.dictionary["NOTICE"] != null)
                            {
                                actualDeviceServerNotice =
                                    lineItem.dictionary["NOTICE"];
                            }
                        }

                        // A line item with no products aborts the whole call with an entitlement
                        // details error. Any items already collected are discarded.
                        if (lineItem.productInfoList.Any())
                        {
                            foreach (
                                CommonLicenseInterfaceWrapper.ProductInfo pInfo in
                                lineItem.productInfoList)
                            {
                                // Each product becomes one entry that shares its line item's
                                // activation ID, dates, counts and dictionary values. For example,
                                // a non-trusted line item with two products yields two entries
                                // that differ only in market and version. A trusted line item
                                // yields those two entries only when supportFNP is true, and none
                                // otherwise.
                                if (lineItem.isTrustedType is true)
                                {
                                    isFNP = true;
                                    if (supportFNP is true)
                                    {
                                        actualDeviceServerMarket =
                                            pInfo.productName;
                                        actualDeviceServerVersion =
                                            pInfo.productVersion;

                                        entitlementList.entitlementItems.Add(
                                            new EntitlementResponseItem(
                                                lineItem.activationId,
                                                lineItem.expirationDate,
                                                lineItem.isPermanent,
                                                actualDeviceServerMarket,
                                                actualDeviceServerVersion,
                                                lineItem.availableCount,
                                                lineItem.totalCount,
                                                actualDeviceServerModel,
                                                actualDeviceServerFlash,
                                                actualDeviceServerNewFlash,
                                                lineItem.isTrustedType,
                                                actualDeviceServerNotice));
                                    }
                                }
                                else
                                {
                                    actualDeviceServerMarket =
                                           pInfo.productName;
                                    actualDeviceServerVersion =
                                        pInfo.productVersion;

                                    entitlementList.entitlementItems.Add(
                                        new EntitlementResponseItem(
                                            lineItem.activationId,
                                            lineItem.expirationDate,
                                            lineItem.isPermanent,
                                            actualDeviceServerMarket,
                                            actualDeviceServerVersion,
                                            lineItem.availableCount,
                                            lineItem.totalCount,
                                            actualDeviceServerModel,
                                            actualDeviceServerFlash,
                                            actualDeviceServerNewFlash,
                                            lineItem.isTrustedType,
                                            actualDeviceServerNotice));
                                }
                            }
                        }
                        else
                        {
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceEntitlementDetailsError);
                        }
                    }
                }

                // The list has no items when the response has no entitlements or no line items. It
                // also has none when every line item is trusted and supportFNP is false.
                return entitlementList;
            }
            catch (Pritatro.Common.CustomException.CommonException ex)
            {
                // Common exceptions are logged for RMC and rethrown unchanged.
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw;
            }
            catch (Exception ex)
            {
                // Any other exception is logged for RMC and replaced with an entitlement details
                // error.
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceEntitlementDetailsError);
            }
        }

        /// <summary>
        /// Returns the device IDs recorded against an activation ID, in the order the interface
        /// returns them.
        /// </summary>
        public static List<string> GetDevicesQuery(
            string activationID,
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                ICollection<CommonLicenseInterfaceWrapper.Entry>
                    response =
                    ccli.getDevicesQuery(
                        activationID,
                        string.Empty);

                // The code mapping matches GetEntitlementDetails, except that the default case
                // uses the devices response error code.
                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                {
                    switch (ccli.Error())
                    {
                        case CommonLicenseInterfaceWrapper.CllCode.loginErr:
                        case CommonLicenseInterfaceWrapper.CllCode.serverError:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationError);
                        case CommonLicenseInterfaceWrapper.CllCode.invalidInput:
                        default:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceDevicesResponseResultError);
                    }
                }

                // An empty response collection yields an empty list rather than an error.
                List<string> deviceIDs = new List<string>();

                foreach (
                    CommonLicenseInterfaceWrapper.Entry entry
                    in
                    response)
                    deviceIDs.Add(entry.deviceId);

                return deviceIDs;
            }
            catch (Pritatro.Common.CustomException.CommonException ex)
            {
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw;
            }
            catch (Exception ex)
            {
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceGetDevicesQueryError);
            }
        }

        /// <summary>
        /// Delegates to HostID.getNewHostID and wraps any non-common exception in a host ID error.
        /// The stored hostID field is not changed.
        /// </summary>
        public static string GetHostID(string Apptype)
        {
            try
            {
                return HostID.getNewHostID(Apptype);
            }
            catch (Pritatro.Common.CustomException.CommonException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new LegacyCommonException(
                    CommonErrorCode.CLICHostIDError);
            }
        }

        /// <summary>
        /// Packages the device ID and activation entries as given, without validation. The network
        /// call happens only in SendRequestToServer or SendRefreshRequestToServer.
        /// </summary>
        public static SendDeviceRequest CreateActivationRequest(
            string deviceID,
            List<
            SendDeviceRequest.ActivationInformation> activationInfo)
        {
            return
                new SendDeviceRequest(
                    activationInfo,
                    deviceID);
        }

        public static SendDeviceRequest CreateRecoverRequest(
            string deviceID)
        {
            // A null or empty device ID falls back to the host ID stored during initialization,
            // which is still null if no initialization has run. The request carries no activation
            // entries.
            if (string.IsNullOrEmpty(deviceID))
                deviceID = hostID;

            return
                new SendDeviceRequest(
                    new List<
                        SendDeviceRequest.ActivationInformation>(),
                    deviceID);
        }

        /// <summary>
        /// Converts the request to the wrapper's form, sends it, and returns the raw binary
        /// response. That response is the form QueryFeaturesFromResponse and ValidateResponse
        /// accept.
        /// </summary>
        public static byte[] SendRequestToServer(
            SendDeviceRequest deviceRequest,
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                CommonLicenseInterfaceWrapper.DeviceRequest
                    fnoRequest =
                    CommonLicenseObjects.CreateDeviceRequest(
                        deviceRequest);

                CommonLicenseInterfaceWrapper.DeviceCapabilityResponse
                    responseEntry =
                    ccli.
                        sendRequestToFNOServer(fnoRequest);

                // Only serverError maps to the plain communication error. Invalid input, login,
                // old-entitlement and every other code map to the no-retry error, as does any
                // unexpected exception below.
                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                {
                    switch (ccli.Error())
                    {
                        case CommonLicenseInterfaceWrapper.CllCode.invalidInput:
                        case CommonLicenseInterfaceWrapper.CllCode.loginErr:
                        case CommonLicenseInterfaceWrapper.CllCode.oldEntitlementErr:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationNoRetryError);
                        case CommonLicenseInterfaceWrapper.CllCode.serverError:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationError);
                        default:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationNoRetryError);
                    }
                }

                return responseEntry.binaryResponse;
            }
            catch (Pritatro.Common.CustomException.CommonException)
            {
                throw;
            }
            catch
            {
                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceServerCommunicationNoRetryError);
            }
        }

        /// <summary>
        /// Same flow as SendRequestToServer, but uses the refresh send. Its no-retry cases and
        /// unexpected exceptions use the refresh-specific code, while serverError still maps to the
        /// shared communication error.
        /// </summary>
        public static byte[] SendRefreshRequestToServer(
            SendDeviceRequest deviceRequest,
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                CommonLicenseInterfaceWrapper.DeviceRequest
                    fnoRequest =
                    CommonLicenseObjects.CreateDeviceRequest(
                        deviceRequest);

                CommonLicenseInterfaceWrapper.DeviceCapabilityResponse
                    responseEntry =
                    ccli.
                        sendRefreshRequestToFNOServer(fnoRequest);

                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                {
                    switch (ccli.Error())
                    {
                        case CommonLicenseInterfaceWrapper.CllCode.invalidInput:
                        case CommonLicenseInterfaceWrapper.CllCode.loginErr:
                        case CommonLicenseInterfaceWrapper.CllCode.oldEntitlementErr:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerRefreshCommunicationNoRetryError);
                        case CommonLicenseInterfaceWrapper.CllCode.serverError:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerCommunicationError);
                        default:
                            throw new LegacyCommonException(
                                CommonErrorCode.CLICInterfaceServerRefreshCommunicationNoRetryError);
                    }
                }

                return responseEntry.binaryResponse;
            }
            catch (Pritatro.Common.CustomException.CommonException)
            {
                throw;
            }
            catch
            {
                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceServerRefreshCommunicationNoRetryError);
            }
        }

        /// <summary>
        /// Asks the interface to read features out of a previously obtained binary response for a
        /// device, sending the given feature name and version as the request. The result is
        /// converted into a FeatureList.
        /// </summary>
        public static FeatureList QueryFeaturesFromResponse(
            byte[] response,
            string deviceID,
            string featureName,
            string featureVersion,
            bool useTrustedStorage = false)
        {
            try
            {
                CommonLicenseInterfaceWrapper.
                    CommonClientLicensingInterface ccli =
                    container.GetCCLIObject(useTrustedStorage);

                if (ccli == null)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceError);

                // A null or empty device ID falls back to the stored host ID.
                if (string.IsNullOrEmpty(deviceID))
                    deviceID = hostID;

                // A null response is replaced with a single zero byte. The wrapper therefore
                // always receives a non-null array, here with a size of 1.
                if (response == null)
                {
                    response = new byte[1];
                    response[0] = 0;
                }

                CommonLicenseInterfaceWrapper.DeviceCapabilityResponse
                    processedResponse =
                    CommonLicenseObjects.
                        CreateDeviceCapabilityResponse(
                            response,
                            deviceID);
                CommonLicenseInterfaceWrapper.FeatureInfo
                    requestFeatureInfo =
                        new CommonLicenseInterfaceWrapper.FeatureInfo(
                            featureName,
                            featureVersion);
                CommonLicenseInterfaceWrapper.QueryFeatureResponse
                    featureResponse =
                    ccli.queryFeaturesFromResponse(
                        processedResponse,
                        requestFeatureInfo);

                if (ccli.Error() !=
                    CommonLicenseInterfaceWrapper.CllCode.noError)
                    throw new LegacyCommonException(
                        CommonErrorCode.CLICInterfaceFeatureResponseQueryError);

                List<
                    CommonLicenseInterfaceWrapper.
                    FeatureProperties>
                    featureResponseList =
                    new List<
                        CommonLicenseInterfaceWrapper.
                        FeatureProperties>(
                        featureResponse.featurePropertiesList);

                // ReviseFeatures fills the new FeatureList and returns that same object, so the
                // empty list passed in becomes its features list.
                FeatureList featureList =
                    new FeatureList();

                List<FeatureItem> returnedFeatures =
                    new List<FeatureItem>();

                return ReviseFeatures(
                    featureResponse,
                    featureResponseList,
                    featureList,
                    returnedFeatures);
            }
            catch (Pritatro.Common.CustomException.CommonException ex)
            {
                // Same logging rule as the other methods. Any non-common exception ends up as a
                // feature response error.
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw;
            }
            catch (Exception ex)
            {
                if (appType.Equals(ApplicationType.RMC))
                {
                    LogManager.GetLogger("RMC_Logger").WriteEventEntry(
                        ex,
                        LoggingLevel.Error);
                }

                throw new LegacyCommonException(
                    CommonErrorCode.CLICInterfaceFeatureResponseError);
            }
        }

        /// <summary>
        /// Copies the model and flash code dictionary entries onto featureList, then converts each
        /// FeatureProperties into a FeatureItem in response order. The returnedFeatures list passed
        /// in becomes featureList.features, so any items already in it stay in front.
        /// </summary>
        private static FeatureList ReviseFeatures(
            CommonLicenseInterfaceWrapper.QueryFeatureResponse
            featureResponse,
            List<
                CommonLicenseInterfaceWrapper.
                FeatureProperties>
            featureResponseList,
            FeatureList featureList,
            List<FeatureItem> returnedFeatures)
        {
            // Values are copied only when non-null; otherwise the FeatureList's own defaults
            // remain.
            if (featureResponse.dictionary.Any())
            {
                if (featureResponse.dictionary["MODEL_NUM"] != null)
                {
                    featureList.modelNumber =
                        featureResponse.dictionary["MODEL_NUM"];
                }

                if (featureResponse.dictionary["CURRENT_FLASHCODE"] != null)
                {
                    featureList.currentFlashCode =
                        featureResponse.dictionary["CURRENT_FLASHCODE"];
                }

                if (featureResponse.dictionary["NEW_FLASHCODE"] != null)
                {
                    featureList.newFlashCode =
                        featureResponse.dictionary["NEW_FLASHCODE"];
                }
            }

            // Name, version and count come from the nested featureInfoCount. Dates, flags, vendor
            // string and notice come from the properties themselves.
            for (int i = 0; i < featureResponseList.Count; i++)
            {
                FeatureItem featureItem = new FeatureItem()
                {
                    expirationDate =
                    featureResponseList[i].expirationDate,
                    isPermanent =
                    featureResponseList[i].isPermanent,
                    isUnlimited =
                    featureResponseList[i].isUnlimited,
                    featureName =
                    featureResponseList[i].featureInfoCount.featureName,
                    featureVersion =
                    featureResponseList[i].featureInfoCount.featureVersion,
                    featureCount =
                    featureResponseList[i].featureInfoCount.featureCount,
                    vendorString =
                    featureResponseList[i].vendorString,
                    notice =
                    featureResponseList[i].notice
                };

                returnedFeatures.Add(featureItem);
            }

            featureList.features =
                returnedFeatures;

            return featureList;
        }

        /// <summary>
        /// Checks a response against one AID. It reads every feature with an empty name and version
        /// and returns true if any feature's AID equals the given AID, or if the AID is empty. For
        /// example, features with vendor strings RID=A1 and B2 validate A1 or B2 but not C3.
        /// </summary>
        public static bool ValidateResponse(byte[] response, string radioID, string AID)
        {
            bool valid = false;

            // An empty response returns false before any query. A non-empty response with no
            // features throws an invalid response error instead of returning false.
            if (response.Length == 0) return valid;
            string featureName = string.Empty;
            string featureVersion = string.Empty;

            FeatureList actualFeature = QueryFeaturesFromResponse(
                response,
                radioID,
                featureName,
                featureVersion);

            if (!actualFeature.features.Any())
                throw new LegacyCommonException(CommonErrorCode.CLICInvalidResponseError);

            // The loop does not stop at the first match; only whether any match occurred affects
            // the result.
            for (int i = 0; i < actualFeature.features.Count; i++)
            {
                if (GetAIDFromFeature(actualFeature.features[i]).Equals(AID)
                    || AID.Length == 0)
                {
                    valid = true;
                }
            }

            return valid;
        }

        /// <summary>
        /// Returns true only when every AID in aidsToValidate appears among the AIDs of the
        /// response's features. For example, features giving A1 and B2 validate the lists [A1] and
        /// [A1, B2] but not [A1, C3]. An empty aidsToValidate returns true whenever the response
        /// has a feature.
        /// </summary>
        public static bool ValidateResponse(byte[] response, string hostID, List<string> aidsToValidate)
        {
            bool valid = true;

            // The hostID parameter hides the static field. An empty value is passed on unchanged,
            // and QueryFeaturesFromResponse then substitutes the stored host ID.
            if (response.Length == 0) return false;

            string featureName = string.Empty;
            string featureVersion = string.Empty;

            FeatureList actualFeatures = QueryFeaturesFromResponse(
                response,
                hostID,
                featureName,
                featureVersion);

            List<string> featureAIDList = new List<string>();

            // As in the single-AID overload, a non-empty response with no features throws rather
            // than returning false.
            if (!actualFeatures.features.Any())
                throw new LegacyCommonException(CommonErrorCode.CLICInvalidResponseError);

            foreach (FeatureItem feat in actualFeatures.features)
            {
                featureAIDList.Add(GetAIDFromFeature(feat));
            }

            // Matching is exact and case-sensitive through List.Contains, and duplicate entries in
            // either list change nothing.
            foreach (string aid in aidsToValidate)
            {
                if (!featureAIDList.Contains(aid)) valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Derives a feature's AID from its vendor string.
        /// </summary>
        public static string GetAIDFromFeature(FeatureItem feature)
        {
            string vendorString = feature.vendorString;

            // Strips a leading RID= only when it matches exactly, ordinally and case-sensitively.
            // For example, RID=1234 gives 1234, while rid=1234, null and empty are returned
            // unchanged.
            if (!string.IsNullOrEmpty(vendorString) && vendorString.StartsWith("RID=", StringComparison.Ordinal))
            {
                vendorString = vendorString.Substring("RID=".Length);
            }

            return vendorString;
        }
    }

    /// <summary>
    /// Converts the public request types and plain values into the wrapper's request, response and
    /// feature objects.
    /// </summary>
    internal static class CommonLicenseObjects
    {
        /// <summary>
        /// Copies each activation entry's ID and count into a wrapper ActivationInfo. The request
        /// also carries the device ID with empty alias and type.
        /// </summary>
        public static
            CommonLicenseInterfaceWrapper.DeviceRequest
            CreateDeviceRequest(
            SendDeviceRequest sendDevRequest)
        {
            CommonLicenseInterfaceWrapper.DeviceRequest
                requestEntry =
                new CommonLicenseInterfaceWrapper.DeviceRequest();

            List<
                CommonLicenseInterfaceWrapper.ActivationInfo>
                activationInfoList =
                new List<
                    CommonLicenseInterfaceWrapper.ActivationInfo>();

            if (sendDevRequest.ActivationInfo.Count > 0)
            {
                foreach (SendDeviceRequest.
                    ActivationInformation
                    instanceEntry in sendDevRequest.ActivationInfo)
                {
                    CommonLicenseInterfaceWrapper.ActivationInfo
                        activationInfo =
                        new CommonLicenseInterfaceWrapper.ActivationInfo()
                        {
                            activationCount = instanceEntry.Count,
                            activationId = instanceEntry.ID
                        };

                    activationInfoList.Add(activationInfo);
                }
            }

            requestEntry.activationInfoList =
                activationInfoList;

            CommonLicenseInterfaceWrapper.DeviceInfo
                fnoDeviceInfo =
                new CommonLicenseInterfaceWrapper.DeviceInfo()
                {
                    deviceAlias = string.Empty,
                    deviceId = sendDevRequest.DeviceID,
                    deviceType = string.Empty
                };

            requestEntry.deviceInfo =
                fnoDeviceInfo;

            // The feature count list is always empty, so the request names only activations and
            // the device.
            List<
                CommonLicenseInterfaceWrapper.FeatureInfoCount>
                featureCountList = new List<
                    CommonLicenseInterfaceWrapper.FeatureInfoCount>();

            requestEntry.featureInfoCountList =
                featureCountList;

            return
                requestEntry;
        }

        /// <summary>
        /// Wraps the bytes with their length as the size and attaches the device ID with empty
        /// alias and type. The array must be non-null; QueryFeaturesFromResponse ensures this by
        /// substituting a one-byte array.
        /// </summary>
        public static
            CommonLicenseInterfaceWrapper.DeviceCapabilityResponse
            CreateDeviceCapabilityResponse(
            byte[] response, string deviceID)
        {
            CommonLicenseInterfaceWrapper.DeviceCapabilityResponse
                capabilityResponse =
                    new CommonLicenseInterfaceWrapper.
                        DeviceCapabilityResponse()
                {
                    binaryResponse = response,
                    binaryResponseSize = response.Length
                };

            CommonLicenseInterfaceWrapper.DeviceInfo
                deviceInfo =
                new CommonLicenseInterfaceWrapper.
                    DeviceInfo()
                {
                    deviceId = deviceID,
                    deviceAlias = string.Empty,
                    deviceType = string.Empty
                };

            capabilityResponse.deviceInfo =
                deviceInfo;

            return capabilityResponse;
        }

        /// <summary>
        /// QueryFeaturesExists calls this with empty strings. QueryFeaturesFromResponse builds its
        /// FeatureInfo through the constructor instead.
        /// </summary>
        public static
            CommonLicenseInterfaceWrapper.FeatureInfo
            CreateFeatureInfo(
            string featureName,
            string featureVersion)
        {
            return
                new CommonLicenseInterfaceWrapper.
                    FeatureInfo()
                {
                    featureName = featureName,
                    featureVersion = featureVersion
                };
        }
    }
}
