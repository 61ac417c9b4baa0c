using CLLC;
using System;
using System.Collections.Generic;

namespace PELRAVEL
{

	public unsafe class CommonClientLicensingInterface : IDisposable
	{
		#region GlobalTypedefs
		#endregion

		#region Initialization
		#endregion

		#region Public Methods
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
            deviceResponse = cll.FNEFacade_ActivateDevice(commonClientLicensingInterface,deviceRequest, (uint) borrowInterval);
            return converter.convertCLR(deviceResponse);                      
        }

        public DeviceResponse refreshDevice(DeviceRequest devRequest) 
        {    
            CLL.DeviceResponse* deviceResponse = null;                
            CLL.DeviceRequest* deviceRequest = converter.convertC(devRequest);                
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

		#endregion

		#region Protected Methods
		#endregion

		#region Private Methods
		#endregion Private Methods

		#region Implementation Rules

		#region IDisposable Members
		protected virtual void Dispose(bool disposing)
		{
			if (disposing) 
			{
				itsCLCleanup();
			}
		}
		     
		public void Dispose() 
		{
			Dispose(true);				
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
		CLL.ConfigInfo* configInfo;
		CLL.DeviceInfo* deviceInfo;
		CLL.FeatureInfo* featInfo;
		GetEntitlementResponse getEntitlementResponse;
		QueryFeatureResponse queryResponse;
		string hostId;
		ICollection<string> deviceIdList;	
		#endregion

	}

}
