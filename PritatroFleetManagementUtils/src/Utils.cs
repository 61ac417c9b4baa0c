using System;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Xml;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Net;

namespace Pritatro.FleetManagement.Utils
{
    public enum BATTERY_MEMORY_DEVICE
    { 
        DS2433 = 0,
        DS2438 = 1
    }

    public class Utils
    {
        #region Authentication

        public const int SSP_ADP_SBOX_SIZE = 256;	//!< Size of the encryption rc4SBox
        public const int M_OTABM_KEY_LENGTH = 5;
        public const int EncrytedResult_LENGTH = 3;

        public struct rc4_sbox_t
        {
            public UInt16 i;
            public UInt16 j;
            public Byte[] sbox;                      //!< Pointer to the local state for encryption functions
        }

        /// <summary>
        /// Prepare the authentication data for OTA.
        /// </summary>
        /// <param name="pIV"> the 4 bytes IV, which looks like seed of authentication.</param>
        /// <returns>Authentication data, 3 bytes.</returns>
        public static byte[] Authentication(byte[] pIV)
        {
            Byte[] pAuthenticationData =new  byte[EncrytedResult_LENGTH];

            //obtain the RC4encryption key
            byte[] RC4Key=new byte[M_OTABM_KEY_LENGTH];
            // The array allocated above is replaced by the returned one.
            RC4Key = get_otabm_key();

            rc4_sbox_t sbox = new rc4_sbox_t(); 
            sbox=init_rc4_algorithm(RC4Key, (ushort)RC4Key.Length, pIV, (ushort)pIV.Length);

            // The IV is both part of the RC4 seed and the plaintext, and only its first 3 bytes
            // are encrypted. A shorter IV leaves the remaining output bytes zero.
            EncryptionADPRC4EncryptDecrypt(sbox, ref pAuthenticationData, EncrytedResult_LENGTH, pIV);

            return pAuthenticationData;
        }

        public static byte[] get_otabm_key()
        {
            //the original value of OTABM Key.
            byte[] default_key = new byte[]{0x00,0x00,0x00,0x00,0x00};

            byte[] rc4_key = new byte[]{0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
            byte[] rc4_iv = new byte[]{0x00,0x00,0x00,0x00};

            byte[] result= new byte[M_OTABM_KEY_LENGTH];

            rc4_sbox_t sbox = new rc4_sbox_t();
            sbox=init_rc4_algorithm(rc4_key, (ushort)rc4_key.Length, rc4_iv, (ushort)rc4_iv.Length);

            // The key used by Authentication is derived rather than stored. It is default_key
            // encrypted by RC4 seeded with rc4_key followed by rc4_iv, after the 256-byte drop.
            EncryptionADPRC4EncryptDecrypt(sbox, ref result, M_OTABM_KEY_LENGTH, default_key);
            sbox=new rc4_sbox_t();

            return result;

        }

        /**
       * @brief  This function performs RC-4 Encryption/Decryption of the data.
       * @param[in]  p_rc4_sbox  - Pointer to the sbox
       * @param[out]  p_output   - Pointer to the output buffer
       * @param[in]  length  - Length of the input data
       * @param[in]  p_input     - Pointer to the input data.
       * @return The state in rc4_sbox_t.
       * @note Output data buffer should be allocated with the same size as the input data buffer.
       **/
        public static rc4_sbox_t EncryptionADPRC4EncryptDecrypt(rc4_sbox_t p_rc4Sbox, ref Byte[] p_output,UInt16 length, Byte[] p_input)
                                                
        {
            // Any exception, such as p_input or p_output being shorter than length, ends the loop
            // silently. The state is returned as of the last completed byte.
            try
            {
                UInt16 i = p_rc4Sbox.i;
                UInt16 j = p_rc4Sbox.j;
                byte[] p_sbox = p_rc4Sbox.sbox;

                for (UInt16 count = 0; count < length; count++)
                {
                    i = (ushort)((i + 1) & 0xFF);
                    j = (ushort)((j + Convert.ToInt32(p_sbox[i])) & 0xFF);

                    Byte temp = p_sbox[i];
                    p_sbox[i] = p_sbox[j];
                    p_sbox[j] = temp;

                    // With a null output the keystream still advances and the state still changes,
                    // but nothing is written.
                    if (p_output != null)
                        p_output[count] = (byte)(p_input[count] ^ p_sbox[(p_sbox[i]+temp) & 0xFF]);
                    // The struct is returned by value, so the caller sees i and j only through the
                    // return value. The sbox array is shared by reference, so its permutation
                    // changes in the caller's copy as well.
                    p_rc4Sbox.i = i;
                    p_rc4Sbox.j = j;
                }

                
            }
            catch
            {
            }
            return (p_rc4Sbox);
        }

        /**
         * @brief  This function sets the RC-4 key bytes in the given sbox.
         * @param[in]  p_rc4_key - pointer to rc4 key
         *  @param[in]  rc4_key_length - rc4 key length
         * @param[out]  p_rc4_sbox - pointer to SBOX, This sbox will be filled with the
         *              initial values used for rc-4 algorithm.
         * @return The state in rc4_sbox_t.
         **/
        public static rc4_sbox_t EncryptionADPsetRC4Key(byte[] p_rc4Key, UInt16 rc4KeyLength)
        {
            rc4_sbox_t rc = new rc4_sbox_t();
            rc.sbox = new byte[SSP_ADP_SBOX_SIZE];
            byte[] p_sbox = new Byte[SSP_ADP_SBOX_SIZE];

            byte[] keyArray = new Byte[SSP_ADP_SBOX_SIZE];

            try
            {
                p_sbox = rc.sbox;

                UInt16 j = 0;
                for (UInt16 i = 0;i<SSP_ADP_SBOX_SIZE; i++, j++)
                {
                    // The key repeats cyclically over the 256 slots. With a 5-byte key and a
                    // 4-byte IV (length 9), keyArray[9] is pTotalKey[0].
                    if (j == rc4KeyLength)
                        j = 0;

                    p_sbox[i]=(byte)i;
                    keyArray[i] = p_rc4Key[j];
                }

                for (UInt16 i = 0, idx = 0; i < SSP_ADP_SBOX_SIZE; i++)
                {
                    // The index accumulates modulo 256, so it stays within the sbox.
                    idx = (ushort)((idx +System.Convert.ToByte( p_sbox[i]) + System.Convert.ToByte(keyArray[i])) & 0xFF);

                    //Swap
                    byte swap = p_sbox[i];
                    p_sbox[i] = p_sbox[idx];
                    p_sbox[idx] = swap;

                }

            }
            catch { }
            // The stream indices always start at 0, even if key scheduling stopped early in the
            // catch.
            rc.i = 0;
            rc.j = 0;

            return rc;
        }

        /**
         * @brief  This function initializes the RC-4 engine.
         * @param[in]  p_key - Pointer to the Key
         * @param[in]  key_length -- key length
         * @param[in]  p_iv - Pointer to the IV (initial value)
         * @param[in]  iv_length - IV length
         * @return The state in rc4_sbox_t (Substitution table built from KEY and IV).
         * @note This function also does an inital drop of 256 bytes.
         **/
        public static rc4_sbox_t init_rc4_algorithm(byte[] pKey, UInt16 key_length, byte[] pIV, UInt16 iv_length)
        {
            UInt16 i = 0;
            byte[] pTotalKey;
            byte[] tempSbox = new byte[SSP_ADP_SBOX_SIZE];
            rc4_sbox_t rets = new rc4_sbox_t();
            rets.sbox = new byte[SSP_ADP_SBOX_SIZE];

            try
            {
                // The combined seed is the key bytes followed by the IV bytes, in that order.
                i = (ushort)(key_length + iv_length);
                pTotalKey = new byte[i];
                Array.Copy(pKey, pTotalKey, key_length);
                for (int j = 0; j < iv_length; j++)
                {
                    pTotalKey[key_length + j] = pIV[j];
                }

                rets = EncryptionADPsetRC4Key(pTotalKey, i);
                // The 256-byte drop runs tempSbox as both input and output. Each byte is read
                // before it is overwritten, so in-place use works. Only the advanced state is
                // kept; the produced bytes are thrown away.
                rets = EncryptionADPRC4EncryptDecrypt(rets, ref tempSbox, SSP_ADP_SBOX_SIZE, tempSbox);
            }
            catch { }
            pTotalKey = null;
            return rets;
        }
        #endregion
        #region Transform Utilities

        /// <summary>
        /// This array runs parallel to TableNamesTransform. An entry here maps to the table at the
        /// same index, so both lists must keep the same order and length.
        /// </summary>
        private static string[] ColumnNameNeedToBeTransformed = new string[] 
        {
           "CHEM",
            "BatteryStatusTypeId",
            "BatteryGroupId",
            "LED",
            "BatteryChargeStateId",
            "RadioFamilyId",
           "BatteryTypeID",

           "TaskTypeID",
           "TaskResultTypeID"

        };

        private static string[] TableNamesTransform = new string[]
        {
            "BatteryChemistryType",

            "BatteryStatusType",
            "BatteryGroup",
            "BatteryLEDStatusType",
            "BatteryChargeStateType",
            "RadioFamily",
           "BatteryType",

           "TaskType",
           "TaskResultType"

        };

        public static string GetDisplayValueFromId(DataSet ds, string ColumnName, int Id)
        {
            string value = string.Empty;
            if (ds == null)
                return value;

            int index = ColumnNameNeedToBeTransformed.ToList().IndexOf(ColumnName);
            if (index == -1)
                return value;
            else
            {
                string TableName = TableNamesTransform[index];
                return GetDisplayValue(ds, TableName, Id);
            }

        }

        public static string GetDisplayValue(DataSet ds, string TableName, int ID)
        {
            string value = string.Empty;

            if (ds == null)
                return value;

            DataTable dt = null;
            try
            {
                dt = ds.Tables[TableName];

                if (dt == null)
                    return value;
            }
            catch
            {
                return value;
            }

            foreach (DataRow dr in dt.Rows)
            {
                // Column 0 holds the ID and column 1 the display text. The first row whose ID text
                // matches wins, and no match returns an empty string.
                if (dr[0].ToString() == ID.ToString(CultureInfo.InvariantCulture))
                {
                    value = dr[1].ToString();
                    break;
                }
            }

            return value;
        }

      

        public static int GetIdFromDisplayValue(DataSet ds, string TableName, string value)
        {
            int ID = -1;
            if (ds == null)
                return ID;

            DataTable dt = null;
            try
            {
                dt = ds.Tables[TableName];

                if (dt == null)
                    return ID;
            }
            catch
            {
                return ID;
            }

            foreach (DataRow dr in dt.Rows)
            {
                if (dr[1].ToString() == value)
                {
                    string strID = dr[0].ToString();
                    // Returns -1 when no row matches. A non-integer ID in column 0 throws here and
                    // is not caught.
                    ID = int.Parse(strID, CultureInfo.InvariantCulture);
                    break;
                }
            }

            return ID;
        }

        public static bool IsColumnNameNeedToBeTransformed(string columnName)
        {
            return ColumnNameNeedToBeTransformed.Contains(columnName);
        }

        #endregion
        /// <summary>
        /// temprily use, uilized by SN and feature code. THis does not directly convert to little endian or big endian
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] GetBytes(string hexString)
        {
            string s = hexString;
            // An odd-length string gets a leading zero, and bytes keep the written order. "ABC"
            // becomes "0ABC", giving {0x0A, 0xBC}.
            int arraySize = s.Length / 2;
            if (s.Length % 2 != 0)
            {
                arraySize++;
                s = "0" + s;
            }
            byte[] result = new byte[arraySize];
            string temp;
            for (int i = 0; i < arraySize;i++)
            {
                temp = s.Substring(i * 2, 2);
                result[i] = byte.Parse(temp,System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
            }
            return result;
        }

        public static void ConvertIntToBytes(UInt32 value, byte[] bytes, int offset, bool IsLittleEndian)
        {
            if (bytes == null)
                return;
            // A buffer too short for 4 bytes at offset is left untouched without any error.
            // 0x12345678 little-endian is written as 78 56 34 12.
            if (bytes.Length < offset + 4)
                return;

            byte b1 = (byte)(value & 0x000000ff);
            byte b2 = (byte)((value & 0x0000ff00) >> 8);
            byte b3 = (byte)((value & 0x00ff0000) >> 16);
            byte b4 = (byte)((value & 0xff000000) >> 24);

            if (IsLittleEndian)
            {
                bytes[offset] = b1;
                bytes[offset + 1] = b2;
                bytes[offset + 2] = b3;
                bytes[offset + 3] = b4;
            }
            else
            {
                bytes[offset + 3] = b1;
                bytes[offset + 2] = b2;
                bytes[offset + 1] = b3;
                bytes[offset] = b4;
            }

        }

        public static void ConvertIntToBytes(UInt16 value, byte[] bytes, int offset, bool IsLittleEndian)
        {
            if (bytes == null)
                return;
            // A buffer too short is left untouched. 0x1234 little-endian is written as 34 12.
            if (bytes.Length < offset + 2)
                return;

            byte b1 = (byte)(value & 0x00ff);
            byte b2 = (byte)((value & 0xff00) >> 8);

            if (IsLittleEndian)
            {
                bytes[offset] = b1;
                bytes[offset + 1] = b2;
            }
            else
            {
                bytes[offset + 1] = b1;
                bytes[offset] = b2;
            }
        }

        public static void ConvertH2StringToBytes(string value, byte[] bytes, int offset, bool IsLittleEndian)
        {
            if (string.IsNullOrEmpty(value))
                return;
            if (bytes == null)
                return;

            string realvalue = value;
            int arraySize = realvalue.Length / 2;
            if (realvalue.Length % 2 != 0)
            {
                arraySize++;
                realvalue = "0" + realvalue;
            }

            // Nothing is written unless every byte fits after offset.
            if (bytes.Length < offset + arraySize)
                return;

            string temp;
            if (IsLittleEndian)
            {
                for (int i = 0; i < arraySize; i++)
                {
                    // Pairs are read from the end of the string. With "0A0B0C", little-endian
                    // writes {0x0C, 0x0B, 0x0A} and big-endian writes {0x0A, 0x0B, 0x0C}.
                    temp = realvalue.Substring((realvalue.Length - 2) - i * 2, 2);
                    bytes[i + offset] = byte.Parse(temp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                }
            }
            else
            {
                for (int i = 0; i < arraySize; i++)
                {
                    temp = realvalue.Substring((realvalue.Length - 2) - i * 2, 2);
                    bytes[offset + arraySize - 1 - i] = byte.Parse(temp, System.Globalization.NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture);
                }
            }
            
        }

        public static string BuildNumber(string originalNumber)
        {
            // At least three dot-separated parts are required, otherwise indexing throws.
            // "1.2.345" becomes "1.2 (Build 345)".
            string[] items = originalNumber.Split('.');
            string RemoteAppBuild = items[0] + "." + items[1] + " (Build " + items[2] + ")";
            
            return RemoteAppBuild;
        }

        #region Operation on string related to database

        /// <summary>
        /// the original '[', ']', '*', '%' will be escaped and ''' will be doubled
        /// In sql server, wild cards, *, ?, %, ' in the character string, the search 
        /// string must be escape (use [ ] as escape characters). Any condition that 
        /// contains special characters can use LIKE for a literal search, brackets work for bot
        /// example, 'Create dev4 report' change to 'Create dev4[*] report'
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string Escape(string input)
        {
            string value = input;
            // The order matters. '[' goes first so that brackets added later are not escaped
            // again, and '*' and '%' come after the bracket steps so their own brackets survive.
            string newValue = input.Replace("[", "[[]");  //keep the original [   
            newValue = newValue.Replace("]", "[]]");
            // Step two turns the "[[]" from step one into "[[[]]". This line restores it, so "["
            // ends up as "[[]".
            newValue = newValue.Replace("[[[]]", "[[]");//if has [[], it will be changed to [[[]]]
            newValue = newValue.Replace("*", "[*]");
            newValue = newValue.Replace("%", "[%]");
            newValue = newValue.Replace("'", "''");

            return newValue;
        }

        public static string Escape_Sql(string input)
        {
            string value = input;
            string newValue = input.Replace("'", "''");

            return newValue;
        }

        public static string Escape_RadioCombinationTable(string input)
        {
            string value = input;
            // Each quote becomes four: "a'b" gives "a''''b".
            string newValue = input.Replace("'", "''''");

            return newValue;
        }
        #endregion

        /// <summary>
        /// initial value
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static bool IsDateTimeEqualInitialValue(DateTime time)
        {
            //the same initial value as the database: 1970-01-01
            return time.Year == 1970 && time.Month == 1 && time.Day == 1;
        }

        public static bool ByteArraysEquals(byte[] temp1, byte[] temp2)
        {
            // Null arrays throw here.
            if (temp1.Length != temp2.Length)
                return false;
            for (int i = 0; i < temp1.Length; i++)
            {
                if (temp1[i] != temp2[i])
                    return false;
            }
            return true;
        }

       public static int GetServerPort()
        {
            int port = 0;

            XmlDocument xml = new XmlDocument(); 
            // With no resolver, external DTDs and entities referenced by the config file are not
            // fetched.
            xml.XmlResolver = null;
	        xml.Load(AppDomain.CurrentDomain.BaseDirectory + "Pritatro.FleetManagement.Service.WS.exe.config"); 
            // Only the first "channel" element is read. If there is none, the next line throws.
            XmlNode xn = xml.GetElementsByTagName("channel")[0];
            XmlAttributeCollection xac = xn.Attributes;
            foreach (XmlAttribute xa in xac)
            {
                if (xa.Name.Equals("port"))
                {
                    try
                    {
                        // The port stays 0 when no port attribute exists. The fallback value is
                        // used only when the attribute fails to parse.
                        port = int.Parse(xa.Value.Trim());
                    }
                    catch
                    {
                        port = 58041;
                    }
                    break;
                }
            }

            return port;
        }

       public static string GetIsolatedStorageRootDirectory()
       { 
           string directory=string.Empty;

           try
           {
               using (IsolatedStorageFile asmStore = IsolatedStorageFile.GetStore(IsolatedStorageScope.Assembly | IsolatedStorageScope.Machine, null, null))
               {
                   // This reads the non-public field m_RootDir and, when that field is absent, the
                   // non-public Root property. If neither is found, a NullReferenceException is
                   // rethrown.
                   directory = (asmStore.GetType().GetField("m_RootDir", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(asmStore) ?? asmStore.GetType().GetProperty("Root", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(asmStore, null)).ToString();
               }
           }
           catch (Exception ex)
           {
               throw ex;
           }

           return directory; 
       }

       /// <summary>
       /// Get the decimal ID from IP address
       /// </summary>
       /// <param name="radioIP"></param>
       /// <returns></returns>
       public static int GetRadioID(IPAddress radioIP)
       {
           byte[] tempRadioIDBytes = radioIP.GetAddressBytes();
           //for Big Endian, set the first Byte to zero, because the range of ID is 0 - 16777215
           tempRadioIDBytes[0] = 0;
           if (BitConverter.IsLittleEndian)
           {
               // The bytes are reversed on little-endian hosts so ToInt32 reads them in network
               // (big-endian) order.
               Array.Reverse(tempRadioIDBytes);
           }
           return BitConverter.ToInt32(tempRadioIDBytes, 0);
       }

       public static int GetRandomNumber(int Min, int Max)
       {
           Random rd = new Random((int)DateTime.Now.Ticks);
           // Max is exclusive, so the result is Min to Max-1. Min greater than Max throws.
           return rd.Next(Min, Max);
       }
    }
}
