/*
 * All five non-zero values are powers of two, 1 to 16, but the enum has no Flags attribute. All is
 * its own value 16, not the OR of the others, which would be 15.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PacIdentifier
    {
        Unknown = 0,
        ASTRO = 1,
        PCR = 2,
        TETRA = 4,
        PBB = 8,
        All = 16
    }
}
