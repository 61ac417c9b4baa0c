/*
 * Turns managed licensing requests into native CLL structs, and native CLL answers back into
 * managed objects. Native structs come from New, which zero-fills a block from the unmanaged heap.
 * The request and response overloads keep their latest struct in a field (devRequest,
 * featInfoCount, acqLicenseResponse, deviceCapabilityResponse) and free the previous one first. A
 * pointer they return therefore stays usable only until the same overload runs again or anj runs.
 * The convertCLR overloads read native memory into new managed objects and return an empty result
 * for a null pointer. All of them except the Entry overload also keep that result in a field.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CLLC;

namespace PELRAVEL
{
// The half of CLLConverter that builds the native requests and reads the native answers of the CLL library.
public partial class CLLConverter
{
 /// <summary>
 /// Allocates sizeof(T) * count bytes from the unmanaged heap and zeroes them one byte at a time
 /// before returning the typed pointer. For example, New&lt;CLL.ActivationInfo&gt;(3) reserves room
 /// for three elements laid out back to back, and every string, pointer, count and flag in them
 /// starts at zero.
 /// </summary>
 private static unsafe T* New<T>(int count = 1) where T : unmanaged
 {
  // The zeroing is what leaves the proxy block of a ConfigInfo at zero when config.proxyInfo is
  // null, and it gives every field that an overload does not set a defined value.
  byte* block = (byte*)Marshal.AllocHGlobal(sizeof(T) * count);
  for (int i = 0; i < sizeof(T) * count; i++)
   block[i] = 0;
  return (T*)block;
 }

 /// <summary>
 /// Fills the three strings of a native device block in place. A null device reaches Assign as
 /// three null strings instead of throwing here. The request, capability and device overloads all
 /// share this method, so a new device field is added only here.
 /// </summary>
 private static unsafe void SetDeviceInfo(CLL.DeviceInfo* native, DeviceInfo device)
 {
  CLL.String.Assign(&native->deviceId, device?.deviceId);
  CLL.String.Assign(&native->deviceType, device?.deviceType);
  CLL.String.Assign(&native->deviceAlias, device?.deviceAlias);
 }

 /// <summary>
 /// Copies the two strings and three counts of one feature into a native block. feature is
 /// dereferenced directly, so a null throws NullReferenceException.
 /// convertC(AcquireLicenseResponse) therefore substitutes an empty FeatureInfoCount, and
 /// convertC(DeviceRequest) expects its list to hold no null elements.
 /// </summary>
 private static unsafe void SetFeatureInfoCount(CLL.FeatureInfoCount* native, FeatureInfoCount feature)
 {
  CLL.String.Assign(&native->featureName, feature.featureName);
  CLL.String.Assign(&native->featureVersion, feature.featureVersion);
  native->featureCount = feature.featureCount;
  native->featureAvailableCount = feature.featureAvailableCount;
  native->featureOverageCount = feature.featureOverageCount;
 }

 /// <summary>
 /// Reads count native key/value pairs into a new managed dictionary; a count of 0 or less gives an
 /// empty one without touching pairs. Pairs are stored through the indexer, so the later of two
 /// equal keys wins: keys a, b, a give two entries, with a holding the third value.
 /// </summary>
 private static unsafe IDictionary<string, string> ReadDictionary(CLL.Pair* pairs, int count)
 {
  var dictionary = new Dictionary<string, string>();
  for (int i = 0; i < count; i++)
   dictionary[ReadNativeString((byte*)&pairs[i].key)] = ReadNativeString((byte*)&pairs[i].value);
  return dictionary;
 }

 /// <summary>
 /// Each call allocates a new native config that no field of this class keeps. It converts
 /// sslRequired to its integer value and each proxy flag to 1 or 0.
 /// </summary>
 public unsafe CLL.ConfigInfo* convertC(ConfigInfo config)
 {
  CLL.ConfigInfo* native = New<CLL.ConfigInfo>();
  CLL.String.Assign(&native->trustedStoragePath, config.trustedStoragePath);
  CLL.String.Assign(&native->fnoServerURL, config.fnoServerURL);
  CLL.String.Assign(&native->fneServerURL, config.fneServerURL);
  CLL.String.Assign(&native->batchResponsePath, config.batchResponsePath);
  CLL.String.Assign(&native->configLogFilePath, config.configLogFilePath);
  CLL.String.Assign(&native->fnoUserName, config.fnoUserName);
  CLL.String.Assign(&native->fnoPassword, config.fnoPassword);
  CLL.String.Assign(&native->dllFilePath, config.dllFilePath);
  CLL.String.Assign(&native->loggerOutputFilePath, config.loggerOutputFilePath);
  CLL.String.Assign(&native->sslCertFileName, config.sslCertFileName);
  CLL.String.Assign(&native->sslClientCertFileName, config.sslClientCertFileName);
  CLL.String.Assign(&native->sslPassphrase, config.sslPassphrase);
  native->sslRequired = (int)config.sslRequired;
  // Without proxyInfo, the nested proxy block keeps the zero bytes New wrote, both flags included.
  if (config.proxyInfo != null)
  {
   CLL.String.Assign(&native->proxyInfo.proxyServerURL, config.proxyInfo.proxyServerURL);
   CLL.String.Assign(&native->proxyInfo.proxyPort, config.proxyInfo.proxyPort);
   CLL.String.Assign(&native->proxyInfo.userName, config.proxyInfo.userName);
   CLL.String.Assign(&native->proxyInfo.password, config.proxyInfo.password);
   native->proxyInfo.proxyRequired = (byte)(config.proxyInfo.proxyRequired ? 1 : 0);
   native->proxyInfo.authRequired = (byte)(config.proxyInfo.authRequired ? 1 : 0);
  }
  // Stores the managed config only after the native copy is complete, so cfgInfo holds the last
  // config converted.
  cfgInfo = config;
  return native;
 }

 /// <summary>
 /// Returns a new block on each call and keeps nothing in a field; the deviceInfo field that anj
 /// frees is not set here.
 /// </summary>
 public unsafe CLL.DeviceInfo* convertC(DeviceInfo device)
 {
  CLL.DeviceInfo* native = New<CLL.DeviceInfo>();
  SetDeviceInfo(native, device);
  return native;
 }

 /// <summary>
 /// Only the name and version are set; the rest of the struct stays zero.
 /// </summary>
 public unsafe CLL.FeatureInfo* convertC(FeatureInfo feature)
 {
  CLL.FeatureInfo* native = New<CLL.FeatureInfo>();
  CLL.String.Assign(&native->featureName, feature.featureName);
  CLL.String.Assign(&native->featureVersion, feature.featureVersion);
  return native;
 }

 /// <summary>
 /// Builds the single live native request: the previous one is freed, then the device, the
 /// activation array and the feature array are filled. Null lists become empty ones, giving
 /// zero-length blocks and counts of 0. With two activations the block holds two ActivationInfo
 /// entries and activationInfoCount is 2. freeDeviceRequest walks exactly these counts, so each
 /// count must be set together with its array.
 /// </summary>
 public unsafe CLL.DeviceRequest* convertC(DeviceRequest request)
 {
  // Freeing first ends the life of the pointer the previous call returned; a caller still holding
  // it must not use it after this line.
  freeDeviceRequest();
  devRequest = New<CLL.DeviceRequest>();
  SetDeviceInfo(&devRequest->deviceInfo, request.deviceInfo);
  // Copying into a List gives a Count for whatever sequence the field holds and allows access by
  // index in the loop.
  var activations = new List<ActivationInfo>(request.activationInfoList ?? new ActivationInfo[0]);
  devRequest->activationInfoList = New<CLL.ActivationInfo>(activations.Count);
  devRequest->activationInfoCount = activations.Count;
  for (int i = 0; i < activations.Count; i++)
  {
   CLL.String.Assign(&devRequest->activationInfoList[i].activationId, activations[i].activationId);
   devRequest->activationInfoList[i].activationCount = activations[i].activationCount;
  }
  var features = new List<FeatureInfoCount>(request.featureInfoCountList ?? new FeatureInfoCount[0]);
  devRequest->featureInfoCountList = New<CLL.FeatureInfoCount>(features.Count);
  devRequest->featureInfoCount = features.Count;
  for (int i = 0; i < features.Count; i++)
   SetFeatureInfoCount(&devRequest->featureInfoCountList[i], features[i]);
  return devRequest;
 }

 /// <summary>
 /// Replaces the single tracked feature block. The old block's strings are freed before the block
 /// itself, since they are reached through it, and then a new zeroed block is filled.
 /// </summary>
 public unsafe CLL.FeatureInfoCount* convertC(FeatureInfoCount feature)
 {
  freeFeatureInfoCount(featInfoCount);
  cll.Delete(featInfoCount);
  featInfoCount = New<CLL.FeatureInfoCount>();
  SetFeatureInfoCount(featInfoCount, feature);
  return featInfoCount;
 }

 /// <summary>
 /// Builds the single live license answer after freeing the last one. A null featureProperties, or
 /// a null featureInfoCount inside it, is replaced by a fresh default object, so the native flags
 /// and feature counts come out 0 instead of the call failing.
 /// </summary>
 public unsafe CLL.AcquireLicenseResponse* convertC(AcquireLicenseResponse license)
 {
  freeAcquireLicenseResponse();
  acqLicenseResponse = New<CLL.AcquireLicenseResponse>();
  CLL.String.Assign(&acqLicenseResponse->referenceId, license.referenceId);
  FeatureProperties properties = license.featureProperties ?? new FeatureProperties();
  CLL.String.Assign(&acqLicenseResponse->expirationDate, properties.expirationDate);
  acqLicenseResponse->isPermanent = (byte)(properties.isPermanent ? 1 : 0);
  acqLicenseResponse->isUnlimited = (byte)(properties.isUnlimited ? 1 : 0);
  SetFeatureInfoCount(&acqLicenseResponse->featureInfoCount, properties.featureInfoCount ?? new FeatureInfoCount());
  CLL.String.Assign(&acqLicenseResponse->vendorString, properties.vendorString);
  return acqLicenseResponse;
 }

 /// <summary>
 /// Builds the single live capability answer after freeing the last one, copying binaryResponse
 /// into its own native block. A null array gives a zero-length block and a size of 0, and the size
 /// field matches the number of bytes copied.
 /// </summary>
 public unsafe CLL.DeviceCapabilityResponse* convertC(DeviceCapabilityResponse response)
 {
  freeDeviceCapabilityResponse();
  deviceCapabilityResponse = New<CLL.DeviceCapabilityResponse>();
  SetDeviceInfo(&deviceCapabilityResponse->deviceInfo, response.deviceInfo);
  byte[] bytes = response.binaryResponse ?? new byte[0];
  deviceCapabilityResponse->binaryResponse = New<byte>(bytes.Length);
  Marshal.Copy(bytes, 0, (System.IntPtr)deviceCapabilityResponse->binaryResponse, bytes.Length);
  deviceCapabilityResponse->binaryResponseSize = bytes.Length;
  return deviceCapabilityResponse;
 }

 /// <summary>
 /// Starts from an empty device and an empty dictionary, so a null pointer still returns a usable
 /// object. With a native answer, the device goes through the DeviceInfo overload and the pairs go
 /// through ReadDictionary.
 /// </summary>
 public unsafe DeviceResponse convertCLR(CLL.DeviceResponse* response)
 {
  deviceResponse = new DeviceResponse(new DeviceInfo());
  deviceResponse.dictionary = new Dictionary<string, string>();
  if (response != null)
  {
   deviceResponse.deviceInfo = convertCLR(&response->deviceInfo);
   deviceResponse.dictionary = ReadDictionary(response->dictionary, response->dictionaryCount);
  }
  return deviceResponse;
 }

 /// <summary>
 /// Sizes the managed array from binaryResponseSize and calls Marshal.Copy only when that size is
 /// above 0. A native answer with size 0 is therefore never read through its binaryResponse
 /// pointer.
 /// </summary>
 public unsafe DeviceCapabilityResponse convertCLR(CLL.DeviceCapabilityResponse* response)
 {
  devCapabilityResponse = new DeviceCapabilityResponse { deviceInfo = new DeviceInfo(), binaryResponse = new byte[0] };
  if (response != null)
  {
   devCapabilityResponse.deviceInfo = convertCLR(&response->deviceInfo);
   devCapabilityResponse.binaryResponse = new byte[response->binaryResponseSize];
   if (response->binaryResponseSize > 0)
    Marshal.Copy((System.IntPtr)response->binaryResponse, devCapabilityResponse.binaryResponse, 0, response->binaryResponseSize);
   devCapabilityResponse.binaryResponseSize = response->binaryResponseSize;
  }
  return devCapabilityResponse;
 }

 /// <summary>
 /// The result's device info comes from the devInfo field, not from the native answer. Each native
 /// feature becomes a FeatureProperties whose byte flags count as true when not 0, and its notice
 /// is read separately. A null pointer returns the empty result built first.
 /// </summary>
 public unsafe QueryFeatureResponse convertCLR(CLL.QueryFeatureResponse* response)
 {
  var features = new List<FeatureProperties>();
  queryResponse = new QueryFeatureResponse(devInfo, features) { dictionary = new Dictionary<string, string>() };
  if (response == null)
   return queryResponse;
  for (int i = 0; i < response->featurePropertiesCount; i++)
  {
   CLL.FeatureProperties* native = &response->featurePropertiesList[i];
   features.Add(new FeatureProperties(ReadNativeString((byte*)&native->expirationDate), convertCLR(&native->featureInfoCount),
    ReadNativeString((byte*)&native->vendorString), native->isPermanent != 0, native->isUnlimited != 0) { notice = ReadNativeString((byte*)&native->notice) });
  }
  queryResponse.dictionary = ReadDictionary(response->dictionary, response->dictionaryCount);
  return queryResponse;
 }

 /// <summary>
 /// Walks three levels of native arrays, entitlements then line items then products, using each
 /// level's own count. A null pointer stops the outer loop at once and yields an empty list.
 /// </summary>
 public unsafe GetEntitlementResponse convertCLR(CLL.GetEntitlementResponse* response)
 {
  var entitlements = new List<EntitlementResponse>();
  getEntitlementResponse = new GetEntitlementResponse(entitlements);
  for (int i = 0; response != null && i < response->entitlementResponseCount; i++)
  {
   CLL.EntitlementResponse* entitlement = &response->entitlementResponseList[i];
   var lineItems = new List<LineItem>();
   for (int j = 0; j < entitlement->lineItemCount; j++)
   {
    CLL.LineItem* native = &entitlement->lineItemList[j];
    // availableCount and totalCount are passed as addresses into the native answer, not as values,
    // unlike the strings and flags next to them.
    var lineItem = new LineItem(ReadNativeString((byte*)&native->activationId), ReadNativeString((byte*)&native->expirationDate),
     native->isPermanent != 0, native->isTrustedType != 0, &native->availableCount, &native->totalCount);
    var products = new cliext.CloneableProductInfoList();
    // Products are added through ICollection<ProductInfo>, one per native entry, in native order.
    for (int k = 0; k < native->productInfoCount; k++)
     ((ICollection<ProductInfo>)products).Add(new ProductInfo(ReadNativeString((byte*)&native->productInfoList[k].productName), ReadNativeString((byte*)&native->productInfoList[k].productVersion)));
    lineItem.productInfoList = products;
    lineItem.dictionary = ReadDictionary(native->dictionary, native->dictionaryCount);
    lineItems.Add(lineItem);
   }
   entitlements.Add(new EntitlementResponse(ReadNativeString((byte*)&entitlement->entitlementId), lineItems));
  }
  return getEntitlementResponse;
 }

 /// <summary>
 /// Only the device id of each native entry is read, and a null pointer gives an empty list; unlike
 /// the other convertCLR overloads, nothing is kept in a field.
 /// </summary>
 public unsafe ICollection<Entry> convertCLR(CLL.EntryList* response)
 {
  var entries = new List<Entry>();
  for (int i = 0; response != null && i < response->entryCount; i++)
   entries.Add(new Entry { deviceId = ReadNativeString((byte*)&response->entries[i].deviceId) });
  return entries;
 }

 /// <summary>
 /// Frees only the two strings inside a feature block. The block itself is left to the caller,
 /// because it may be an array element or part of a larger struct.
 /// </summary>
 private static unsafe void freeFeatureInfoCount(CLL.FeatureInfoCount* native)
 {
  if (native == null)
   return;
  CLL.String.Free(&native->featureName);
  CLL.String.Free(&native->featureVersion);
 }

 /// <summary>
 /// Frees the tracked request from the inside out: device strings, each element's strings, both
 /// arrays, then the request itself, since every inner part is reached through the outer one.
 /// Setting devRequest to null makes a second call return at once.
 /// </summary>
 private unsafe void freeDeviceRequest()
 {
  if (devRequest == null)
   return;
  cll.CleanUpDeviceInfo(&devRequest->deviceInfo);
  for (int i = 0; i < devRequest->activationInfoCount; i++)
   CLL.String.Free(&devRequest->activationInfoList[i].activationId);
  for (int i = 0; i < devRequest->featureInfoCount; i++)
   freeFeatureInfoCount(&devRequest->featureInfoCountList[i]);
  cll.Delete(devRequest->activationInfoList);
  cll.Delete(devRequest->featureInfoCountList);
  cll.Delete(devRequest);
  devRequest = null;
 }

 /// <summary>
 /// Frees the three strings and the embedded feature strings before the struct that holds them,
 /// then clears the field so a repeat call does nothing.
 /// </summary>
 private unsafe void freeAcquireLicenseResponse()
 {
  if (acqLicenseResponse == null)
   return;
  CLL.String.Free(&acqLicenseResponse->referenceId);
  CLL.String.Free(&acqLicenseResponse->expirationDate);
  CLL.String.Free(&acqLicenseResponse->vendorString);
  freeFeatureInfoCount(&acqLicenseResponse->featureInfoCount);
  cll.Delete(acqLicenseResponse);
  acqLicenseResponse = null;
 }

 /// <summary>
 /// Releases the device strings and the binary block before the struct that points to them, then
 /// clears the field.
 /// </summary>
 private unsafe void freeDeviceCapabilityResponse()
 {
  if (deviceCapabilityResponse == null)
   return;
  cll.CleanUpDeviceInfo(&deviceCapabilityResponse->deviceInfo);
  cll.Delete(deviceCapabilityResponse->binaryResponse);
  cll.Delete(deviceCapabilityResponse);
  deviceCapabilityResponse = null;
 }

 // Frees the native objects that the converter made.
 private unsafe void anj()
 {
  // Releases the tracked request and answer structs first, then the feature block (strings, then
  // the block) and the device block, clearing each field afterwards.
  freeDeviceRequest();
  freeAcquireLicenseResponse();
  freeDeviceCapabilityResponse();
  freeFeatureInfoCount(featInfoCount);
  cll.Delete(featInfoCount);
  featInfoCount = null;
  // deviceInfo is freed only when it is set; CleanUpDeviceInfo releases its contents before Delete
  // releases the block.
  if (deviceInfo != null)
  {
   cll.CleanUpDeviceInfo(deviceInfo);
   cll.Delete(deviceInfo);
   deviceInfo = null;
  }
 }
}
}
