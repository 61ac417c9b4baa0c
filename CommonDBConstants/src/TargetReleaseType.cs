/*
 * Separates Base (0) from Feat (1) target releases, with explicit values.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum TargetReleaseType
    {
        Base = 0,
        Feat = 1
    }
}
