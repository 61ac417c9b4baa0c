/*
 * Names server kinds: RMServer at 0, JobServer at 1 and DiscoveryService at 2.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum ServerType
    {
        RMServer = 0,
        JobServer,
        DiscoveryService
        
    }
}
