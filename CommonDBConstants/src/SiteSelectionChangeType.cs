/*
 * Change kinds for a site selection, explicitly numbered 0 to 4.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum SiteSelectionChangeType
    {
        None = 0,
        Add = 1,
        Modify = 2,
        Remove = 3,
        ReadOnly = 4
    }
}
