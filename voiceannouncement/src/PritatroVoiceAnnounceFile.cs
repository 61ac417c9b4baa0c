/*
 * Enumerations for the MVA announcement file format: version values, the payload encoding and the
 * mu-law encoding parameters.
 */
using custom_exception;

namespace voice_announcement
{
    internal enum MvaVersion : uint
    {
        eMackinaw = 1,
        eParadise2 = 2
    };

    internal enum MvaEncodeType : byte
    {
        eARM = 1,
        eMuLaw = 2
    };

    internal enum MuLawEncodeParamter : uint
    {
        eMono_8K_8Bits = 1,
    }
}
