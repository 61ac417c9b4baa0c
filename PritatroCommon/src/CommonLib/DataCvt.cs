/*
 * Converts values between numbers, hex text, fixed-length byte arrays and display strings, using
 * only constants and no instance state, so calls do not affect one another. Hex parsing goes
 * through HexCharToInt or CvtHexstringToAByte, and hex formatting goes through IntToHexChar, which
 * several public methods share. GetString hands arrays to GetArrayString, which recurses into
 * nested arrays. The Cvt* byte-array methods take an explicit big-endian flag, while
 * ConvertNum2ByteArray and ConvertByteArray2Num follow the machine's byte order through
 * BitConverter. Many methods rethrow failures as ArithmeticException carrying the input, and the
 * #define keeps the Debug.Assert call in this file compiled.
 */
#define DEBUG

using System;
using Pritatro.Common.LegacyCustomException;
using System.Diagnostics;
using System.Text;
using System.Globalization;

namespace Pritatro.Common.CommonLib
{
    /// <summary>
    /// Data Conversion implementation
    /// </summary>
    public class DataCvt
    {
        #region private constants

        const string STR_0 = "0";
        const string STR_1 = "1";
        const string STR_F = "F";
        /// <summary>
        /// The letter constants are the case labels in CvtHexstringToAByte, where a switch needs
        /// compile-time constants.
        /// </summary>
        const char CHAR_A_UPPER = 'A';
        const char CHAR_B_UPPER = 'B';
        const char CHAR_C_UPPER = 'C';
        const char CHAR_D_UPPER = 'D';
        const char CHAR_E_UPPER = 'E';
        const char CHAR_F_UPPER = 'F';
        const char CHAR_A_LOWER = 'a';
        const char CHAR_B_LOWER = 'b';
        const char CHAR_C_LOWER = 'c';
        const char CHAR_D_LOWER = 'd';
        const char CHAR_E_LOWER = 'e';
        const char CHAR_F_LOWER = 'f';

        const char CHAR_X_UPPER = 'X';
        const char CHAR_X_LOWER = 'x';
        const char CHAR_0 = '0';
        /// <summary>
        /// DECIMAL is the value of hex digit A in both hex parsers.
        /// </summary>
        const int DECIMAL = 10;
        const int OCTAL = 8;
        /// <summary>
        /// UINT_256 is the weight step between adjacent bytes in the Cvt* byte-array methods.
        /// </summary>
        const int UINT_256 = 256;
        #endregion

        /// <summary>
        /// Convert GUI input value to string.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public string GetString(Object val)
        {
            // A null input yields an empty string rather than an exception.
            string retVal = string.Empty;
            if (val != null)
            {
                // Arrays of any element type go to GetArrayString, where a byte array becomes a
                // single hex literal.
                System.Array l_val = val as System.Array;
                if (l_val != null)
                {
                    retVal = this.GetArrayString(l_val);
                }
                else
                {
                    // Invariant culture makes 1.5 render as "1.5" whatever the user's locale is.
                    retVal = System.Convert.ToString(val, CultureInfo.InvariantCulture);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Convert hex string to DEC
        /// </summary>
        /// <param name="sHex"></param>
        /// <returns></returns>
        public uint HexStringToDec(string sHex)
        {
            // An empty string returns 0. Each character is parsed by HexCharToInt and weighted by
            // 16 to the power of its distance from the right end, so "1A" gives 1*16 + 10 = 26.
            uint iDecValue = 0;
            int iLength = sHex.Length;
            for (int i = 0; i < iLength; i++)
            {
                uint temp = Convert.ToUInt32(HexCharToInt(Convert.ToChar(sHex.Substring(i, 1), CultureInfo.InvariantCulture)));
                // Convert.ToUInt32 throws OverflowException once the weight reaches 16^8, so any
                // string longer than 8 characters fails.
                double dblPow = Math.Pow(16, iLength - 1 - i);
                iDecValue = iDecValue + temp * Convert.ToUInt32(dblPow);
            }
            return iDecValue;
        }

        /// <summary>
        /// Convert ulong value to hex string, padded with '0' to the given length
        /// </summary>
        /// <param name="ulVal"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public string ConvertDecToHexString(ulong ulVal, int length)
        {
            StringBuilder tmpLegacyHexStr = new StringBuilder();
            ulong tmpVal = ulVal;
            // i is never changed, so divider is 16 on every pass: each pass emits the lowest hex
            // digit and shifts the value right by one digit.
            int i = 1;
            while (true)
            {
                int divider = (int)Math.Pow(16, i);
                int mod = (int)(tmpVal % (ulong)divider);
                char tmpChar = this.IntToHexChar(mod);

                tmpLegacyHexStr.Insert(0, tmpChar);
                tmpVal /= (ulong)divider;
                // The test comes after a digit has been emitted, so 0 produces "0" rather than an
                // empty string.
                if (tmpVal == 0)
                {
                    break;
                }
            }

            // Padding is only added on the left and nothing is cut off. With length 4, 255 gives
            // "FF" and then "00FF", while 4096 with length 2 stays "1000".
            while (tmpLegacyHexStr.ToString().Length < length)
            {
                tmpLegacyHexStr.Insert(0, '0');
            }

            return tmpLegacyHexStr.ToString();
        }

        /// <summary>
        /// convert HEX string to byte array.
        /// </summary>
        /// <param name="shex"></param>
        /// <param name="bDB"></param>
        public void ConvertHexStringToByteArray(string shex, out byte[] bDB)
        {
            // Two characters make one byte and an odd final character is ignored, so "A1B" gives
            // {0xA1}.
            bDB = new byte[shex.Length / 2];
            for (int i = 0; i < shex.Length / 2; i++)
            {
                string tmpStr = shex.Substring(i * 2, 2);
                this.CvtHexstringToAByte(tmpStr, out byte tmp);
                bDB[i] = tmp;
            }
        }

        /// <summary>
        /// convert byte array to hex string.
        /// </summary>
        /// <param name="bBCD"></param>
        /// <returns></returns>
        public string ConvertByteArrayToHexString(byte[] bBCD)
        {
            // A null array gives an empty string.
            if (bBCD == null)
            {
                return string.Empty;
            }
            StringBuilder legacy = new StringBuilder();
            try
            {
                for (int i = 0; i < bBCD.Length; i++)
                {
                    // Each byte is split into its high and low nibble, and IntToHexChar emits
                    // uppercase, so {0x0F,0xA0} becomes "0FA0".
                    int high = bBCD[i] / 16;
                    char h = this.IntToHexChar(high);
                    int low = bBCD[i] - (high * 16);
                    char l = this.IntToHexChar(low);

                    _ = legacy.Append(h.ToString());
                    _ = legacy.Append(l.ToString());
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(BitConverter.ToString(bBCD), exc);
            }
            return legacy.ToString();
        }

        /// <summary>
        /// convert int type value to byte[]. 
        /// </summary>
        public void ConvertNum2ByteArray(Object value, byte[] legacyArray)
        {
            // The value is widened to long, which also accepts numeric strings under invariant
            // culture. GetBytes returns 8 bytes in machine order, and reversing them on
            // little-endian machines puts the most significant byte first.
            byte[] tmpLegacy = BitConverter.GetBytes(System.Convert.ToInt64(value, CultureInfo.InvariantCulture));

            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(tmpLegacy);
            }
            // CopyArray fits the 8 bytes into the caller's array. For example, 0x1234 into a
            // 2-byte array gives {0x12,0x34}; a shorter array keeps only the low-order bytes.
            this.CopyArray(legacyArray, tmpLegacy);
        }

        /// <summary>
        /// convert byte[] to int type value. 
        /// </summary>
        public Object ConvertByteArray2Num(byte[] byteArray, Type legacyType)
        {
            //read only
            byteArray = (byte[])byteArray.Clone();
            // On little-endian machines the big-endian input is put into machine order:
            // {0x12,0x34} is reversed to {0x34,0x12} and then zero-padded, so every read below
            // starts at index 0 and sees 0x1234.
            if (BitConverter.IsLittleEndian)
            {
                // an array longer than 8 bytes holds the value in its first 8, where ConvertNum2ByteArray puts it
                Array.Resize(ref byteArray, Math.Min(byteArray.Length, 8));
                Array.Reverse(byteArray);
                // Padding to 8 bytes means the BitConverter reads below always have enough bytes
                // on little-endian machines, and the padding zeros become the high-order bytes.
                Array.Resize(ref byteArray, 8);
            }

            if (legacyType == typeof(byte))
            {
                // After the reversal, index 0 is the least significant byte on little-endian
                // machines; on big-endian machines it is the last byte. The empty check only
                // matters on big-endian machines, because little-endian arrays were padded to 8.
                return byteArray.Length == 0 ? (byte)0 : byteArray[BitConverter.IsLittleEndian ? 0 : byteArray.Length - 1];
            }
            else if (legacyType == typeof(sbyte))
            {
                return byteArray.Length == 0 ? (sbyte)0 : (sbyte)byteArray[BitConverter.IsLittleEndian ? 0 : byteArray.Length - 1];
            }
            else if (legacyType == typeof(short))
            {
                // On big-endian machines the last two bytes, the low-order end, are read; arrays
                // of two bytes or fewer start at index 0.
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 2 ? 0 : byteArray.Length - 2;
                return BitConverter.ToInt16(byteArray, index);
            }
            else if (legacyType == typeof(ushort))
            {
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 2 ? 0 : byteArray.Length - 2;
                return BitConverter.ToUInt16(byteArray, index);
            }
            else if (legacyType == typeof(int))
            {
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 4 ? 0 : byteArray.Length - 4;
                return BitConverter.ToInt32(byteArray, index);
            }
            else if (legacyType == typeof(uint))
            {
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 4 ? 0 : byteArray.Length - 4;
                return BitConverter.ToUInt32(byteArray, index);
            }
            else if (legacyType == typeof(long))
            {
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 8 ? 0 : byteArray.Length - 8;
                return BitConverter.ToInt64(byteArray, index);
            }
            else if (legacyType == typeof(ulong))
            {
                int index = BitConverter.IsLittleEndian || byteArray.Length <= 8 ? 0 : byteArray.Length - 8;
                return BitConverter.ToUInt64(byteArray, index);
            }
            else
            {
                // Any type other than the eight integer types triggers the assertion and returns
                // null.
                Debug.Assert(false);
                return null;
            }
        }

        /// <summary>
        /// copy array
        /// </summary>
        private void CopyArray(byte[] destArray, byte[] sourceArray)
        {
            // An empty source leaves the destination unchanged.
            if (sourceArray.Length == 0)
            {
                return;
            }
            // A longer destination receives the whole source at its start, and its trailing bytes
            // keep their old values: a 10-byte destination gets the 8 bytes in positions 0 to 7.
            if (destArray.Length > sourceArray.Length)
            {
                Array.Copy(sourceArray, 0, destArray, 0, sourceArray.Length);
            }
            else
            {
                // An equal or shorter destination receives the last destArray.Length bytes of the
                // source, which is its low-order end.
                Array.Copy(sourceArray, sourceArray.Length - destArray.Length, destArray, 0, destArray.Length);
            }
        }

        /// <summary>
        /// Convert Array value to string format.{0,0,1}
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        private string GetArrayString(System.Array array)
        {
            byte[] l = array as byte[];
            if (l != null)
            {
                // Byte arrays short-circuit to one hex literal, so {0x01,0xFF} gives "0X01FF".
                return "0X" + this.ConvertByteArrayToHexString(l);
            }

            string val = "{";
            // A comma follows every element, including the last, so int[]{0,0,1} gives "{0,0,1,}"
            // and an empty array gives "{}". A multi-dimensional array is enumerated in row-major
            // order and prints flat.
            foreach (object element in array)
            {
                System.Array l_val = element as System.Array;
                if (l_val != null)
                {
                    val += GetArrayString(l_val);
                }
                else
                {
                    // Non-array elements use ToString with the current culture, unlike the
                    // invariant conversion in GetString.
                    val += element.ToString();
                }
                val += ",";
            }
            val += "}";
            return val;
        }

        /// <summary>
        /// Convert HEX Char value to INT.
        /// </summary>
        /// <param name="cHex"></param>
        /// <returns></returns>
        int HexCharToInt(char cHex)
        {
            int iInt;
            // Upper-casing lets 'a' to 'f' share the 'A' to 'F' branch.
            char sInt = Convert.ToChar(cHex.ToString().ToUpperInvariant(), 
                CultureInfo.InvariantCulture);
            if (char.IsDigit(sInt))
            {
                // Convert a numeric char to an integer.
                iInt = Convert.ToInt16(sInt.ToString(), CultureInfo.InvariantCulture);
            }
            else if (sInt >= CHAR_A_UPPER && sInt <= CHAR_F_UPPER)
            {
                //convert from A to F 
                int i = Convert.ToInt16(sInt);
                // 65 is the code of 'A', so 'C' (67) gives 67 - 65 + 10 = 12.
                iInt = i - 65 + DECIMAL;
            }
            else
            {
                // Any other character maps to 0 without an exception, so HexStringToDec reads "G1"
                // as 1.
                iInt = 0;
            }
            return iInt;
        }

        /// <summary>
        /// convert value to double with front calculate
        /// </summary>
        /// <param name="cpValue"></param>
        /// <param name="kiloHertz"></param>
        public double FrequencyConvertFromCP2GUI(object cpValue, bool kiloHertz)
        {
            double retVal = 0;
            if (cpValue != null)
            {
                double tempValue = Convert.ToDouble(cpValue, CultureInfo.InvariantCulture);
                if (kiloHertz)
                {
                    // The divisor is 200 when kiloHertz is true and 200000 otherwise, a factor of
                    // 1000 apart: an input of 2,000,000 gives 10000 or 10.
                    tempValue = tempValue / 200.0;
                }
                else
                {
                    tempValue = tempValue / 200000.0;
                }

                retVal = tempValue;
            }
            else
            {
                throw new System.ArgumentException();
            }

            return retVal;
        }

        /// <summary>
        /// convert INT to HEX char
        /// 
        /// Example:
        ///     IntToHexChar(10) ==> 'A'
        /// </summary>
        /// <param name="iInt"></param>
        /// <returns></returns>
        char IntToHexChar(int iInt)
        {
            char cHex = '\0';
            try
            {
                // Values outside 0 to 15 are clamped to 0, so they come back as '0'.
                if ((iInt > 15) || (iInt < 0))
                {
                    iInt = 0;
                }
                if (iInt >= 0 && iInt <= 9)
                {
                    cHex = iInt.ToString(CultureInfo.InvariantCulture)[0];
                }
                else
                {
                    // Starting from 65 ('A'), 12 maps to 'C', so the output is always uppercase.
                    int tempInt = 65;
                    tempInt = tempInt + iInt - 10;
                    cHex = Convert.ToChar(tempInt);
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(iInt.ToString(CultureInfo.InvariantCulture), exc);
            }
            return cHex;
        }

        /// <summary>
        /// Convert hex value to int.
        /// </summary>
        /// <param name="sHex"></param>
        /// <param name="byteValue"></param>
        void CvtHexstringToAByte(string sHex, out byte byteValue)
        {
            int iOutput = 0;
            try
            {
                // Obtain string length
                int iLength = 0;

                // Get string length
                iLength = sHex.Length;

                // Converte input HEX String to OUTPUT INTEGER Value
                int tempVar = 0;
                // The string is scanned from the right, with each character weighted by 16 to the
                // power of its distance from the end. Stopping at x or X lets "0x1F" parse as 15 +
                // 1*16 = 31, with the prefix ignored.
                for (int index = (iLength - 1); index >= 0; index--)
                {
                    char cInputHex = sHex[index];
                    if (cInputHex.Equals(CHAR_X_UPPER) || cInputHex.Equals(CHAR_X_LOWER))
                    {
                        break;
                    }

                    switch (cInputHex)
                    {
                        case CHAR_A_UPPER:
                        case CHAR_A_LOWER:
                            tempVar = DECIMAL;
                            break;
                        case CHAR_B_UPPER:
                        case CHAR_B_LOWER:
                            tempVar = 11;
                            break;
                        case CHAR_C_UPPER:
                        case CHAR_C_LOWER:
                            tempVar = 12;
                            break;
                        case CHAR_D_UPPER:
                        case CHAR_D_LOWER:
                            tempVar = 13;
                            break;
                        case CHAR_E_UPPER:
                        case CHAR_E_LOWER:
                            tempVar = 14;
                            break;
                        case CHAR_F_UPPER:
                        case CHAR_F_LOWER:
                            tempVar = 15;
                            break;
                        default:
                            // Any other character, digit or not, contributes its code minus '0';
                            // this branch does not check that the character is a hex digit.
                            tempVar = cInputHex - CHAR_0;
                            break;
                    }

                    iOutput += (int)Math.Pow(16, (iLength - index - 1)) * tempVar;
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(sHex, exc);
            }

            // Only the low 8 bits survive, so "1FF" (511) becomes 0xFF.
            byteValue = (byte)iOutput;
        }

        /// <summary>
        /// convert Binary to int value
        /// </summary>
        /// <param name="uiCPValue"></param>
        /// <param name="bBigEndian"></param>
        /// <returns></returns>
        public int CvtByteArray2Integer(byte[] uiCPValue, bool bBigEndian)
        {
            int iGuiValue = 0;
            int iArrayLength;

            try
            {
                // Get data from buffer :uiCPValue
                iArrayLength = uiCPValue.Length;
                // In big-endian order the first byte is the most significant, so {0x01,0x00} gives
                // 256; the same array read little-endian gives 1.
                if (bBigEndian)
                {
                    for (int index = 0; index < iArrayLength; index++)
                    {
                        int byteTmp = uiCPValue[index];
                        iGuiValue += (int)Math.Pow(UINT_256, iArrayLength - (index + 1)) * byteTmp;
                    }
                }
                else
                {
                    for (int index = iArrayLength - 1; index >= 0; index--)
                    {
                        int byteTmp = uiCPValue[index];
                        iGuiValue += (int)Math.Pow(UINT_256, index) * byteTmp;
                    }
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(BitConverter.ToString(uiCPValue), exc);
            }
            return iGuiValue;
        }

        /// <summary>
        /// Convert int/unsigned int value to byte[].
        /// Example:CvtInt2ByteArray(4096, LENGTH, true)
        /// LENGTH can be 2,or 4
        /// </summary>
        /// <param name="iCPValue"></param>
        /// <param name="iLength"></param>
        /// <param name="bBigEndian"></param>
        public byte[] CvtInt2ByteArray(int iCPValue, int iLength, bool bBigEndian)
        {
            byte[] uiCPValue = new byte[iLength];
            try
            {
                checked
                {
                    // index runs from iLength-1 down to 0, and each result goes to position
                    // iLength-1-index, so the array fills from [0] upward.
                    for (int index = iLength - 1; index >= 0; index--)
                    {
                        int iTmpValue;
                        if (bBigEndian)
                        {
                            // The quotient by 256^index is the byte at that weight. For 4096 with
                            // length 2: 4096/256 = 16 goes to [0] as 0x10, leaving remainder 0 for
                            // [1], giving {0x10,0x00}.
                            iTmpValue = iCPValue / (int)Math.Pow(UINT_256, index);
                            iCPValue -= iTmpValue * (int)Math.Pow(UINT_256, index);
                        }
                        else
                        {
                            // Little-endian takes the lowest byte on each pass, so 4096 gives
                            // {0x00,0x10}.
                            iTmpValue = iCPValue - iCPValue / UINT_256 * UINT_256;
                            iCPValue /= UINT_256;
                        }
                        // The checked cast throws when a part exceeds a byte, such as 70000 in 2
                        // bytes (quotient 273) or any negative value; the catch rethrows that as
                        // ArithmeticException.
                        uiCPValue[iLength - 1 - index] = (byte)iTmpValue;
                    }
                }
            }
            catch (Exception exc)
            {
                // The message shows the value as already reduced by the loop, not the caller's
                // original.
                string errorStr = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", iCPValue, iLength, bBigEndian);
                throw new ArithmeticException(errorStr, exc);
            }
            return uiCPValue;
        }

        /// <summary>
        /// Convert ulong value to byte[].
        /// Example:CvtULong2ByteArray(4096, LENGTH, true)
        /// LENGTH can be 2,or 4
        /// </summary>
        /// <param name="lCPValue"></param>
        /// <param name="iLength"></param>
        /// <param name="bBigEndian"></param>
        public byte[] CvtULong2ByteArray(ulong lCPValue, int iLength, bool bBigEndian)
        {
            byte[] uiCPValue = new byte[iLength];
            try
            {
                checked
                {
                    for (int index = iLength - 1; index >= 0; index--)
                    {
                        ulong ltmpValue;
                        if (bBigEndian)
                        {
                            // This works like CvtInt2ByteArray on ulong: 4096 with length 4,
                            // big-endian, gives {0,0,0x10,0}.
                            ltmpValue = lCPValue / (ulong)Math.Pow(UINT_256, index);
                            lCPValue -= ltmpValue * (ulong)Math.Pow(UINT_256, index);
                        }
                        else
                        {
                            ltmpValue = lCPValue - lCPValue / 256 * 256;
                            lCPValue /= 256;
                        }
                        uiCPValue[iLength - 1 - index] = (byte)ltmpValue;
                    }
                }
            }
            catch (Exception exc)
            {
                string errorStr = string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", lCPValue, iLength, bBigEndian);
                throw new ArithmeticException(errorStr, exc);
            }
            return uiCPValue;
        }

        /// <summary>
        /// convert byte[] to ulong value
        /// </summary>
        /// <param name="uiCPValue"></param>
        /// <param name="bBigEndian"></param>
        /// <returns></returns>
        public ulong CvtByteArray2UInt64(byte[] uiCPValue, bool bBigEndian)
        {
            ulong returnValue = 0;
            try
            {
                int arrayLength = uiCPValue.Length;

                if (bBigEndian)
                {
                    for (int index = 0; index < arrayLength; index++)
                    {
                        ulong byteValue = uiCPValue[index];
                        // In big-endian order the first byte has weight 256^(n-1), so
                        // {0x00,0x00,0x10,0x00} gives 4096.
                        returnValue += (ulong)Math.Pow(UINT_256, (arrayLength - (index + 1))) * byteValue;
                    }
                }
                else
                {
                    for (int index = arrayLength - 1; index >= 0; index--)
                    {
                        ulong byteValue = uiCPValue[index];
                        // In little-endian order byte i has weight 256^i.
                        returnValue += (ulong)Math.Pow(UINT_256, index) * byteValue;
                    }
                }
            }
            catch (Exception exc)
            {
                string errorStr = string.Format(CultureInfo.InvariantCulture, "{0} {1}", BitConverter.ToString(uiCPValue), bBigEndian);
                throw new ArithmeticException(errorStr, exc);
            }

            return returnValue;
        }

        ///<summary>
        /// Converts the byte array to string
        ///</summary>
        public string CvtByteArray2String(byte[] arCPValue)
        {
            var sGUIValue = new StringBuilder();
            sGUIValue.Remove(0, sGUIValue.Length);
            for (int i = 0; i < arCPValue.Length; i++)
            {
                // Reading stops at the first zero byte, so {0x41,0x42,0x00,0x43} gives "AB"; each
                // byte becomes the char with the same code.
                if (arCPValue[i] == 0)
                {
                    break;
                }
                char caString = (char)arCPValue[i];
                sGUIValue.Append(caString);
            }

            return sGUIValue.ToString();
        }

        /// <summary>
        /// convert string to byte[]
        /// </summary>
        /// <param name="sGUIValue"></param>
        /// <param name="iLength"></param>
        public byte[] CvtString2ByteArray(string sGUIValue, int iLength)
        {
            char caString;
            byte[] arCPValue = new byte[iLength];
            // Exactly iLength bytes are produced, with zero padding or dropped characters, so "AB"
            // with length 4 gives {0x41,0x42,0,0}, which CvtByteArray2String turns back into "AB".
            for (int i = 0; i < iLength; i++)
            {
                if (i < sGUIValue.Length)
                {
                    caString = ((char)sGUIValue[i]);
                }
                else
                {
                    caString = '\0';
                }
                arCPValue[i] = (byte)caString;
            }

            return arCPValue;
        }

        /// <summary>
        /// convert string to byte[]
        /// </summary>
        /// <param name="sBCDText"></param>
        /// <param name="iLength"></param>
        /// <returns></returns>
        public byte[] CvtBCD2ByteArray(string sBCDText, int iLength)
        {
            //if abcde -> abcde0
            byte[] bBCD = new byte[iLength];
            try
            {
                int iTextLength = sBCDText.Length;
                // The text is right-padded with '0' to 2*iLength characters. Resetting iTextLength
                // means any characters beyond that are never read.
                for (int j = iTextLength; j < 2 * iLength; j++)
                {
                    sBCDText += "0";
                }
                iTextLength = 2 * iLength;
                byte Output = 0;
                for (int i = iLength - 1; i >= 0; i--)
                {
                    // The start index works out to 2*(iLength-1-i), so pairs are taken left to
                    // right: "12345" with length 3 becomes "123450" and then {0x12,0x34,0x50}.
                    // Because CvtHexstringToAByte does the parsing, digits A to F are accepted
                    // too.
                    this.CvtHexstringToAByte(sBCDText.Substring(iTextLength - (i * 2) - 2, 2), out Output);
                    bBCD[iLength - 1 - i] = Output;
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(string.Format(CultureInfo.InvariantCulture, "{0} {1}", sBCDText, iLength), exc);
            }
            return bBCD;
        }

        /// <summary>
        /// convert byte[] to string
        /// </summary>
        /// <param name="bBCD"></param>
        /// <returns></returns>
        public string CvtByteArray2BCD(byte[] bBCD)
        {
            var sBCDText = new StringBuilder();
            sBCDText.Remove(0, sBCDText.Length);

            try
            {
                for (int i = 0; i < bBCD.Length; i++)
                {
                    // Formatting is the same nibble split as ConvertByteArrayToHexString, so
                    // {0x12,0x34,0x50} gives back "123450", keeping the padding zero.
                    int high = bBCD[i] / 16;
                    char h = this.IntToHexChar(high);
                    int low = bBCD[i] - (high * 16);
                    char l = this.IntToHexChar(low);

                    sBCDText.Append(h.ToString());
                    sBCDText.Append(l.ToString());
                }
            }
            catch (Exception exc)
            {
                throw new ArithmeticException(BitConverter.ToString(bBCD), exc);
            }

            return sBCDText.ToString();
        }

        /// <summary>
        /// gets symetric key in byte value
        /// </summary>
        public void ConvertStringToAsciiBytes(string masterKey, out byte[] masterKeyInBytes)
        {
            // Encoding.ASCII replaces any character outside 0 to 127 with '?'.
            masterKeyInBytes = Encoding.ASCII.GetBytes(masterKey);
        }
    }
}
