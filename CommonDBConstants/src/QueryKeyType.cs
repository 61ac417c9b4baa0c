/*
 * Chooses whether a query is keyed by device ID or device UID.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum QueryKeyType
    {
        QUERY_TYPE_DEVICE_ID,
        QUERY_TYPE_DEVICE_UID
    }
}
