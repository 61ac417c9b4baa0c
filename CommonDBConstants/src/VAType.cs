/*
 * Names two VAType kinds: WAV at 0 and MVA at 1.
 */
namespace Pritatro.CommonCPS.Server.CommonDBConstants
{
    public enum VAType
    {
        WAV = 0,
        MVA
    }
}
