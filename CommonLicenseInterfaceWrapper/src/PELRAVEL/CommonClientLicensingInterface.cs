/*
 * Wraps a native licensing facade in managed calls. The constructor converts the configuration and
 * device data into native structures and creates the facade handle from them. Each later call
 * converts its managed argument with the shared converter, calls the matching facade function on
 * that handle, and converts the native result back. The instance owns the native config, device
 * and feature structures and the handle until Dispose, which releases them and then disposes the
 * converter. Any call after Dispose would touch freed native memory.
 */
using CLLC;
using System;
using System.Collections.Generic;

namespace PELRAVEL
{

	/// <summary>
	/// Marked unsafe because its fields and locals hold raw pointers to native structures.
	/// </summary>
	public unsafe class CommonClientLicensingInterface : IDisposable
	{
		#region GlobalTypedefs
		#endregion

		#region Initialization
		/// <summary>
		/// Order matters here: the converter must exist before any convertC call, and both native
		/// structures must be built before FNEFacade_Create receives them.
		/// </summary>
		public CommonClientLicensingInterface(ConfigInfo configInfo_, DeviceInfo deviceInfo_)
		{
            converter = new CLLConverter();
            configInfo = converter.convertC(configInfo_);
            deviceInfo = converter.convertC(deviceInfo_);
            hostId = deviceInfo_.deviceId;
            commonClientLicensingInterface = cll.FNEFacade_Create(configInfo, deviceInfo);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Each native structure has its contents cleaned up before the structure itself is
		/// deleted. The facade handle is cast to CLL.FNEFacade* for its dispose call and then
		/// deleted. The converter is disposed last.
		/// </summary>
		private void itsCLCleanup()
		{
            if (configInfo != null) 
            {    
                cll.CleanUpConfigInfo(configInfo);
                cll.Delete(configInfo);
            }
            if (deviceInfo != null)
            {
                cll.CleanUpDeviceInfo(deviceInfo);
                cll.Delete(deviceInfo);
            }
             if (featInfo != null)
            {
                cll.CleanUpFeatureInfo(featInfo);
                cll.Delete(featInfo);
            }
            if (commonClientLicensingInterface!=null)
            {
                cll.FNEFacade_Dispose((CLL.FNEFacade*)commonClientLicensingInterface);
                cll.Delete(commonClientLicensingInterface);
            }
		    ((IDisposable)converter).Dispose();
        }

        public DeviceResponse activateDevice(DeviceRequest devRequest, int borrowInterval)
        {                
            CLL.DeviceResponse* deviceResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);                
            // The cast to uint wraps negative values, so a borrowInterval of -1 reaches the facade
            // as 4294967295; refreshDevice passes 0u instead.
            deviceResponse = cll.FNEFacade_ActivateDevice(commonClientLicensingInterface,deviceRequest, (uint) borrowInterval);
            return converter.convertCLR(deviceResponse);                      
        }

        public DeviceResponse refreshDevice(DeviceRequest devRequest) 
        {    
            CLL.DeviceResponse* deviceResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);                
            // Uses the same native activation call as activateDevice, with the borrow interval
            // fixed at zero.
            deviceResponse = cll.FNEFacade_ActivateDevice(commonClientLicensingInterface,deviceRequest, 0u);
            return converter.convertCLR(deviceResponse);                      
        }

        public AcquireLicenseResponse acquireLicense(FeatureInfoCount featureInfoCount) 
        {       
            CLL.AcquireLicenseResponse* acquireResponse = null;
            CLL.FeatureInfoCount* fInfoCount = converter.convertC(featureInfoCount);
            acquireResponse = cll.FNEFacade_AcquireLicense(commonClientLicensingInterface,fInfoCount);
            return converter.convertCLR(acquireResponse);  
        }

        public StatusResponse releaseLicense(AcquireLicenseResponse acquireLicenseResponse) 
        {      
            CLL.StatusResponse* statusResponse = null;
            CLL.AcquireLicenseResponse* acqLicenseResponse = converter.convertC(acquireLicenseResponse);
            statusResponse = cll.FNEFacade_ReleaseLicense(commonClientLicensingInterface,acqLicenseResponse);
            return converter.convertCLR(statusResponse);  
        }

        public StatusResponse sendUsageInfo(DeviceRequest devRequest) 
        {    
            CLL.StatusResponse* statusResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);   
            statusResponse = cll.FNEFacade_SendUsageInfo(commonClientLicensingInterface,deviceRequest);
            return converter.convertCLR(statusResponse);  
        }

        public DeviceInfo getDeviceInfo() 
        {    
            return converter.convertCLR(cll.FNEFacade_GetDeviceInfo(commonClientLicensingInterface));
        }

        public CllCode Error() 
        {    
            // The raw native code is cast straight to CllCode with no range check, so an undefined
            // value comes back as a plain numeric enum value.
            return (CllCode)cll.FNEFacade_Error(commonClientLicensingInterface);		
        }

        public int ExtendedCllError() 
        {            
            return cll.FNEFacade_ExtendedCllError(commonClientLicensingInterface);
        }

        public int ExtendedFlxError() 
        {           
            return cll.FNEFacade_ExtendedFlxError(commonClientLicensingInterface);
        }

        public DeviceCapabilityResponse sendRequestToFNOServer(DeviceRequest devRequest) 
        {    
            CLL.DeviceCapabilityResponse* deviceCapabilityResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);                
            deviceCapabilityResponse = cll.FNEFacade_SendRequestToServer(commonClientLicensingInterface,deviceRequest);
            return converter.convertCLR(deviceCapabilityResponse);                      
        }

        public DeviceCapabilityResponse sendRefreshRequestToFNOServer(DeviceRequest devRequest) 
        {    
            CLL.DeviceCapabilityResponse* deviceCapabilityResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);                
            deviceCapabilityResponse = cll.FNEFacade_SendRefreshRequestToServer(commonClientLicensingInterface,deviceRequest);
            return converter.convertCLR(deviceCapabilityResponse);                      
        }

        public QueryFeatureResponse queryFeatures(FeatureInfo featureInfo)
        {
            // setFeatureInfo frees any earlier native feature info. The new one stays in featInfo
            // after this call returns, until the next query or Dispose.
            setFeatureInfo(featureInfo);
            // The converted result is kept in queryResponse as well as returned.
            queryResponse = converter.convertCLR(cll.FNEFacade_QueryFeatures(commonClientLicensingInterface, featInfo));
            return queryResponse;
        }

        public QueryFeatureResponse queryFeaturesFromResponse(DeviceCapabilityResponse capabilityResponse, FeatureInfo featureInfo)
        {
            // The capability response is converted to native form before the feature info is
            // replaced, and both pointers are passed to the facade together.
            CLL.DeviceCapabilityResponse* response = converter.convertC(capabilityResponse);
            setFeatureInfo(featureInfo);
            queryResponse = converter.convertCLR(cll.FNEFacade_QueryFeaturesFromResponse(commonClientLicensingInterface, response, featInfo));
            return queryResponse;
        }

        public GetEntitlementResponse getEntitlementDetails(string entitlementId)
        {
            CLL.String id = default(CLL.String);
            // The native string lives on the stack and is freed only after the result has been
            // converted, so it stays valid for the whole facade call and conversion.
            CLL.String.Assign(&id, entitlementId);
            getEntitlementResponse = converter.convertCLR(cll.FNEFacade_GetEntitlementDetails(commonClientLicensingInterface, &id));
            CLL.String.Free(&id);
            return getEntitlementResponse;
        }

        public ICollection<Entry> getDevicesQuery(string activationId, string deviceId)
        {
            CLL.String aid = default(CLL.String), device = default(CLL.String);
            CLL.String.Assign(&aid, activationId);
            CLL.String.Assign(&device, deviceId);
            // Both native strings must stay assigned until this conversion finishes; they are
            // freed only afterwards.
            ICollection<Entry> entries = converter.convertCLR(cll.FNEFacade_GetDevicesQuery(commonClientLicensingInterface, &aid, &device));
            CLL.String.Free(&aid);
            CLL.String.Free(&device);
            return entries;
        }

		#endregion

		#region Protected Methods
		#endregion

		#region Private Methods
        /// <summary>
        /// On the first call featInfo is null, so nothing is freed and only the conversion runs.
        /// </summary>
        private void setFeatureInfo(FeatureInfo featureInfo)
        {
            if (featInfo != null)
            {
                cll.CleanUpFeatureInfo(featInfo);
                cll.Delete(featInfo);
            }
            featInfo = converter.convertC(featureInfo);
        }
		#endregion Private Methods

		#region Implementation Rules

		#region IDisposable Members
		protected virtual void Dispose(bool disposing)
		{
			// Native resources are released only when disposing is true; a call with false does
			// nothing.
			if (disposing) 
			{
				itsCLCleanup();
			}
		}
		     
		public void Dispose() 
		{
			Dispose(true);				
			// Tells the garbage collector not to run a finalizer for this object, since cleanup
			// has already been done.
			GC.SuppressFinalize(this);
		}
		#endregion
		
		#endregion

		#region Protected Members
		#endregion

		#region Private Members

		// Pointers to native cpp objects
		CLL.CommonClientLicensingInterface* commonClientLicensingInterface;
        CLLConverter converter; // In order to make member available for other methods in this class    
		/// <summary>
		/// Built in the constructor, passed to FNEFacade_Create, and freed only in itsCLCleanup.
		/// </summary>
		CLL.ConfigInfo* configInfo;
		CLL.DeviceInfo* deviceInfo;
		/// <summary>
		/// Null until the first feature query; each query replaces it, and cleanup frees whichever
		/// one is current.
		/// </summary>
		CLL.FeatureInfo* featInfo;
		/// <summary>
		/// Holds the most recent entitlement result, overwritten on each getEntitlementDetails
		/// call.
		/// </summary>
		GetEntitlementResponse getEntitlementResponse;
		/// <summary>
		/// Holds the most recent result from either query method, overwritten on each call.
		/// </summary>
		QueryFeatureResponse queryResponse;
		/// <summary>
		/// Copy of the managed deviceId passed to the constructor.
		/// </summary>
		string hostId;
		ICollection<string> deviceIdList;	
		#endregion

	}

}
