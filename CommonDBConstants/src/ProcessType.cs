/*
 * Two kinds of processing, with Radio = 0 as the type's default value.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum ProcessType
    {
        Radio = 0,
        Template = 1,
    }
}
