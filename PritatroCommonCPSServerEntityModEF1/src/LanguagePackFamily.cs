/*
 * Language pack families numbered 0 to 2 in declared order.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum LanguagePackFamily
    {
        Trbo = 0,
        Paradise = 1,
        Malta = 2,
    }

}
