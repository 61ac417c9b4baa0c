using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pritatro.FleetManagement.Utils
{
    /// <summary>
    /// BytesBuilder
    /// </summary>
    public class BytesBuilder
    {
        /// <summary>
        /// Protected class used to swap endian of values
        /// </summary>
        protected class EndianUtil
        {
            /// <summary>
            /// Swap the endian format of a short (Int16)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static short SwapInt16(short value)
            {
                // The & 0xff after the shift drops sign bits. For -2 (0xFFFE), value >> 8 is -1,
                // and the mask keeps 0xFF, giving 0xFEFF. 0x1234 becomes 0x3412.
                return (short)(((value & 0xff) << 8) | ((value >> 8) & 0xff));
            }

            /// <summary>
            /// Swap the endian format of a ushort (UInt16)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static ushort SwapUInt16(ushort value)
            {
                return (ushort)(((value & 0xff) << 8) | ((value >> 8) & 0xff));
            }

            /// <summary>
            /// Swap the endian format of an int (Int32)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static int SwapInt32(int value)
            {
                // Swaps each 16-bit half and exchanges the halves, so 0x12345678 gives 0x78563412.
                // The & 0xFFFF stops the short result's sign extension from filling the upper 16
                // bits.
                return ((SwapInt16((short)value) & 0xFFFF) << 16) | (SwapInt16((short)(value >> 16)) & 0xFFFF);
            }

            /// <summary>
            /// Swap the endian format of a uint (UInt32)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static uint SwapUInt32(uint value)
            {
                return ((SwapUInt16((ushort)value) & 0xFFFFu) << 16) | (SwapUInt16((ushort)(value >> 16)) & 0xFFFFu);
            }

            /// <summary>
            /// Swap the endian format of a long (Int64)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static long SwapInt64(long value)
            {
                // Uses the same scheme over 32-bit halves. 0xFFFFFFFFL keeps a negative int half
                // from setting the top 32 bits.
                return ((SwapInt32((int)value) & 0xFFFFFFFFL) << 32) | (SwapInt32((int)(value >> 32)) & 0xFFFFFFFFL);
            }

            /// <summary>
            /// Swap the endian format of an ulong (UInt64)
            /// Useful when writing binary streams that require an explicit endian
            /// </summary>
            /// <param name="value">value to swap</param>
            /// <returns>a swapped value</returns>
            public static ulong SwapUInt64(ulong value)
            {
                return ((SwapUInt32((uint)value) & 0xFFFFFFFFUL) << 32) | (SwapUInt32((uint)(value >> 32)) & 0xFFFFFFFFUL);
            }
        }

        private List<byte> byteList = new List<byte>();

        /// <summary>
        /// This is the byte order for Add, the Set methods and the Get overloads without an
        /// isLittleEndian argument; it defaults to little-endian.
        /// </summary>
        private bool _isLittleEndian = true;

        /// <summary>
        /// endian of the machine
        /// </summary>
        private bool isMachineLittleEndian = true;

        /// <summary>
        /// endian used when adding and reading values
        /// </summary>
        public bool IsLittleEndian
        {
            get { return _isLittleEndian; }
            set { _isLittleEndian = value; }
        }


        /// <summary>
        /// Length of Bytes
        /// </summary>
        public int Length
        {
            get { return byteList.Count; }
        }

        /// <summary>
        /// clone a instance
        /// </summary>
        public BytesBuilder Clone()
        {
            // The copy gets its own list with the same bytes and byte order, so later changes to
            // either do not reach the other.
            BytesBuilder result = new BytesBuilder();
            result.IsLittleEndian = this.IsLittleEndian;
            foreach (var item in byteList)
            {
                result.Add(item);
            }
            return result;
        }

        /// <summary>
        /// Adds a byte to the end of this builder
        /// </summary>
        /// <param name="data">byte to add</param>
        public void Add(byte data)
        {
            byteList.Add(data);
        }

        /// <summary>
        /// Adds an short(Int16)
        /// </summary>
        /// <param name="data">short to add</param>
        public void Add(short data)
        {
            short sdata = data;
            // BitConverter writes in host order. The value is swapped first only when
            // IsLittleEndian differs from isMachineLittleEndian, which is never changed from true.
            // With IsLittleEndian false, 0x1234 is swapped to 0x3412 and stored as 12 34.
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                sdata = EndianUtil.SwapInt16(data);
            }
            byte[] spinArray = BitConverter.GetBytes(sdata);
            Add(spinArray);
        }

        /// <summary>
        /// Adds an unsigned short(UInt16)
        /// </summary>
        /// <param name="data">ushort to add</param>
        public void Add(ushort data)
        {
            // The cast keeps the bit pattern: 0xFFFF goes in as -1 and yields the same bytes FF
            // FF.
            Add((short)data);
        }

        /// <summary>
        /// Adds an integer(Int32)
        /// </summary>
        /// <param name="data">Int32 to add</param>
        public void Add(int data)
        {
            int idata = data;
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                idata = EndianUtil.SwapInt32(data);
            }
            byte[] spinArray = BitConverter.GetBytes(idata);
            Add(spinArray);
        }

        /// <summary>
        /// Adds an unsigned integer(UInt32)
        /// </summary>
        /// <param name="data">UInt32 to add</param>
        public void Add(uint data)
        {
            Add((int)data);
        }

        /// <summary>
        /// Adds a long (Int64)
        /// </summary>
        /// <param name="data">Int64 to add</param>
        public void Add(long data)
        {
            long ldata = data;
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                ldata = EndianUtil.SwapInt64(data);
            }
            byte[] spinArray = BitConverter.GetBytes(ldata);
            Add(spinArray);
        }

        /// <summary>
        /// Adds an unsigned long (UInt64)
        /// </summary>
        /// <param name="data">UInt64 to add</param>
        public void Add(ulong data)
        {
            Add((long)data);
        }

        /// <summary>
        /// Adds an array of bytes
        /// </summary>
        /// <param name="data">bytes to add</param>
        public void Add(byte[] data)
        {
            // A null array adds nothing.
            if (data == null)
                return;
            foreach (byte item in data)
            {
                byteList.Add(item);
            }
        }
        /// <summary>
        /// Adds an array of bytes
        /// </summary>
        /// <param name="data">bytes to add</param>
        public void Add(byte[] data,int offset,int length)
        {
            if (data == null)
                return;
            // A range that runs past the end of data adds nothing rather than throwing.
            if (data.Length<(offset+length))
                return;
            for (int i = offset; i < (offset + length); i++)
            {
                byteList.Add(data[i]);
            }
        }

        /// <summary>
        /// 这个方法支持多种字符串的拼接
        /// </summary>
        /// <param name="IsHexString">判断是否为16进制字符串</param>
        public void Add(string data, bool IsHexString, bool isLittleEndian)
        {
            // A null or empty string adds nothing.
            if (string.IsNullOrEmpty(data))
                return;
            string encorderData = data;
            int length = encorderData.Length / 2;
            // An odd-length string gets a leading "0", so "ABC" becomes "0ABC" and yields 2 bytes.
            if ((encorderData.Length % 2) != 0)
            {
                length++;
                encorderData = "0" + encorderData;
            }


            // The order comes from the isLittleEndian argument, not the IsLittleEndian property.
            // Little-endian walks the pairs from the end, so hex "1234" adds 0x34 then 0x12;
            // big-endian adds 0x12 then 0x34.
            if (isLittleEndian)
            {
                for (int i = 0; i < length; i++)
                {


                    string tmp = encorderData.Substring(encorderData.Length - 2 - (i * 2), 2);

                    if (IsHexString)
                    {

                        Byte _byte = Byte.Parse(
                            tmp, System.Globalization.NumberStyles.AllowHexSpecifier,
System.Globalization.CultureInfo.InvariantCulture);
                        byteList.Add(_byte);
                    }
                    else
                    {
                        // Without IsHexString, each pair is parsed as a decimal byte, so "1234"
                        // adds 12 and 34. A pair that does not parse throws FormatException, and
                        // the bytes already added stay.
                        byteList.Add(Byte.Parse(tmp, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }
            else
            {
                for (int i = 0; i < length; i++)
                {
                    string tmp = encorderData.Substring(i * 2, 2);

                    if (IsHexString)
                    {
                        Byte _byte = Byte.Parse(tmp, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture);
                        byteList.Add(_byte);
                    }
                    else
                    {
                        byteList.Add(Byte.Parse(tmp, System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
            }
        }

        /// <summary>
        /// Gets a byte at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>byte at the index</returns>
        public byte GetByte(int idx)
        {
            return byteList[idx];
        }

        /// <summary>
        /// Gets a short at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>short at the index</returns>
        public short GetInt16(int idx)
        {
            // Reads the stored bytes directly, so no host-order check applies. Bytes 34 12 give
            // 0x1234 little-endian and 0x3412 big-endian. Shift binds tighter than |. An index
            // without a byte after it throws ArgumentOutOfRangeException.
            if (IsLittleEndian)
            {
                return (short)(byteList[idx] | byteList[idx + 1] << 8);
            }
            else
            {
                return (short)(byteList[idx] << 8 | byteList[idx + 1]);
            }
        }

        /// <summary>
        /// Same as GetInt16(int), but the order comes from the argument and IsLittleEndian is
        /// ignored.
        /// </summary>
        public short GetInt16(int idx, bool isLittleEndian)
        {
            if (isLittleEndian)
            {
                return (short)(byteList[idx] | byteList[idx + 1] << 8);
            }
            else
            {
                return (short)(byteList[idx] << 8 | byteList[idx + 1]);
            }
        }
        /// <summary>
        /// Gets a unsigned short (UInt16) at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>unsigned short (UInt16) at the index</returns>
        public ushort GetUInt16(int idx)
        {
            // Reinterprets the bits, so FF FF reads as -1 and becomes 65535.
            return (ushort)GetInt16(idx);
        }
        public ushort GetUInt16(int idx, bool isLittleEndian)
        {
            return (ushort)GetInt16(idx, isLittleEndian);
        }

        /// <summary>
        /// Gets an int at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>int at the index</returns>
        public int GetInt32(int idx)
        {
            if (IsLittleEndian)
            {
                // A byte shifted by 24 can set the sign bit, so 00 00 00 80 read little-endian is
                // int.MinValue.
                return byteList[idx] | byteList[idx + 1] << 8 | byteList[idx + 2] << 16 | byteList[idx + 3] << 24;
            }
            else
            {
                return byteList[idx] << 24 | byteList[idx + 1] << 16 | byteList[idx + 2] << 8 | byteList[idx + 3];
            }
        }
        /// <summary>
        /// Gets an int at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>int at the index</returns>
        public int GetInt32(int idx, bool isLittleEndian)
        {
            if (isLittleEndian)
            {
                return byteList[idx] | byteList[idx + 1] << 8 | byteList[idx + 2] << 16 | byteList[idx + 3] << 24;
            }
            else
            {
                return byteList[idx] << 24 | byteList[idx + 1] << 16 | byteList[idx + 2] << 8 | byteList[idx + 3];
            }
        }

        /// <summary>
        /// Gets an unsigned int (UInt32) at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>unsigned int (UInt32) at the index</returns>
        public uint GetUInt32(int idx)
        {
            return (uint)GetInt32(idx);
        }
        public uint GetUInt32(int idx, bool isLittleEndian)
        {
            return (uint)GetInt32(idx, isLittleEndian);
        }

        /// <summary>
        /// Gets a long at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>long at the index</returns>
        public long GetInt64(int idx)
        {
            int i, j;
            if (IsLittleEndian)
            {
                i = byteList[idx] | byteList[idx + 1] << 8 | byteList[idx + 2] << 16 | byteList[idx + 3] << 24;
                j = byteList[idx + 4] | byteList[idx + 5] << 8 | byteList[idx + 6] << 16 | byteList[idx + 7] << 24;
                // The (uint) cast keeps a negative low word from sign-extending over the high
                // word. A low word of FFFFFFFF and a high word of 1 give 0x1FFFFFFFF.
                return (uint)i | ((long)j << 32);
            }
            else
            {
                i = byteList[idx] << 24 | byteList[idx + 1] << 16 | byteList[idx + 2] << 8 | byteList[idx + 3];
                j = byteList[idx + 4] << 24 | byteList[idx + 5] << 16 | byteList[idx + 6] << 8 | byteList[idx + 7];
                // Big-endian puts the first four bytes (i) in the high word and the last four (j)
                // in the low word.
                return (uint)j | ((long)i << 32);
            }
        }

        /// <summary>
        /// Gets a long at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>long at the index</returns>
        public long GetInt64(int idx, bool isLittleEndian)
        {
            int i, j;
            if (isLittleEndian)
            {
                i = byteList[idx] | byteList[idx + 1] << 8 | byteList[idx + 2] << 16 | byteList[idx + 3] << 24;
                j = byteList[idx + 4] | byteList[idx + 5] << 8 | byteList[idx + 6] << 16 | byteList[idx + 7] << 24;
                return (uint)i | ((long)j << 32);
            }
            else
            {
                i = byteList[idx] << 24 | byteList[idx + 1] << 16 | byteList[idx + 2] << 8 | byteList[idx + 3];
                j = byteList[idx + 4] << 24 | byteList[idx + 5] << 16 | byteList[idx + 6] << 8 | byteList[idx + 7];
                return (uint)j | ((long)i << 32);
            }
        }

        /// <summary>
        /// Gets an unsigned long(UInt64) at an index
        /// </summary>
        /// <param name="idx">index</param>
        /// <returns>long at the index</returns>
        public ulong GetUInt64(int idx)
        {
            return (ulong)GetInt64(idx);
        }

        /// <summary>
        /// Gets the bytes as array
        /// </summary>
        /// <returns>byte array of the result</returns>
        public byte[] GetBytes()
        {
            // Returns a new array; later changes to the builder do not affect it.
            return byteList.ToArray();
        }
        /// <summary>
        /// Gets the bytes as array
        /// </summary>
        /// <param name="startPostion">开始位置</param>
        /// <param name="length">长度</param>
        /// <returns>byte array of the result</returns>
        public byte[] GetBytes(int startPostion,int length)
        {
            // Returns null, not an empty array, when length is 0 or less or the range runs past
            // Length.
            if (byteList.Count < startPostion - 1||byteList.Count<(startPostion + length)||length<=0|| byteList.Count<length)
                return null;
            byte[] result = new byte[length];
            for (int i = startPostion; i < (startPostion+length); i++)
            {
                result[i - startPostion] = byteList[i];
            }
            return result;
        }
        /// <summary>
        /// Sets index into byte at index
        /// </summary>
        /// <param name="idx">index</param>
        /// <param name="data">byte to set</param>
        public void SetByte(int idx, byte data)
        {
            byteList[idx] = data;
        }

        /// <summary>
        /// Sets index into a short at index
        /// </summary>
        /// <param name="idx">index</param>
        /// <param name="data">short to set</param>
        public void SetInt16(int idx, short data)
        {
            // Overwrites bytes in place and never grows the builder. Writing past Length throws
            // after the bytes that fit are stored. The byte order follows the same rule as
            // Add(short).
            short sdata = data;
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                sdata = EndianUtil.SwapInt16(data);
            }
            byte[] spinArray = BitConverter.GetBytes(sdata);
            for (int i = 0; i < spinArray.Count(); i++)
            {
                byteList[idx + i] = spinArray[i];
            }
        }

        /// <summary>
        /// Sets index into a int at index
        /// </summary>
        /// <param name="idx">index</param>
        /// <param name="data">int to set</param>
        public void SetInt32(int idx, int data)
        {
            int idata = data;
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                idata = EndianUtil.SwapInt32(data);
            }
            byte[] spinArray = BitConverter.GetBytes(idata);
            for (int i = 0; i < spinArray.Count(); i++)
            {
                byteList[idx + i] = spinArray[i];
            }
        }

        /// <summary>
        /// Sets index into a long at index
        /// </summary>
        /// <param name="idx">index</param>
        /// <param name="data">long to set</param>
        public void SetInt64(int idx, long data)
        {
            long ldata = data;
            if ((this.IsLittleEndian) != isMachineLittleEndian)
            {
                ldata = EndianUtil.SwapInt64(data);
            }
            byte[] spinArray = BitConverter.GetBytes(ldata);
            for (int i = 0; i < spinArray.Count(); i++)
            {
                byteList[idx + i] = spinArray[i];
            }
        }
        /// <summary>
        /// 用一组byte数组覆盖原始数据中指定位置开始的内容，newarray's endian is not changable
        /// </summary>
        /// <param name="source">byte数组</param>
        /// <param name="sourceoffset">在source数组中的偏移</param>
        /// <param name="length">长度</param>
        /// <param name="offset">偏移</param>
        public void SetBytes(byte[] source, int sourceoffset, int length, int offset)
        {
            // Copies raw bytes with no swap. Any range that does not fit in source or in the
            // builder makes the call do nothing, and the builder never grows.
            if (source == null)
                return;
            if (source.Length < (sourceoffset + length))
                return;
            if (this.Length < (offset + length))
                return;
            for (int i = 0; i < length; i++)
            {
                byteList[offset + i] = source[sourceoffset + i];
            }
        }

    }


}
