/*
 * Constants for the key-file cipher and block layout, plus helpers that copy between byte arrays
 * and fixed-layout structs through unmanaged memory.
 */
using System;

namespace SystemKeyDecrypt
{
    class DecryptCommon
    {
        /// <summary>
        /// Every block starts with specifier, sequence and length bytes; readASystemKey rejects
        /// reads yielding fewer.
        /// </summary>
        public const int HEADER_LENGTH = 3;
        /// <summary>
        /// Size of Blk's buffer; a block's one-byte length, at most 255, always fits.
        /// </summary>
        public const int MAX_BLK_CHAR = 256;
        public const int MAX_ID_CHAR = 3;
        public const int CHANNEL_CHAR = 2;
        public const int MAX_CHANNEL_NO = 8;
        public const int MAX_DATE_CHAR = 3;
        public const int MAX_TIME_CHAR = 3;

        /// <summary>
        /// Accepted system-ID range; readASystemKey maps anything outside it to 0.
        /// </summary>
        public const UInt32 UNMAXSYSTEMIDDEC = 65535;
        public const UInt32 UNMINSYSTEMIDDEC = 1;
        public const UInt32 INVALIDSYSTEMIDDEC = 0;

        public const string SSYSKEYFILESSEARCHKEY = "*.key";

        /// <summary>
        /// Type 3 carries the system ID, type 1 is skipped, 255 ends the file; any other type fails
        /// the read.
        /// </summary>
        public const Byte BLOCKNO01 = 1;
        public const Byte BLOCKNO03 = 3;
        public const Byte BLOCKNOEND = 255;

        /// <summary>
        /// Bytes 0 to 8 form the key header and are never output.
        /// </summary>
        public const Byte START_ENCRYPT = 9;
        public const Byte KEY1_ADDR = 5;
        public const Byte KEY2_ADDR = 6;
        public const Byte KEY3_ADDR = 8;
        /// <summary>
        /// An escape byte followed by ~TEOF (229) decodes to TEOF; followed by anything else, to
        /// TESCAPE.
        /// </summary>
        public const Byte TESCAPE = 27;
        public const Byte TEOF = 26;
        public const Byte START_POS = 0;
        public const int TIME_MODULUS = (1 << 16);
        public const int CHAR_MODULUS = (1 << 8);
        public const int RANDOM_GEN1 = 25173;
        public const int RANDOM_GEN2 = 13849;

        public static byte[] StructToBytes(object structObj)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(structObj);
            Byte[] bytes = new Byte[size];
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.StructureToPtr(structObj, structPtr, false);
            System.Runtime.InteropServices.Marshal.Copy(structPtr, bytes, 0, size);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            return bytes;
        }

        /// <summary>
        /// Returns null when the array is shorter than the struct's marshalled size; extra bytes
        /// are ignored, e.g. Block03 reads only the first 26 (3 + 7 + 16) of a 256-byte block.
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.Copy(bytes, 0, structPtr, size);
            object obj = System.Runtime.InteropServices.Marshal.PtrToStructure(structPtr, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            return obj;
        }
    }
}
