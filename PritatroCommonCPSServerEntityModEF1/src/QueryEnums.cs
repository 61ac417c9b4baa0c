/*
 * Defines whether queries identify devices by ID or UID, and whether they poll or connect.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum QueryKeyType
    {
        QUERY_TYPE_DEVICE_ID,
        QUERY_TYPE_DEVICE_UID
    }

    public enum QueryPollType
    {
        QUERY_POLL_TYPE_POLL,
        QUERY_POLL_TYPE_CONNECT
    }
}
