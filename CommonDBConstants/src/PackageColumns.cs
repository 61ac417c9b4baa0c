/*
 * Names three package columns by integer, numbered 0 to 2.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PackageColumns
    {
        Comments = 0,
        Name = 1,
        RMFile = 2
    }
}
