/*
 * Names TGSA site selection fields, valued 0 to 2 in declared order.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum TGSASiteSelectionType
    {
        SiteSelName = 0,
        Allowed,
        AlwaysStream
    }
}
