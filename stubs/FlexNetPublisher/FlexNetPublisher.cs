// Stand-in for the native half of CFSAdaptor (029): the FlexNet Publisher activation library and its trusted storage,
// which can't be had. It is compiled into CFSAdaptor, as the native code was. An activation is sent to the licence
// server named by the setting LicenseServerUrl of CFSAdaptor.dll.config; progress and errors go back through the
// owner's status event and native error callback. Trusted storage stays empty: nothing is activated or checked out here.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using CFSAdaptor;
using Pritatro.Common.CustomException;

// Callback object of the native side: it stands for the managed MActivation or MLicenseCheckoutGuard that owns it.
public struct NativeErrorCallback
{
    private byte unused;
}

public struct MFrLic
{
    public unsafe NativeErrorCallback* callback;
    public IntPtr entitlementId, radioSerialNum, localMachineName;
}

public struct MFrLicGuard
{
    public unsafe NativeErrorCallback* callback;
    public IntPtr featureName, featureVersion;
}

public struct MFrLicSpecification
{
    public int validOnly;
}

internal static unsafe class Module1
{
    private static readonly Dictionary<IntPtr, object> owners = new Dictionary<IntPtr, object>();

    private static T* New<T>() where T : unmanaged
    {
        byte* block = (byte*)Marshal.AllocHGlobal(sizeof(T));
        for (int i = 0; i < sizeof(T); i++)
            block[i] = 0;
        return (T*)block;
    }

    internal static NativeErrorCallback* NewNativeErrorCallback(object owner)
    {
        NativeErrorCallback* callback = New<NativeErrorCallback>();
        lock (owners)
            owners[(IntPtr)callback] = owner;
        return callback;
    }

    internal static MFrLic* NewMFrLic(NativeErrorCallback* callback)
    {
        MFrLic* lic = New<MFrLic>();
        lic->callback = callback;
        return lic;
    }

    internal static MFrLicGuard* NewMFrLicGuard(NativeErrorCallback* callback, string featureName, string featureVersion)
    {
        MFrLicGuard* guard = New<MFrLicGuard>();
        guard->callback = callback;
        SetString(&guard->featureName, featureName);
        SetString(&guard->featureVersion, featureVersion);
        return guard;
    }

    internal static MFrLicSpecification* NewMFrLicSpecification(bool validOnly)
    {
        MFrLicSpecification* spec = New<MFrLicSpecification>();
        spec->validOnly = validOnly ? 1 : 0;
        return spec;
    }

    internal static void SetString(IntPtr* field, string value)
    {
        if (*field != IntPtr.Zero)
            Marshal.FreeHGlobal(*field);
        *field = Marshal.StringToHGlobalAnsi(value ?? string.Empty);
    }

    private static string GetString(IntPtr field)
    {
        return field == IntPtr.Zero ? string.Empty : Marshal.PtrToStringAnsi(field);
    }

    private static object Owner(NativeErrorCallback* callback)
    {
        lock (owners)
            return owners[(IntPtr)callback];
    }

    // deleting destructors
    internal static void a(MFrLic* lic, uint flags)
    {
        Marshal.FreeHGlobal(lic->entitlementId);
        Marshal.FreeHGlobal(lic->radioSerialNum);
        Marshal.FreeHGlobal(lic->localMachineName);
        Marshal.FreeHGlobal((IntPtr)lic);
    }

    internal static void a(MFrLicGuard* guard, uint flags)
    {
        Marshal.FreeHGlobal(guard->featureName);
        Marshal.FreeHGlobal(guard->featureVersion);
        Marshal.FreeHGlobal((IntPtr)guard);
    }

    internal static void a(MFrLicSpecification* spec, uint flags)
    {
        Marshal.FreeHGlobal((IntPtr)spec);
    }

    internal static void a(std.NativeValueBuffer* buffer)
    {
    }

    internal static void c(std.NativeValueBuffer* target, std.NativeValueBuffer* source)
    {
        *target = *source;
    }

    // operator delete
    internal static void b(void* p)
    {
        lock (owners)
            owners.Remove((IntPtr)p);
        Marshal.FreeHGlobal((IntPtr)p);
    }

    // The number of fulfillment records in trusted storage.
    internal static int b(MFrLicSpecification* spec)
    {
        // Always 0 in this stub, so d turns down every index and no record is ever read into
        // fields, whereas the library counts what its trusted storage actually holds.
        return 0;
    }

    // Reads fulfillment record <index> into fields; false when there is no such record.
    internal static bool d(MFrLicSpecification* spec, int index, string[] fields)
    {
        return index >= 0 && index < b(spec);
    }

    // Checks a feature out of trusted storage, which holds none.
    internal static void b(MFrLicGuard* guard)
    {
        var owner = (MLicenseCheckoutGuard)Owner(guard->callback);
        owner.CheckoutFailureHandler((int)CommonErrorCode.SELRINIA_FAILED_GET_LICENSE);
        owner.ErrorHandle("No licence for " + GetString(guard->featureName) + " " + GetString(guard->featureVersion) + " in trusted storage",
            (int)CommonErrorCode.SELRINIA_FAILED_GET_LICENSE, 0, 0);
    }

    private static bool Step(MActivation owner, ref ManagedFlxCommsStatusCodes status, ManagedFlxCommsStatusCodes next)
    {
        ManagedFlxCommsStatusCodes answer = owner.raise_OnCommunicationStatusChange(status, next);
        status = next;
        return answer != ManagedFlxCommsStatusCodes.flxCommsStatusCancelledByUser;
    }

    // Processes the activation: the request goes to the server; its answer can't be put in trusted storage here.
    internal static void b(MFrLic* lic)
    {
        var owner = (MActivation)Owner(lic->callback);
        var status = ManagedFlxCommsStatusCodes.flxCommsStatusNotSet;
        if (!Step(owner, ref status, ManagedFlxCommsStatusCodes.flxCommsStatusCreatingRequest)
            || !Step(owner, ref status, ManagedFlxCommsStatusCodes.flxCommsStatusRequestCreated))
            return;

        string url = ConfigurationManager.OpenExeConfiguration(typeof(Module1).Assembly.Location).AppSettings.Settings["LicenseServerUrl"]?.Value;
        string error;
        CommonErrorCode code = CommonErrorCode.SELRINIA_FAILED_CONNECT;
        int httpStatus = 0;
        if (string.IsNullOrEmpty(url))
            error = "No licence server is configured (LicenseServerUrl)";
        else
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url.TrimEnd('/') + "/flexnet/activation");
                request.Method = "POST";
                request.Proxy = null;
                request.Timeout = 10000;
                byte[] body = Encoding.UTF8.GetBytes("entitlementId=" + GetString(lic->entitlementId) + "\nrsn=" + GetString(lic->radioSerialNum)
                    + "\nmachine=" + GetString(lic->localMachineName) + "\n");
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                if (!Step(owner, ref status, ManagedFlxCommsStatusCodes.flxCommsStatusRequestSent))
                    return;
                using (var response = (HttpWebResponse)request.GetResponse())
                    httpStatus = (int)response.StatusCode;
                code = CommonErrorCode.SELRINIA_LM_TS_PROCESS_RESP;
                error = "The licence server's answer can't be processed into trusted storage";
            }
            catch (WebException ex)
            {
                var response = ex.Response as HttpWebResponse;
                if (response != null)
                {
                    httpStatus = (int)response.StatusCode;
                    code = CommonErrorCode.SELRINIA_FAILED_REGISTER;
                    error = "The licence server refused the activation (HTTP " + httpStatus + ")";
                }
                else
                    error = "The licence server can't be reached: " + ex.Message;
            }
        }
        Step(owner, ref status, ManagedFlxCommsStatusCodes.flxCommsStatusError);
        owner.ErrorHandle(error, (int)code, 0, httpStatus);
    }
}
