/*
 * Declares plain managed data classes for licensing requests and responses, plus CLLConverter,
 * which copies native records into them by reading fixed byte offsets from raw pointers. Each
 * convertCLR overload builds a new managed object, decodes embedded native strings with
 * ReadNativeString, stores the result in its matching private field and returns it, so every call
 * replaces the last cached result of that kind. The AcquireLicenseResponse overload calls the
 * FeatureInfoCount overload for its nested block. The marshaling helpers hold unmanaged memory or
 * disposable objects until Dispose releases them. KeyValueComparer orders string pairs by their
 * keys alone.
 */
using System;
using System.Runtime.InteropServices;
using PELRAVEL;
using System.Collections.Generic;

namespace cliext
{
// CLASS input_iterator_tag
internal class input_iterator_tag
{
 /// <summary>
 /// Copy constructor that ignores its argument, since the tag carries no state; the same holds for
 /// the other two tag classes.
 /// </summary>
 public input_iterator_tag(input_iterator_tag other)
 {
 }

 public input_iterator_tag()
 {
 }
}

// CLASS output_iterator_tag
internal class output_iterator_tag
{
 public output_iterator_tag(output_iterator_tag other)
 {
 }

 public output_iterator_tag()
 {
 }
}

// CLASS _Int_iterator_tag
internal class _Int_iterator_tag
{
 public _Int_iterator_tag(_Int_iterator_tag other)
 {
 }

 public _Int_iterator_tag()
 {
 }
}

internal class ReservedMarkerOne
{
}

internal class ReservedMarkerTwo
{
}

internal class ReservedMarkerThree
{
}

internal class ReservedMarkerFour
{
}

internal class ReservedMarkerFive
{
}

internal class ReservedMarkerSix
{
}

// CLASS ComparerHolder
internal class ComparerHolder
{
 /// <summary>
 /// Comparer stored as passed in; the constructor does not check it for null.
 /// </summary>
 internal System.Collections.IComparer _Mycomp;

 public ComparerHolder(System.Collections.IComparer _Comp)
 {
  _Mycomp = _Comp;
 }
}

// CLASS DefaultFlag
internal struct DefaultFlag
{
 /// <summary>
 /// Static and mutable, so one value is shared by every user of the flag.
 /// </summary>
 public static bool value = true;
}
}

namespace cliext.impl
{
// CLASS KeyValueComparer
internal class KeyValueComparer
{
 /// <summary>
 /// Key predicate that value_comp and _Value_compare delegate to.
 /// </summary>
 internal Microsoft.VisualC.StlClr.BinaryDelegate<string, string, bool> comp;
 internal bool _Multi;

 public KeyValueComparer(Microsoft.VisualC.StlClr.BinaryDelegate<string, string, bool> _Pred)
 {
  comp = _Pred;
  // Both constructors set _Multi to false; nothing shown here changes it.
  _Multi = false;
 }

 public KeyValueComparer()
 {
  // Without an explicit predicate, keys are compared with Module1.sr.
  comp = new Microsoft.VisualC.StlClr.BinaryDelegate<string, string, bool>(Module1.sr);
  _Multi = false;
 }

 public Microsoft.VisualC.StlClr.BinaryDelegate<string, string, bool> key_comp()
 {
  return comp;
 }

 public Microsoft.VisualC.StlClr.BinaryDelegate<Microsoft.VisualC.StlClr.GenericPair<string, string>, Microsoft.VisualC.StlClr.GenericPair<string, string>, bool> value_comp()
 {
  // Wraps _Value_compare, so two pairs are ordered by their first (key) strings and their second
  // strings are never compared.
  return new Microsoft.VisualC.StlClr.BinaryDelegate<Microsoft.VisualC.StlClr.GenericPair<string, string>, Microsoft.VisualC.StlClr.GenericPair<string, string>, bool>(_Value_compare);
 }

 /// <summary>
 /// A pair's key is its first element.
 /// </summary>
 public static string get_key(ref Microsoft.VisualC.StlClr.GenericPair<string, string> _Val)
 {
  return _Val.first;
 }

 /// <summary>
 /// Intentionally empty; a pair holds no resource that needs releasing.
 /// </summary>
 public static void unmake_value(ref Microsoft.VisualC.StlClr.GenericPair<string, string> _Val)
 {
 }

 internal bool _Value_compare(Microsoft.VisualC.StlClr.GenericPair<string, string> _Left, Microsoft.VisualC.StlClr.GenericPair<string, string> _Right)
 {
  return comp(_Left.first, _Right.first);
 }
}
}

namespace msclr.interop
{
// CLASS context_node_base
internal class context_node_base
{
 public static bool _Needs_Context = true;
}

// CLASS marshal_context
internal class marshal_context : System.IDisposable
{
 internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list = new System.Collections.Generic.LinkedList<object>();

 private void clean_up()
 {
  // Every IDisposable in the list is disposed and any other object is skipped, so anything added
  // to _clean_up_list is owned by this context and ends with it.
  foreach (object item in _clean_up_list)
  {
   System.IDisposable disposable = item as System.IDisposable;
   if (disposable != null)
   {
    disposable.Dispose();
   }
  }
 }

 protected virtual void Dispose(bool disposing)
 {
  // Clean-up runs only on an explicit Dispose, not from finalization.
  if (disposing)
  {
   clean_up();
  }
 }

 public void Dispose()
 {
  Dispose(true);
  System.GC.SuppressFinalize(this);
 }
}

// CLASS NativeBuffer
internal class NativeBuffer : context_node_base, System.IDisposable
{
 private unsafe sbyte* _ptr;

 private unsafe void release_handle_internal()
 {
  Module1.amc((void*)_ptr);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected virtual unsafe void Dispose(bool disposing)
 {
  // Both branches end by passing _ptr to Module1.amc.
  if (disposing)
  {
   Module1.amc((void*)_ptr);
  }
  else
  {
   release_handle_internal();
  }
 }

 public void Dispose()
 {
  Dispose(true);
  System.GC.SuppressFinalize(this);
 }
}

// CLASS UnicodeStringMarshaler
internal class UnicodeStringMarshaler : context_node_base, System.IDisposable
{
 private System.IntPtr _ip;

 public unsafe UnicodeStringMarshaler(char** _to_object, string _from_object)
 {
  // Copies the string into unmanaged memory as UTF-16 with a null terminator and hands that
  // pointer back through _to_object. A null string yields IntPtr.Zero, so the caller gets a null
  // pointer and Dispose frees nothing. The caller must not use the pointer after Dispose.
  _ip = Marshal.StringToHGlobalUni(_from_object);
  *_to_object = (char*)_ip.ToPointer();
 }

 private void release_handle_internal()
 {
  // The zero check stops a null-string marshaler from freeing anything.
  if (_ip != System.IntPtr.Zero)
  {
   Marshal.FreeHGlobal(_ip);
  }
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected virtual void Dispose(bool disposing)
 {
  if (disposing)
  {
   if (_ip != System.IntPtr.Zero)
   {
    Marshal.FreeHGlobal(_ip);
   }
  }
  else
  {
   release_handle_internal();
  }
 }

 public void Dispose()
 {
  Dispose(true);
  System.GC.SuppressFinalize(this);
 }
}
}

namespace PELRAVEL
{
// CLASS ErrorInfo
public class ErrorInfo
{
 public int errorCode;
 public string errorString;

 public unsafe ErrorInfo(int* errorCode_, string errorString_)
 {
  // Reads through the pointer, so errorCode_ must point at a readable int.
  errorCode = *errorCode_;
  errorString = errorString_;
 }

 public ErrorInfo()
 {
  errorCode = 0;
 }
}

// CLASS FeatureInfo
public class FeatureInfo
{
 public string featureVersion;
 public string featureName;

 public FeatureInfo(string featureName_, string featureVersion_)
 {
  featureVersion = featureVersion_;
  featureName = featureName_;
 }

 public FeatureInfo()
 {
 }
}

// CLASS ProductInfo
public class ProductInfo
{
 public string productName;
 public string productVersion;

 public ProductInfo(string productName_, string productVersion_)
 {
  productName = productName_;
  productVersion = productVersion_;
 }

 public ProductInfo()
 {
 }
}

// CLASS LineItem
public class LineItem
{
 public string activationId;
 public string expirationDate;
 public bool isPermanent;
 public bool isTrustedType;
 public int availableCount;
 public int totalCount;
 public ICollection<ProductInfo> productInfoList;
 public IDictionary<string, string> dictionary;

 public unsafe LineItem(string activationId_, string expirationDate_, bool isPermanent_, bool isTrustedType_, int* availableCount_, int* totalCount_)
 {
  activationId = activationId_;
  expirationDate = expirationDate_;
  isPermanent = isPermanent_;
  isTrustedType = isTrustedType_;
  // Both count pointers are dereferenced at once; each must be valid when the constructor runs.
  availableCount = *availableCount_;
  totalCount = *totalCount_;
 }

 public LineItem()
 {
  isPermanent = false;
  isTrustedType = false;
  availableCount = 0;
  totalCount = 0;
 }
}

// CLASS EntitlementResponse
public class EntitlementResponse
{
 public string entitlementId;
 public ICollection<LineItem> lineItemList;

 public EntitlementResponse(string entitlementId_, ICollection<LineItem> lineItemList_)
 {
  entitlementId = entitlementId_;
  lineItemList = lineItemList_;
 }

 public EntitlementResponse()
 {
 }
}

// CLASS GetEntitlementResponse
public class GetEntitlementResponse
{
 public ICollection<EntitlementResponse> entitlementResponseList;

 public GetEntitlementResponse(ICollection<EntitlementResponse> entitlementResponseList_)
 {
  entitlementResponseList = entitlementResponseList_;
 }

 public GetEntitlementResponse()
 {
 }
}

// CLASS FeatureProperties
public class FeatureProperties
{
 public string expirationDate;
 public bool isPermanent;
 public bool isUnlimited;
 public FeatureInfoCount featureInfoCount;
 public string vendorString;
 public string notice;

 public FeatureProperties(string expirationDate_, FeatureInfoCount featureInfoCount_, string vendorString_, bool isPermanent_, bool isUnlimited_)
 {
  expirationDate = expirationDate_;
  isPermanent = isPermanent_;
  isUnlimited = isUnlimited_;
  featureInfoCount = featureInfoCount_;
  vendorString = vendorString_;
 }

 public FeatureProperties()
 {
  isPermanent = false;
  isUnlimited = false;
 }
}

// CLASS ProxyInfo
public class ProxyInfo
{
 public string proxyServerURL;
 public string proxyPort;
 public string userName;
 public string password;
 public bool proxyRequired;
 public bool authRequired;

 public ProxyInfo(string proxyServerURL_, string proxyPort_, string userName_, string password_, bool proxyRequired_, bool authRequired_)
 {
  proxyServerURL = proxyServerURL_;
  proxyPort = proxyPort_;
  userName = userName_;
  password = password_;
  proxyRequired = proxyRequired_;
  authRequired = authRequired_;
 }

 public ProxyInfo()
 {
  proxyRequired = false;
  authRequired = false;
 }
}

// CLASS DeviceInfo
public class DeviceInfo
{
 public string deviceId;
 public string deviceType;
 public string deviceAlias;

 public DeviceInfo(string deviceId_, string deviceType_, string deviceAlias_)
 {
  deviceId = deviceId_;
  deviceType = deviceType_;
  deviceAlias = deviceAlias_;
 }

 public DeviceInfo()
 {
 }
}

// CLASS DeviceCapabilityResponse
public class DeviceCapabilityResponse
{
 public DeviceInfo deviceInfo;
 public byte[] binaryResponse;
 public int binaryResponseSize;
}

// CLASS ConfigInfo
public class ConfigInfo
{
 public string trustedStoragePath;
 public string fnoServerURL;
 public string fneServerURL;
 public ProxyInfo proxyInfo;
 public string batchResponsePath;
 public string configLogFilePath;
 public string fnoUserName;
 public string fnoPassword;
 public string dllFilePath;
 public string loggerOutputFilePath;
 public SSLTypeCode sslRequired;
 public string sslCertFileName;
 public string sslClientCertFileName;
 public string sslPassphrase;

 /// <summary>
 /// Leaves batchResponsePath, sslRequired and the three SSL strings at their defaults; callers set
 /// them afterwards.
 /// </summary>
 public ConfigInfo(string trustedStoragePath_, string fnoServerURL_, string fneServerURL_, ProxyInfo proxyInfo_, string configLogFilePath_, string fnoUserName_, string fnoPassword_, string dllFilePath_, string loggerOutputFilePath_)
 {
  trustedStoragePath = trustedStoragePath_;
  fnoServerURL = fnoServerURL_;
  fneServerURL = fneServerURL_;
  proxyInfo = proxyInfo_;
  configLogFilePath = configLogFilePath_;
  fnoUserName = fnoUserName_;
  fnoPassword = fnoPassword_;
  dllFilePath = dllFilePath_;
  loggerOutputFilePath = loggerOutputFilePath_;
 }

 public ConfigInfo()
 {
 }
}

// CLASS AcquireLicenseResponse
public class AcquireLicenseResponse
{
 public string referenceId;
 public FeatureProperties featureProperties;

 public AcquireLicenseResponse(string referenceId_, FeatureProperties featureProperties_)
 {
  referenceId = referenceId_;
  featureProperties = featureProperties_;
 }

 public AcquireLicenseResponse()
 {
 }
}

// CLASS ActivationInfo
public class ActivationInfo
{
 public string activationId;
 public int activationCount;

 public ActivationInfo(string activationId_, int activationCount_)
 {
  activationId = activationId_;
  activationCount = activationCount_;
 }

 public ActivationInfo()
 {
  activationCount = 0;
 }
}

// CLASS DeviceRequest
public class DeviceRequest
{
 public DeviceInfo deviceInfo;
 public ICollection<ActivationInfo> activationInfoList;
 public ICollection<FeatureInfoCount> featureInfoCountList;

 public DeviceRequest(DeviceInfo deviceInfo_, ICollection<ActivationInfo> activationInfoList_, ICollection<FeatureInfoCount> featureInfoCountList_)
 {
  deviceInfo = deviceInfo_;
  activationInfoList = activationInfoList_;
  featureInfoCountList = featureInfoCountList_;
 }

 public DeviceRequest()
 {
 }
}

// CLASS DeviceResponse
public class DeviceResponse
{
 public DeviceInfo deviceInfo;
 public IDictionary<string, string> dictionary;

 public DeviceResponse(DeviceInfo deviceInfo_)
 {
  deviceInfo = deviceInfo_;
 }

 public DeviceResponse()
 {
 }
}

// CLASS StatusResponse
public class StatusResponse
{
 /// <summary>
 /// Holds a boxed value; convertCLR stores a bool here.
 /// </summary>
 public System.ValueType status;

 public StatusResponse(System.ValueType status_)
 {
  status = status_;
 }

 public StatusResponse()
 {
 }
}

// CLASS QueryFeatureResponse
public class QueryFeatureResponse
{
 public ICollection<FeatureProperties> featurePropertiesList;
 public IDictionary<string, string> dictionary;

 public QueryFeatureResponse(DeviceInfo deviceInfo_, ICollection<FeatureProperties> featurePropertiesList_)
 {
  featurePropertiesList = featurePropertiesList_;
 }

 public QueryFeatureResponse()
 {
 }
}

// CLASS CLLConverter
public partial class CLLConverter : System.IDisposable
{
 private unsafe CLL.DeviceInfo* deviceInfo;
 private unsafe CLL.AcquireLicenseResponse* acqLicenseResponse;
 private unsafe CLL.FeatureInfoCount* featInfoCount;
 private unsafe CLL.DeviceRequest* devRequest;
 private unsafe CLL.DeviceCapabilityResponse* deviceCapabilityResponse;
 private ConfigInfo cfgInfo;
 private GetEntitlementResponse getEntitlementResponse;
 private DeviceResponse deviceResponse;
 private QueryFeatureResponse queryResponse;
 private AcquireLicenseResponse acquireLicenseResponse;
 private StatusResponse statusResponse;
 private DeviceInfo devInfo;
 private ErrorInfo errorInfo;
 private FeatureInfoCount featureInfoCount;
 private string hostId;
 private DeviceCapabilityResponse devCapabilityResponse;

 // Short native strings are stored inline; longer ones are held behind a pointer.
 private static unsafe string ReadNativeString(byte* text)
 {
  // Each native string is a 28-byte block, which is why strings sit at offsets 0, 28 and 56. The
  // uint at byte 20 of the block is compared with 16: at 15 the characters are read in place from
  // byte 0, while at 16 or more the first bytes are read as a pointer to the characters. Either
  // way the text must be null-terminated, because new string(sbyte*) reads up to the first zero
  // byte.
  sbyte* chars = *(uint*)(text + 20) >= 16u ? *(sbyte**)text : (sbyte*)text;
  return new string(chars);
 }

 public unsafe FeatureInfoCount convertCLR(CLL.FeatureInfoCount* fInfoCount)
 {
  // Layout read below: name string at 0, version string at 28, then ints for count at 56,
  // available at 60 and overage at 64, 68 bytes in all.
  byte* native = (byte*)fInfoCount;

  featureInfoCount = new FeatureInfoCount();

  // Fields are assigned out of offset order; the offsets, not the order, decide which int lands
  // where.
  featureInfoCount.featureCount = *(int*)(native + 56);
  featureInfoCount.featureOverageCount = *(int*)(native + 64);
  featureInfoCount.featureAvailableCount = *(int*)(native + 60);

  featureInfoCount.featureName = ReadNativeString(native);

  featureInfoCount.featureVersion = ReadNativeString(native + 28);

  return featureInfoCount;
 }

 public unsafe StatusResponse convertCLR(CLL.StatusResponse* stResponse)
 {
  // Only the first byte is read: 0 gives false and any other value gives true, boxed into status.
  StatusResponse rs = new StatusResponse(*(byte*)stResponse != 0);

  // Cached in statusResponse, replacing any earlier result.
  statusResponse = rs;

  return rs;
 }

 public unsafe DeviceInfo convertCLR(CLL.DeviceInfo* device)
 {
  // Three consecutive 28-byte strings: id at 0, type at 28, alias at 56.
  byte* native = (byte*)device;

  // Overwrites the devInfo field on every call.
  devInfo = new DeviceInfo();

  devInfo.deviceId = ReadNativeString(native);

  devInfo.deviceType = ReadNativeString(native + 28);

  devInfo.deviceAlias = ReadNativeString(native + 56);
  return devInfo;
 }

 public unsafe AcquireLicenseResponse convertCLR(CLL.AcquireLicenseResponse* licenseResponse)
 {
  byte* native = (byte*)licenseResponse;

  acquireLicenseResponse = new AcquireLicenseResponse();

  acquireLicenseResponse.referenceId = ReadNativeString(native);

  acquireLicenseResponse.featureProperties = new FeatureProperties();

  acquireLicenseResponse.featureProperties.expirationDate = ReadNativeString(native + 28);

  // The two flags are single bytes at 56 and 57, each treated as true when nonzero.
  acquireLicenseResponse.featureProperties.isPermanent = *(native + 56) != 0;
  acquireLicenseResponse.featureProperties.isUnlimited = *(native + 57) != 0;

  // The nested FeatureInfoCount block starts at 60. This call also replaces the featureInfoCount
  // field as a side effect.
  acquireLicenseResponse.featureProperties.featureInfoCount = convertCLR((CLL.FeatureInfoCount*)(native + 60));

  // 60 plus the 68-byte FeatureInfoCount block gives 128 for the vendor string.
  acquireLicenseResponse.featureProperties.vendorString = ReadNativeString(native + 128);

  return acquireLicenseResponse;
 }

 protected virtual void Dispose(bool disposing)
 {
  // Only an explicit Dispose calls anj; finalization with disposing false does nothing here.
  if (disposing)
  {
   anj();
  }
 }

 public void Dispose()
 {
  // SuppressFinalize follows because the native clean-up has already run through Dispose(true).
  Dispose(true);
  System.GC.SuppressFinalize(this);
 }
}
}
