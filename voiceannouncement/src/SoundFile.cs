/*
 * Shared sound-file declarations: a byte-array codec conversion contract, the compression codes
 * found in a WAV format chunk, and the RIFF chunk identifiers. Each chunk ID is four ASCII
 * characters packed as a little-endian uint. For example, the bytes of "RIFF" (0x52, 0x49, 0x46,
 * 0x46) read little-endian give 0x46464952, so an ID read straight from file bytes can be compared
 * with these values.
 */
using custom_exception;

namespace voice_announcement
{
    /// <summary>
    /// Implementations take a whole encoded buffer and return the converted buffer in one call.
    /// </summary>
    internal interface CodecConverterBase
    {
        byte[] CodecConvert(byte[] sourceData);
    }

    internal enum WavCompressionCodeEnum : ushort
    {
        Unknown								= 0x0000,
        PCM									= 0x0001,
        MS_ADPCM							= 0x0002,
        G711_ALaw							= 0x0006,
        G711_MuLaw							= 0x0007,
        IMA_ADPCM							= 0x0011,
        ITU_G732_ADPCM						= 0x0014,
        GSM610								= 0x0031,
        ITU_G721_ADPCM						= 0x0040,
        MPEG								= 0x0050,
        Experimental						= 0xFFFF,
    };

    /// <summary>
    /// Values match a uint read little-endian from the first four bytes of a chunk header.
    /// </summary>
    internal enum ChunkIDEnum : uint
    {	
        eRIFF								= 0x46464952, // "RIFF"
        eFormat								= 0x20746D66, // "fmt "
        eData								= 0x61746164, // "data"
        eFact								= 0x74636166, // "fact"
        eWaveList							= 0x6E766177, // "wavn"
        eSilent								= 0x746E6C73, // "slnt"
        eCue								= 0x20657563, // "cue "
        ePlayList							= 0x74736C70, // "plst"
        eList								= 0x7473696C, // "list"
        eLable								= 0x6C62616C, // "labl"
        eNote								= 0x65746F6E, // "note"
        eLabledText							= 0x7478746C, // "ltxt"
        eSampler							= 0x6C706D73, // "smpl"
        eInstrument							= 0x74736E69  // "inst"
    };
}
