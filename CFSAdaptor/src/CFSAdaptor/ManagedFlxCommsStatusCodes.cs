/*
 * Communication status codes stored as int, which the status-change handler receives and returns;
 * flxCommsStatusNotSet (2) is what MActivation returns when no handler is attached.
 */
namespace CFSAdaptor
{
    public enum ManagedFlxCommsStatusCodes : int
    {
        flxCommsStatusError = 0,
        flxCommsStatusSuccess = 1,
        flxCommsStatusNotSet = 2,
        flxCommsStatusCancelledByUser = 3,
        flxCommsStatusCreatingRequest = 4,
        flxCommsStatusRequestCreated = 5,
        flxCommsStatusContextCreated = 6,
        flxCommsStatusConnected = 7,
        flxCommsStatusRequestSent = 8,
        flxCommsStatusPolingForResponse = 9,
        flxCommsStatusWaitingForResponse = 10,
        flxCommsStatusDone = 11,
    }
}
