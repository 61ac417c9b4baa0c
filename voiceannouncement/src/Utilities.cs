using custom_exception;

namespace voice_announcement
{
    internal static class Utilities
    {
        // The error ids of the voice announcements are not in the repo (only 1924 is): they take the block 9501-9509.
        public const uint ERR_NOT_A_WAVE_FILE = 9501;
        public const uint ERR_UNSUPPORTED_FORMAT = 9502;
        public const uint ERR_EMPTY_SOUND = 9503;
        public const uint ERR_FILE_NOT_READ = 9504;
        public const uint ERR_DEVICE_FILE = 9505;

        /// <summary>Bytes of the MVA header in front of each file's sound data.</summary>
        public const int MVA_HEADER_SIZE = 13;

        /// <summary>µ-law mono at 8 kHz, 8 bits: bytes of sound per second.</summary>
        public const int BYTES_PER_SECOND = 8000;

        /// <summary>The audio duration, in milliseconds, of MVA files of the given total size.</summary>
        public static long CalculateMvaFilesDurantion(long totalBytes, int fileCount)
        {
            // Every file's header is excluded, e.g. 2 files of 16026 bytes in all leave 16000
            // sound bytes, which is 2000 ms.
            long soundBytes = totalBytes - (long)fileCount * MVA_HEADER_SIZE;
            // Zero or negative gives 0; integer division truncates, so 7999 bytes give 999 ms.
            return soundBytes <= 0 ? 0 : soundBytes * 1000 / BYTES_PER_SECOND;
        }

        public static CCustomException CreateException(uint errorID, string component, string function, string stackTrace)
        {
            return new CCustomException(errorID, component, function, stackTrace);
        }
    }
}
