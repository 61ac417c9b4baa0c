// Stand-in for the native CommonClientLicensing (CLL) library over FlexNet Embedded: the client's work with one state per
// handle; every call answers a response (empty on failure) and sets the handle's error. Server calls go over HTTP to the configured FNO server URL and report the CllCode its reply means; nothing is
// granted locally: trusted storage stays empty, and no capability response verifies, as this client holds no producer key.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace CLLC
{
    public static unsafe class cll
    {
        // CllCode values of the wrapper (PELRAVEL.CllCode).
        private const int noError = 0, invalidInput = 1, loginErr = 2, serverError = 3, oldEntitlementErr = 4, featureNotFound = 5;

        private class State
        {
            public string serverUrl, deviceId, deviceType, deviceAlias;
            public bool proxyRequired;
            public int error, extendedCllError, extendedFlxError;
            public readonly List<IntPtr> results = new List<IntPtr>();
        }

        // One client per handle; clients may be made and used on several threads at once.
        private static readonly ConcurrentDictionary<IntPtr, State> states = new ConcurrentDictionary<IntPtr, State>();

        private static T* Alloc<T>(State state) where T : unmanaged
        {
            IntPtr block = Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); i++)
                ((byte*)block)[i] = 0;
            if (state != null)
                state.results.Add(block);
            return (T*)block;
        }

        private static State Of(CLL.CommonClientLicensingInterface* cli)
        {
            State state;
            if (!states.TryGetValue((IntPtr)cli, out state))
                throw new ObjectDisposedException("CommonClientLicensingInterface");
            state.error = noError;
            state.extendedCllError = 0;
            state.extendedFlxError = 0;
            return state;
        }

        private static void SetDeviceInfo(CLL.DeviceInfo* target, string id, string type, string alias)
        {
            CLL.String.Assign(&target->deviceId, id);
            CLL.String.Assign(&target->deviceType, type);
            CLL.String.Assign(&target->deviceAlias, alias);
        }

        public static CLL.CommonClientLicensingInterface* FNEFacade_Create(CLL.ConfigInfo* config, CLL.DeviceInfo* device)
        {
            var state = new State
            {
                serverUrl = CLL.String.Read(&config->fnoServerURL),
                proxyRequired = config->proxyInfo.proxyRequired != 0,
                deviceId = CLL.String.Read(&device->deviceId),
                deviceType = CLL.String.Read(&device->deviceType),
                deviceAlias = CLL.String.Read(&device->deviceAlias)
            };
            if (state.deviceId.Length == 0)
                state.error = invalidInput;
            var cli = Alloc<CLL.CommonClientLicensingInterface>(null);
            states[(IntPtr)cli] = state;
            return cli;
        }

        public static void CleanUpConfigInfo(CLL.ConfigInfo* config)
        {
            for (CLL.String* s = &config->trustedStoragePath; s <= &config->sslPassphrase; s++)
                CLL.String.Free(s);
            for (CLL.String* s = &config->proxyInfo.proxyServerURL; s <= &config->proxyInfo.password; s++)
                CLL.String.Free(s);
        }

        public static void CleanUpDeviceInfo(CLL.DeviceInfo* device)
        {
            CLL.String.Free(&device->deviceId);
            CLL.String.Free(&device->deviceType);
            CLL.String.Free(&device->deviceAlias);
        }

        public static void CleanUpFeatureInfo(CLL.FeatureInfo* feature)
        {
            CLL.String.Free(&feature->featureName);
            CLL.String.Free(&feature->featureVersion);
        }

        public static void Delete(void* p)
        {
            if (p != null)
                Marshal.FreeHGlobal((IntPtr)p);
        }

        public static void FNEFacade_Dispose(CLL.FNEFacade* facade)
        {
            State state;
            if (!states.TryRemove((IntPtr)facade, out state))
                return;
            foreach (IntPtr block in state.results)
                Marshal.FreeHGlobal(block);
        }

        public static int FNEFacade_Error(CLL.CommonClientLicensingInterface* cli) { return states[(IntPtr)cli].error; }

        public static int FNEFacade_ExtendedCllError(CLL.CommonClientLicensingInterface* cli) { return states[(IntPtr)cli].extendedCllError; }

        public static int FNEFacade_ExtendedFlxError(CLL.CommonClientLicensingInterface* cli) { return states[(IntPtr)cli].extendedFlxError; }

        public static CLL.DeviceInfo* FNEFacade_GetDeviceInfo(CLL.CommonClientLicensingInterface* cli)
        {
            State state = Of(cli);
            var device = Alloc<CLL.DeviceInfo>(state);
            SetDeviceInfo(device, state.deviceId, state.deviceType, state.deviceAlias);
            return device;
        }

        // Sends a request to the server and reports what its reply means; returns the reply body on success.
        private static byte[] Send(State state, string method, string path, string body)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(state.serverUrl.TrimEnd('/') + path);
                request.Method = method;
                request.Timeout = 10000;
                if (!state.proxyRequired)
                    request.Proxy = null;
                if (body != null)
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    request.ContentType = "application/octet-stream";
                    using (Stream stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reply = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(reply);
                    return reply.ToArray();
                }
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                int status = response == null ? 0 : (int)response.StatusCode;
                state.extendedCllError = status;
                state.extendedFlxError = (int)ex.Status;
                state.error = status == 401 || status == 403 ? loginErr
                    : status == 400 ? invalidInput
                    : status == 410 ? oldEntitlementErr
                    : serverError;
                return null;
            }
            catch (Exception)
            {
                state.error = invalidInput;
                return null;
            }
        }

        private static string RequestBody(CLL.DeviceRequest* request, string kind)
        {
            var body = new StringBuilder("request=" + kind + "\ndeviceId=" + CLL.String.Read(&request->deviceInfo.deviceId) + "\n");
            for (int i = 0; i < request->activationInfoCount; i++)
                body.Append("activation=" + CLL.String.Read(&request->activationInfoList[i].activationId) + ":" + request->activationInfoList[i].activationCount + "\n");
            for (int i = 0; i < request->featureInfoCount; i++)
                body.Append("feature=" + CLL.String.Read(&request->featureInfoCountList[i].featureName) + ":" + request->featureInfoCountList[i].featureCount + "\n");
            return body.ToString();
        }

        private static CLL.DeviceCapabilityResponse* CapabilityRequest(CLL.CommonClientLicensingInterface* cli, CLL.DeviceRequest* request, string kind)
        {
            State state = Of(cli);
            byte[] reply = Send(state, "POST", "/flexnet/deviceservices", RequestBody(request, kind));
            var response = Alloc<CLL.DeviceCapabilityResponse>(state);
            if (reply == null)
                return response;
            SetDeviceInfo(&response->deviceInfo, CLL.String.Read(&request->deviceInfo.deviceId), string.Empty, string.Empty);
            response->binaryResponse = (byte*)Marshal.AllocHGlobal(reply.Length + 1);
            state.results.Add((IntPtr)response->binaryResponse);
            Marshal.Copy(reply, 0, (IntPtr)response->binaryResponse, reply.Length);
            response->binaryResponseSize = reply.Length;
            return response;
        }

        public static CLL.DeviceCapabilityResponse* FNEFacade_SendRequestToServer(CLL.CommonClientLicensingInterface* cli, CLL.DeviceRequest* request)
        {
            return CapabilityRequest(cli, request, "capability");
        }

        public static CLL.DeviceCapabilityResponse* FNEFacade_SendRefreshRequestToServer(CLL.CommonClientLicensingInterface* cli, CLL.DeviceRequest* request)
        {
            return CapabilityRequest(cli, request, "refresh");
        }

        // An activation is a capability request whose reply must then be processed; no reply verifies here (see top).
        public static CLL.DeviceResponse* FNEFacade_ActivateDevice(CLL.CommonClientLicensingInterface* cli, CLL.DeviceRequest* request, uint borrowInterval)
        {
            // Whatever the server answers, the error ends as invalidInput or the HTTP failure's
            // code, and the DeviceResponse stays all zero. No device is ever activated by this
            // stub, whereas the library processes a valid reply into its response. Here
            // borrowInterval only picks the request kind.
            CapabilityRequest(cli, request, borrowInterval == 0 ? "refresh" : "activation");
            State state = states[(IntPtr)cli];
            if (state.error == noError)
                state.error = invalidInput;
            return Alloc<CLL.DeviceResponse>(state);
        }

        public static CLL.StatusResponse* FNEFacade_SendUsageInfo(CLL.CommonClientLicensingInterface* cli, CLL.DeviceRequest* request)
        {
            State state = Of(cli);
            var status = Alloc<CLL.StatusResponse>(state);
            status->status = (byte)(Send(state, "POST", "/flexnet/deviceservices", RequestBody(request, "usage")) != null ? 1 : 0);
            return status;
        }

        // Trusted storage is empty: no feature can be checked out or returned.
        public static CLL.AcquireLicenseResponse* FNEFacade_AcquireLicense(CLL.CommonClientLicensingInterface* cli, CLL.FeatureInfoCount* feature)
        {
            State state = Of(cli);
            state.error = featureNotFound;
            return Alloc<CLL.AcquireLicenseResponse>(state);
        }

        public static CLL.StatusResponse* FNEFacade_ReleaseLicense(CLL.CommonClientLicensingInterface* cli, CLL.AcquireLicenseResponse* license)
        {
            State state = Of(cli);
            state.error = featureNotFound;
            return Alloc<CLL.StatusResponse>(state);
        }

        public static CLL.QueryFeatureResponse* FNEFacade_QueryFeatures(CLL.CommonClientLicensingInterface* cli, CLL.FeatureInfo* feature)
        {
            // Returns an all-zero response without setting an error, whereas the library reports
            // the features held in its trusted storage.
            return Alloc<CLL.QueryFeatureResponse>(Of(cli));
        }

        public static CLL.QueryFeatureResponse* FNEFacade_QueryFeaturesFromResponse(CLL.CommonClientLicensingInterface* cli, CLL.DeviceCapabilityResponse* response, CLL.FeatureInfo* feature)
        {
            State state = Of(cli);
            state.error = invalidInput;
            return Alloc<CLL.QueryFeatureResponse>(state);
        }

        // FNO's replies to these queries are not read by this stand-in: a reply that is not a refusal is reported as a server error.
        public static CLL.GetEntitlementResponse* FNEFacade_GetEntitlementDetails(CLL.CommonClientLicensingInterface* cli, CLL.String* entitlementId)
        {
            State state = Of(cli);
            if (Send(state, "GET", "/flexnet/entitlements/" + Uri.EscapeDataString(CLL.String.Read(entitlementId)), null) != null)
                state.error = serverError;
            return Alloc<CLL.GetEntitlementResponse>(state);
        }

        public static CLL.EntryList* FNEFacade_GetDevicesQuery(CLL.CommonClientLicensingInterface* cli, CLL.String* activationId, CLL.String* deviceId)
        {
            State state = Of(cli);
            if (Send(state, "GET", "/flexnet/devices?activationId=" + Uri.EscapeDataString(CLL.String.Read(activationId)), null) != null)
                state.error = serverError;
            return Alloc<CLL.EntryList>(state);
        }
    }
}
