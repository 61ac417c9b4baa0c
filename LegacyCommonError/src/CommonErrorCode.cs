namespace Pritatro.Common.LegacyCustomException
{
    // The error codes of the common licensing interface (commonLicensing). Their numbers are not in the repo:
    // they are given one free block from 40000 on, away from the numbers of Pritatro.Common.CustomException.CommonErrorCode.
    public enum CommonErrorCode
    {
        CLICIntializeError = 40000,
        CLICInitializeNotSupportedError,
        CLICInterfaceInitializeResultError,
        CLICLicenseServerAddressError,
        CLICHostIDError,
        CLICInterfaceError,
        CLICInterfaceQueryError,
        CLICInterfaceResponseResultError,
        CLICInterfaceFeatureResponseError,
        CLICInterfaceFeatureResponseQueryError,
        CLICInterfaceGetDevicesQueryError,
        CLICInterfaceDevicesResponseResultError,
        CLICInterfaceEntitlementDetailsError,
        CLICInterfaceServerCommunicationError,
        CLICInterfaceServerCommunicationNoRetryError,
        CLICInterfaceServerRefreshCommunicationNoRetryError,
        CLICInvalidResponseError
    }
}
