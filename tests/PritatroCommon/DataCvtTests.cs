/*
 * Checks DataCvt's conversions between numbers, hex text, byte arrays, BCD digits and character
 * strings, in both byte orders and for arrays that are narrower or wider than the target type.
 */
using System;
using Pritatro.Common.CommonLib;
using Xunit;

namespace Tests.PritatroCommon
{
    public class DataCvtTests
    {
        private readonly DataCvt cvt = new DataCvt();

        [Fact]
        public void HexStringsAreReadAndWrittenPaddedToTheirWidth()
        {
            Assert.Equal("00FF", cvt.ConvertDecToHexString(255, 4));
            Assert.Equal("001000", cvt.ConvertDecToHexString(4096, 6));
            // The width is only a minimum: 0xABCDE with width 2 still gives all five digits, in
            // upper case.
            Assert.Equal("ABCDE", cvt.ConvertDecToHexString(0xABCDE, 2));
            // Lower-case and mixed-case hex digits are both accepted.
            Assert.Equal(0x1A3Fu, cvt.HexStringToDec("1a3F"));
            cvt.ConvertHexStringToByteArray("00A1fF", out byte[] bytes);
            Assert.Equal(new byte[] { 0x00, 0xA1, 0xFF }, bytes);
            Assert.Equal("00A1FF", cvt.ConvertByteArrayToHexString(bytes));
            // The byte-array overload adds a "0X" prefix. The int-array overload writes each
            // element followed by a comma inside braces.
            Assert.Equal("0X00A1FF", cvt.GetString(bytes));
            Assert.Equal("{1,2,}", cvt.GetString(new[] { 1, 2 }));
        }

        [Fact]
        public void NumbersGoToBytesAndBackInEitherByteOrder()
        {
            // 4097 is 0x1001. With true it is written big-endian and right-aligned in 4 bytes;
            // with false the low byte comes first.
            Assert.Equal(new byte[] { 0x00, 0x00, 0x10, 0x01 }, cvt.CvtInt2ByteArray(4097, 4, true));
            Assert.Equal(new byte[] { 0x01, 0x10 }, cvt.CvtInt2ByteArray(4097, 2, false));
            Assert.Equal(4097, cvt.CvtByteArray2Integer(new byte[] { 0x10, 0x01 }, true));
            Assert.Equal(4097, cvt.CvtByteArray2Integer(new byte[] { 0x01, 0x10 }, false));
            Assert.Equal(new byte[] { 0x01, 0x02, 0x03, 0x04, 0x05 }, cvt.CvtULong2ByteArray(0x0102030405UL, 5, true));
            Assert.Equal(0x0102030405UL, cvt.CvtByteArray2UInt64(new byte[] { 0x05, 0x04, 0x03, 0x02, 0x01 }, false));

            byte[] legacy = new byte[4];
            cvt.ConvertNum2ByteArray(0x0A0B0C, legacy);
            // The caller's array is filled big-endian, with the value right-aligned and leading
            // zeros before it.
            Assert.Equal(new byte[] { 0x00, 0x0A, 0x0B, 0x0C }, legacy);
            Assert.Equal(0x0A0B0C, cvt.ConvertByteArray2Num(legacy, typeof(int)));
            Assert.Equal((ushort)0x0B0C, cvt.ConvertByteArray2Num(new byte[] { 0x0B, 0x0C }, typeof(ushort)));
        }

        [Fact]
        public void ArraysNarrowerOrWiderThanTheTypeAreReadBack()
        {
            // When the array is wider than the type, the trailing bytes are kept: {0x12, 0x34}
            // read as a byte gives 0x34.
            Assert.Equal((byte)0x34, cvt.ConvertByteArray2Num(new byte[] { 0x12, 0x34 }, typeof(byte)));
            // When the array is narrower than the type, it is zero-extended, so a single 0x05
            // reads as short 5.
            Assert.Equal((short)5, cvt.ConvertByteArray2Num(new byte[] { 0x05 }, typeof(short)));
            Assert.Equal(0x010203, cvt.ConvertByteArray2Num(new byte[] { 0x01, 0x02, 0x03 }, typeof(int)));
            byte[] legacy = new byte[8], wide = new byte[16];
            cvt.ConvertNum2ByteArray(0x0A0B0C, legacy);
            cvt.ConvertNum2ByteArray(0x0A0B0C, wide);
            Assert.Equal(0x0A0B0C, cvt.ConvertByteArray2Num(legacy, typeof(int)));
            // A 16-byte array read as a long still gives the value held in its last bytes.
            Assert.Equal(0x0A0B0CL, cvt.ConvertByteArray2Num(wide, typeof(long)));
        }

        [Fact]
        public void TextBcdAndFrequenciesConvert()
        {
            // The text is padded with zero bytes up to the requested length of 4.
            Assert.Equal(new byte[] { 0x41, 0x42, 0, 0 }, cvt.CvtString2ByteArray("AB", 4));
            // Reading stops at the first zero byte, so the 0x43 after it is dropped.
            Assert.Equal("AB", cvt.CvtByteArray2String(new byte[] { 0x41, 0x42, 0, 0x43 }));
            // An odd digit count gets a trailing zero nibble: "12345" in 3 bytes becomes 12 34 50,
            // which reads back as "123450".
            Assert.Equal(new byte[] { 0x12, 0x34, 0x50 }, cvt.CvtBCD2ByteArray("12345", 3));
            Assert.Equal("123450", cvt.CvtByteArray2BCD(new byte[] { 0x12, 0x34, 0x50 }));
            // 30000 gives 150.0 with true, which is 30000/200, and 0.15 with false, which is
            // 30000/200000; null throws an ArgumentException.
            Assert.Equal(150.0, cvt.FrequencyConvertFromCP2GUI(30000, true));
            Assert.Equal(0.15, cvt.FrequencyConvertFromCP2GUI(30000, false), 10);
            Assert.Throws<ArgumentException>(() => cvt.FrequencyConvertFromCP2GUI(null, true));
        }
    }
}
