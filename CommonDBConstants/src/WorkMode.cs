/*
 * Mode selector where Any is 0, then Template is 1 and Configuration is 2.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum WorkMode
    {
        Any = 0,
        Template,
        Configuration
    }
}
