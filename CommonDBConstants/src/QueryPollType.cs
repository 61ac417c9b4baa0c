/*
 * Chooses whether a query polls or connects, valued 0 and 1.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum QueryPollType
    {
        QUERY_POLL_TYPE_POLL,
        QUERY_POLL_TYPE_CONNECT
    }
}
