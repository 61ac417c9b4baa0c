/*
 * Three file kinds with explicit values 0, 1 and 2.
 */
namespace Pritatro.CommonCPS.Server.EntityModel
{
    public enum FileType
    {
        PbaFile = 0,
        CpdFile = 1,
        Default = 2
    }
}
