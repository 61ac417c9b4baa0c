/*
 * Three choices, with NotCare = 0 as the type's default value.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum PortableOrMobileEnum
    {
        NotCare = 0,
        JustPortable = 1,
        JustMobile = 2
    }
}
