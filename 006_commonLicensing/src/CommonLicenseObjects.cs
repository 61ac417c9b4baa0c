/*
 * Builds PELRAVEL request and response objects from local data: a device request from a
 * SendDeviceRequest entity, a capability response around raw bytes, and a feature name/version
 * pair. The methods are static and share no state. Both device methods fill device info with only
 * the device ID and set alias and type to empty strings.
 */
using System;
using System.Collections.Generic;
using PELRAVEL;
using Pritatro.CommonCPS.Server.EntityModel;

namespace commonLicensing
{
    /// <summary>
    /// Commonlicense class have all method related commonlicencs objects. DeviceRequest,DeviceCapabilityResponse and FeatureInfo
    /// </summary>
    public static class CommonLicenseObjects
    {
        /// <summary>
        /// Fill entity SendDeviceRequest to DeviceRequest object 
        /// </summary>
        /// <param name="sendDevRequest">SendDeciceRequest object</param>
        /// <returns>DeviceRequest object</returns>
        public static PELRAVEL.DeviceRequest CreateDeviceRequest(SendDeviceRequest sendDevRequest)
        {
            PELRAVEL.DeviceRequest deviceRequest = new PELRAVEL.DeviceRequest() ;            
            List<ActivationInfo> activationInfoList = new List<ActivationInfo>();

            // The activation list is assigned to the request even when no items are given, so the
            // result then carries an empty list rather than none.
            if (sendDevRequest.ActivationInfo.Count>0)
            {
                ActivationInfo activationInfo ;

                foreach (SendDeviceRequest.ActivationInformation item in sendDevRequest.ActivationInfo)
                {
                    // A new object per item is needed; reusing one instance would make every list
                    // entry the same reference holding the last item's values. For example, items
                    // with counts 3 and 1 yield two entries in that order.
                    activationInfo = new ActivationInfo();
                    activationInfo.activationCount = item.Count ;
                    activationInfo.activationId = item.ID ;

                    activationInfoList.Add(activationInfo);
                }                
            }

            deviceRequest.activationInfoList = activationInfoList;
            PELRAVEL.DeviceInfo deviceInfo = new PELRAVEL.DeviceInfo();
            deviceInfo.deviceAlias = string.Empty ;
            deviceInfo.deviceId = sendDevRequest.DeviceID ;
            deviceInfo.deviceType = string.Empty ;

            deviceRequest.deviceInfo = deviceInfo ;

            // The feature count list is always sent empty; nothing from the entity is copied into
            // it.
            List<FeatureInfoCount> fetureInfoList = new List<FeatureInfoCount>();
            FeatureInfoCount featureInfo = new FeatureInfoCount();
            deviceRequest.featureInfoCountList = fetureInfoList;

            return deviceRequest ;
        }

        /// <summary>
        /// Create Device Capability response object
        /// </summary>
        /// <param name="response">8 bit bytes</param> 
        /// <param name="deviceID">device ID</param>
        /// <returns>Device Capability response obejct</returns>
        public static PELRAVEL.DeviceCapabilityResponse CreateDeviceCapabilityResponse(Byte[] response,string deviceID)
        {
            PELRAVEL.DeviceCapabilityResponse resp =  new PELRAVEL.DeviceCapabilityResponse();

            // The array reference is stored, not a copy, so later changes by the caller show in
            // the response.
            resp.binaryResponse = response;
            // The size comes from the array itself, so a 16-byte array gives a size of 16.
            resp.binaryResponseSize = response.Length;
            DeviceInfo devInfo = new DeviceInfo();
            devInfo.deviceId = deviceID;
            devInfo.deviceAlias = string.Empty;
            devInfo.deviceType = string.Empty;                                  

            resp.deviceInfo = devInfo;

            return resp;
        }

        /// <summary>
        /// Create feature info object
        /// </summary>
        /// <param name="featureName">featureName</param>
        /// <param name="featureVersion">feature version</param>
        /// <returns>Feature info object</returns>
        public static PELRAVEL.FeatureInfo CreateFeatureInfo(string featureName, string featureVersion)
        {
            // Name and version are stored as given, with no checking.
            FeatureInfo inf = new FeatureInfo();
            inf.featureName = featureName;
            inf.featureVersion = featureVersion;

            return inf;
        }
    }
}
