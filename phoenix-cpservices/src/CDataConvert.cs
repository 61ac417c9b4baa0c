/*
 * Converts between raw byte sequences and .NET numbers and strings: unsigned and signed integers
 * in big- or little-endian order, packed decimal (BCD) and hex-digit (BCH) text, UTF-16 text in
 * either byte order, and octal numbers written with decimal digits. Methods whose names start with
 * L read or write little-endian bytes and those starting with B big-endian, while the other
 * Cvt...ArrayList encoders build big-endian ArrayLists of boxed bytes. The encoders parse digits
 * through HexstringToByte and the decoders turn nibbles back into characters through IntToHexChar,
 * so both share their validation. Nearly every method rethrows CCustomException and hands any
 * other exception to CCustomExceptionHandler.HandleE; if that call returns, the method returns
 * whatever result it had built so far.
 */
using System;
using System.Text;
using System.Collections;
using custom_exception;
using System.Globalization;

namespace phoenix_cpservices
{
	/// <summary>
	/// This class provides basic service routines for the CD2 data processing.
	/// </summary>
	internal class CDataConvert
	{

		/// <summary>
		/// Radix constants; DECIMAL is also the digit base CvtIntOCT2DEC splits on and the first
		/// value IntToHexChar maps to a letter.
		/// </summary>
		private const int OCTAL = 8; //8진수
		private const int DECIMAL = 10; //10진수
		private const int HEX = 16; //16진수
		/// <summary>
		/// An instance is needed only for the non-static methods; the class has no per-instance
		/// fields, so any instance gives the same results.
		/// </summary>
		public CDataConvert()
		{
		}
		// 신규 cp 함수
		public static void CvtByteArrayToInteger(ArrayList byteArray, out int cpValue)
		{
			// Starts at zero so an empty list gives 0, and the out value stays defined if HandleE
			// returns.
			cpValue = 0;
			try
			{
				int cnt = byteArray.Count;
				uint tempValue = 0;
				for(int i = 0 ; i < cnt ; i++)
				{
					// Big-endian read: each pass shifts the earlier bytes up one byte and adds the
					// next, so [0x01, 0x02] gives 0x0102 = 258. Elements must be boxed bytes or
					// the unboxing cast throws into HandleE, and the unchecked uint keeps only the
					// last four bytes.
					tempValue = (tempValue << 8) + (byte)byteArray[i];
				}
				// The cast reinterprets the bits rather than range-checking them: 0xFFFFFFFF
				// becomes -1.
				cpValue = (int)tempValue;
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}
		}
		//return Type :  unsigned,  byteArray : signed
		//Bcd와 동일 
		public static void CvtByteArrayToLong(ArrayList byteArray,out long retValue)
		{
			retValue = 0;
			try
			{
				int cnt = byteArray.Count;
				for(int i = 0 ; i < cnt ; i++)
				{
					// Same big-endian accumulation as CvtByteArrayToInteger but in a long, so up
					// to eight bytes fit before leading bytes shift out; [0x12, 0x34] gives 0x1234
					// = 4660.
					retValue = (retValue << 8) + (byte)byteArray[i];
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}
		}
		public static void CvtByteArrayToSignedInteger(ArrayList uiCPValue, out int cpValue)
		{
			cpValue = 0;
			// Largest positive two's-complement value for Count bytes: (0xFFFF)>>1 = 32767 for two
			// bytes, 127 for one.
			long halfSigned = ((1L<<(uiCPValue.Count*8))-1)>>1;

			try
			{
				uint tempValue = 0;
				int cnt = uiCPValue.Count;
				for(int i = 0 ; i < cnt ; i++)
				{
					tempValue = (tempValue << 8) + (byte)uiCPValue[i];
				}

				// Values above that half are negative in Count-byte two's complement; subtracting
				// halfSigned*2+2, which equals 2^(8*Count), restores the sign. For [0xFF, 0xFE],
				// 65534 - 65534 - 2 = -2, while [0x7F] stays 127.
				if( tempValue>halfSigned)
				{
					cpValue = (int)((long)tempValue - halfSigned*2 - 2 );
				}
				else
				{
					cpValue = (int)tempValue;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}
		}


		public static ArrayList CvtInt2ByteArrayList(int cpValue, int length)
		{
			ArrayList arr = new ArrayList();

			try
			{
				CCustomExceptionHandler.HandleNew(arr);

				int nTemp = 0;
				for (int i = 0; i < length; i++)
				{
					// Takes the least-significant byte first and shifts right arithmetically, so a
					// negative value fills extra bytes with 0xFF and a length too short for the
					// value drops its high bytes.
					nTemp = cpValue & 0xff;
					cpValue >>= 8;
					arr.Add((byte)nTemp);
				}

				// Reversing puts the most-significant byte first: 258 with length 3 becomes [0x00,
				// 0x01, 0x02].
				arr.Reverse();
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}

			return arr;
		}
		public static ArrayList CvtLong2ByteArrayList(long cpValueLong, int length)
		{
			ArrayList arr = new ArrayList();

			try
			{
				CCustomExceptionHandler.HandleNew(arr);

				long nTemp = 0;
				for (int i = 0; i < length; i++)
				{
					// Same scheme as CvtInt2ByteArrayList for a long; -1 with length 3 becomes
					// [0xFF, 0xFF, 0xFF] because the arithmetic shift keeps copying the sign.
					nTemp = cpValueLong & 0xff;
					cpValueLong >>= 8;
					arr.Add((byte)nTemp);
				}
				arr.Reverse();
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}

			return arr;
		}

		public static ArrayList CvtSignedInt2ByteArrayList(int cpValue, int length)
		{
			ArrayList arr = new ArrayList();

			try
			{
				CCustomExceptionHandler.HandleNew(arr);

				uint tempValue=0;
				// All-ones value for length bytes; adding a negative value plus one gives its
				// length-byte two's-complement form, e.g. -2 with length 1 is 255 - 2 + 1 = 254
				// (0xFE) and -1 with length 2 is 0xFFFF.
				long maxValue = ((1L<<(length*8))-1);
				if(cpValue<0)
				{
					tempValue = (uint) (maxValue + cpValue + 1);
				}
				else
				{
					tempValue = (uint) cpValue;
				}

				// The shift here is on a uint, so bytes beyond the fourth come out as 0 rather
				// than copies of the sign.
				uint nTemp = 0;
				for (int i = 0; i < length; i++)
				{
					nTemp = tempValue & 0xff;
					tempValue >>= 8;
					arr.Add((byte)nTemp);
				}

				arr.Reverse();
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}

			return arr;
		}

		public static ArrayList CvtUnicodeString2ByteArrayList(string guiValue, int length)
		{
			ArrayList arr = new ArrayList();

			// Called outside the try here, unlike the other encoders, so anything it throws
			// reaches the caller directly.
			CCustomExceptionHandler.HandleNew(arr);

			try
			{
				int charLen = guiValue.Length;
				// Each char takes two bytes, so only length/2 characters fit; extra characters are
				// dropped and an odd length leaves its last byte as padding.
				int unicodeLen = length/2;
				int minLen = ( charLen<unicodeLen) ? charLen : unicodeLen;

				uint tempValue=0;
				int i;
				for(i=0;i<minLen;i++)
				{
					// Writes each UTF-16 code unit high byte first: "AB" with length 6 becomes 00
					// 41 00 42 00 00, which BCvtByteArray2UnicodeString reads back as "AB" by
					// stopping at the zero pair.
					tempValue = guiValue[i];
					arr.Add((byte)(tempValue >> 8 ));
					arr.Add((byte)(tempValue & 0xFF ));
				}

				byte padding_byte =0 ;
				for(int j=arr.Count; j<length;j++)
				{        
					arr.Add( padding_byte );
				}
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}

			return arr;
		}

		/// <summary>
		/// 10진형/8진수/16진수 형식의 스트링을 변환한 값이 cpValue 형식의 byte 배열로 리턴한다.
		/// </summary>
		/// <param name="bcdString"></param>
		public ArrayList CvtBCD2ByteArrayList(string bcdString, int length)
		{
			ArrayList arr = new ArrayList();
			CCustomExceptionHandler.HandleNew(arr);

			try
			{
				byte tempByte=0;
				// The leading zero lets an odd-length string split into whole pairs from the
				// right: "123" becomes "0123" and is read as "23" then "01"; for an even length
				// the added zero sits at index 0 and the loop, stopping at i > 0, never reads it.
				bcdString = "0" + bcdString;   // 한쌍의 문자로 만들어준다.
				int strLen = bcdString.Length;

				for(int i=strLen-1; i>0; i=i-2)
				{
					// Each pair is parsed as hex, so decimal digits land in the nibbles unchanged
					// ("34" becomes 0x34) and a non-hex character raises WRONG_PARAMETER from
					// HexstringToByte.
					HexstringToByte(bcdString.Substring(i-1,2), out tempByte);
					arr.Add(tempByte);
				}

				byte padding_byte =0 ;
				// Bytes are still least-significant first here, so zero padding goes to the high
				// end and the trimming loop below drops the most-significant bytes when the string
				// has more pairs than length.
				for(int i=arr.Count;i<length;i++)
				{
					arr.Add( padding_byte );
				}

				for(int i=arr.Count;i>length;i--)
				{
					arr.RemoveAt(i-1);
				}
				// Reversing yields big-endian order: "1234" with length 3 gives [0x00, 0x12,
				// 0x34].
				arr.Reverse();
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}

			return arr;
		}
		
		/// <summary>
		/// 10진형/8진수/16진수 형식의 스트링을 변환한 값이 cpValue 형식의 byte 배열로 리턴한다.
		/// </summary>
		/// <param name="bcdString"></param>
		public ArrayList CvtBCDString2ByteArrayList(string bcdString, int length)
		{
			// Delegates without change, so both names give identical output.
			return CvtBCD2ByteArrayList(bcdString, length);
		}

		/// <summary>
		/// 10진형/8진수/16진수 형식의 스트링을 변환한 값이 cpValue 형식의 byte 배열로 리턴한다.
		/// </summary>
		/// <param name="bcdString"></param>
		public ArrayList CvtBCH2ByteArrayList(string bcdString, int length)
		{
			ArrayList arr = new ArrayList();
			CCustomExceptionHandler.HandleNew(arr);

			try
			{
				// Left-pads with '0' up to 2*length hex digits; slen then marks the end of the
				// string so the loop reads the rightmost 2*length characters.
				int slen = bcdString.Length;

				//hex String을 넣으면 hex String으로 표시해준다.
				for(int i=slen; i<(2*length); i++)
				{
					bcdString = "0" + bcdString;     // i 홀수인 경우 앞에 "0" 추가
				}
				// When the string is already longer than 2*length, slen keeps its real length and
				// only the last 2*length digits are used: "12345" with length 2 gives [0x23,
				// 0x45].
				if(slen<2*length)
					slen = 2*length;
            
				byte high=0,low=0;
				for(int i=length-1; i>=0; i--)
				{
					// For i = length-1 the offset slen-2*i-2 is the start of the used window and
					// each lower i moves two characters right, so bytes come out in string order:
					// "ABC" with length 2 is padded to "0ABC" and gives [0x0A, 0xBC].
					HexstringToByte(bcdString.Substring(slen-i*2-2,1),out high);
					HexstringToByte(bcdString.Substring(slen-i*2-1,1),out low);
					int cpint = (high*16) + low;
					arr.Add((byte)cpint);
				}
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}
			return arr;
		}

		public ArrayList CvtBCHR2ByteArrayList(string bcdString, int length)
		{
			ArrayList arr = new ArrayList();
			CCustomExceptionHandler.HandleNew(arr);

			try
			{
				int slen = bcdString.Length;

				// Pads on the right with 'F' instead of on the left with '0': "123" with length 2
				// becomes "123F" and gives [0x12, 0x3F]; longer strings keep their last 2*length
				// digits as in CvtBCH2ByteArrayList.
				for(int i=slen; i<2*length; i++)
					bcdString += "F";					// BCH Repeating에서  F로  Padding
				if(slen<2*length)
					slen = 2*length;

				byte high=0,low=0;
				for(int i=length-1; i>=0; i--)
				{
					HexstringToByte(bcdString.Substring(slen-i*2-2,1),out high);
					HexstringToByte(bcdString.Substring(slen-i*2-1,1),out low);

					int cpint = (high<<4) + low;
					arr.Add( (byte)cpint );
				}
			}
			catch(CCustomException eee)
			{
				throw eee;
			}
			catch(Exception eee)
			{
				CCustomExceptionHandler.HandleE(eee);
			}
			return arr;
		}

		/// <summary>
		/// Each byte holds two decimal digits, high nibble first, and the result grows by a factor
		/// of 100 per byte, so {0x12, 0x34} gives 1234. Any nibble above 9 throws a NOTDEFINE
		/// CCustomException.
		/// </summary>
		private ulong BCDToDec(ref byte[] bcd)
		{
			ulong retValue = 0;

			try
			{
				int BCD_High;
				int BCD_Low;


				for(int i = 0; i < bcd.Length; i++)
				{
					
					BCD_High = bcd[i] >> 4;
					BCD_Low = bcd[i] & 0x0F;

					if( (BCD_High > 9) || (BCD_Low > 9) )
					{
						CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionE.NOTDEFINE, GetType().ToString(),
							"BCDToDec", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
						throw ex;
					}
					retValue = retValue*100 + (ulong) (BCD_High * 10 + BCD_Low);
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

			return retValue;
		}

		/// <summary>
		/// Plain decimal text without leading zeros: {0x00, 0x05} gives "5".
		/// </summary>
		public string BCDToTxt(byte[] bcd)
		{
			return BCDToDec(ref bcd).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Keeps every digit position by zero-padding to two digits per byte: {0x00, 0x05} is
		/// formatted with "D4" and gives "0005".
		/// </summary>
		public string BCDStringToTxt(byte[] bcd)
		{
			int length = bcd.Length*2;
			return BCDToDec(ref bcd).ToString("D"+length.ToString());
		}
		/// <summary>
		/// 16진수 0xF is end-of-bcd sequence(don't try to convert F!!)
		/// 0xD may be considered as reversed sign(for signed bcd conversion)
		/// Each special case for 0xD and 0xF end-of-sequence will be decided later.
		/// Now, 0xD and 0xF end-of-sequence will not be handled.
		/// For example, D0 should not considered as 10 in signed bcd
		/// </summary>
		/// <param name="bcd"></param>
		/// <returns></returns>
		public string BCDToTxtSpecial(byte[] bcd)
		{
			string retValue = string.Empty;

			try
			{
				int BCD_High;
				int BCD_Low;
				char highChar = '0';
				char lowChar = '0';
				bool end_of_string = false;

				for(int i = 0; !end_of_string && i < bcd.Length; i++)
				{
					BCD_High = bcd[i] >> 4;
					BCD_Low = bcd[i] & 0x0F;

					// && binds tighter than ||, so this rejects a nibble 0xA to 0xE in either
					// half; both halves are tested before the 0xF check, so 0xFA throws even
					// though its high nibble would end the sequence.
					if( BCD_High > 9 && BCD_High < 0xF || BCD_Low > 9 && BCD_Low < 0x0F )
					{
						CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionE.NOTDEFINE, GetType().ToString(),
							"BCDToTxt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
						throw ex;
					}
					else
					{
						// A high nibble of 0xF ends the sequence at once and its low nibble is
						// ignored; a low nibble of 0xF ends it after the high digit. {0x01, 0x23,
						// 0x4F, 0x99} yields "01234" and never reads 0x99.
						if(0x0F == BCD_High)
						{
							end_of_string = true;
						}
						else
						{
							highChar = IntToHexChar(BCD_High);
							retValue += highChar.ToString(CultureInfo.InvariantCulture);

							if(0x0F == BCD_Low )
							{
								end_of_string = true;
							}
							else
							{
								lowChar = IntToHexChar(BCD_Low);
								retValue += lowChar.ToString(CultureInfo.InvariantCulture);
							}
						}
					}
				}

				// Leading zeros are removed and an all-zero string collapses to "0", so "01234"
				// becomes "1234" and "000" becomes "0".
				if(retValue.Length > 0)
				{
					int firstNumberIndex = 0;
					while( retValue[firstNumberIndex] == '0' )
					{
						firstNumberIndex ++;
						if( firstNumberIndex >=  retValue.Length )
						{
							break;
						}
					}

					if( firstNumberIndex >=  retValue.Length )
					{
						retValue = "0";
					}
					else
					{
						retValue = retValue.Substring(firstNumberIndex);
					}
				}
				else
				{
					// No digit was collected, as for an empty array or one starting with 0xF, so
					// an exception is raised instead of returning an empty string.
					CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionW.REQUIRED_ELEMENTS_NOT_INCLUDED, GetType().ToString(),
						"BCDToTxt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

			return retValue;
		}



		/// <summary>
		/// Hex rendering with no validation: every byte becomes two uppercase digits, so {0x0A,
		/// 0xBC} gives "0ABC" and an empty array gives an empty string.
		/// </summary>
		public string BCHToTxt(byte[] bcd)
		{
			string retValue = string.Empty;

			try
			{
				int BCD_High;
				int BCD_Low;
				char highChar = '0';
				char lowChar = '0';

				for(int i = 0; i < bcd.Length; i++)
				{
					BCD_High = bcd[i] >> 4;
					highChar = IntToHexChar(BCD_High);

					BCD_Low = bcd[i] & 0x0F;
					lowChar = IntToHexChar(BCD_Low);

					retValue = retValue + highChar.ToString(CultureInfo.InvariantCulture) + lowChar.ToString(CultureInfo.InvariantCulture);
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

			return retValue;
		}

		/// <summary>
		/// Keeps only the last three hex digits: {0x0A, 0xBC} gives "ABC"; results of three or
		/// fewer characters come back unchanged.
		/// </summary>
		public string BCHToTxtLen3(byte[] bcd)
		{
			string retValue = BCHToTxt(bcd);
			if( retValue.Length > 3)
			{
				retValue = retValue.Substring(retValue.Length-3,3);
			}

			return retValue;
		}

		/// <summary>
		/// Little-endian read: byte i lands at bit 8*i, so {0x02, 0x01} gives 0x0102 = 258. An
		/// empty array raises TOO_SHORT_BUFFER instead of returning 0.
		/// </summary>
		public void LCvtByteArrayToInt(ref byte[] db, out int cpValue)
		{
			cpValue = 0;
			try
			{
				if(db.Length <= 0)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionE.TOO_SHORT_BUFFER, GetType().ToString(),
						"LCvtByteArrayToInt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ce;
				}

				uint temp = 0u;

				for(int i=0; i<db.Length; i++)
				{
					temp += ( ( (uint) db[i] ) << (i * 8));
				}

				cpValue = (int)temp;
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

		}

		/// <summary>
		/// Big-endian counterpart of LCvtByteArrayToInt: byte i lands at bit 8*(len-i-1), so {0x01,
		/// 0x02} gives 258.
		/// </summary>
		public void BCvtByteArrayToInt(ref byte[] db, out int cpValue)
		{
			cpValue = 0;
			try
			{
				int len = db.Length;
				if(len <= 0)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionE.TOO_SHORT_BUFFER, GetType().ToString(),
						"LCvtByteArrayToInt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ce;
				}

				uint temp = 0u;

				for(int i=0; i<len; i++)
				{
					temp += ( ( (uint) db[i] ) << ((len - i -1) * 8) );
				}

				cpValue = (int)temp;
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

		}


		public void LCvtIntToByteArray(int cpValue, out byte[] db, int length)
		{
			db = null;
			try
			{
				int reqLength = 1;
				// Counts the bytes the value needs when read as unsigned: 0 and 255 need 1, 258
				// needs 2, and any negative value needs 4.
				for (uint reqValue = ((uint) cpValue) >> 8; reqValue != 0; reqValue >>= 8) reqLength++;

				// A length of -1 asks for exactly that minimal size; an explicit length smaller
				// than it raises PARAMETER_OUT_OF_RANGE.
				if( length == -1 )
				{
					length = reqLength;
				}
				else if( length < reqLength )
				{
					CCustomException ce = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionW.PARAMETER_OUT_OF_RANGE, GetType().ToString(),
						"LCvtIntToByteArray", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ce;
				}

				db = new byte[length];

				if (length > reqLength)
				{
					for (int i = 0; i < length; i++)
					{
						db[i] = 0;
					}
				}

				int temp = 0;

				for(int i = 0; i < length ; i++) // CD2 byte order : Little Endian
				{
					// Least-significant byte goes first: 258 with length -1 gives {0x02, 0x01},
					// and with length 6 the arithmetic shift fills bytes past the fourth with
					// 0x00, or 0xFF for a negative value.
					temp = cpValue & 0xFF;
					cpValue >>= 8;
					db[i] = (byte) temp;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}
		}

		/// <summary>
		/// CvtIntDEC2OCT : 10진수(integer)를 8진수(octal)로 변환하는 method
		/// </summary>
		/// <param name="dec">10진수</param>
		/// <returns></returns> 
		public static int CvtIntDEC2OCT(int dec)
		{
			// Builds an int whose decimal digits spell the octal digits of dec: 8 gives 10, 9
			// gives 11, 64 gives 100. Zero or negative input returns 0.
			int retValue = 0;

			try
			{
				int temp = 0;
				int count = 1;
				while( dec > 0 )
				{
					temp = dec % OCTAL;
					dec /=  OCTAL;
					// Math.Pow returns a double, so each place value 10^(count-1) is cast back to
					// int before multiplying by the digit.
					retValue += (int) Math.Pow(10, count - 1) * temp;
					count ++;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

			return retValue;
		}


		/// <summary>
		/// Inverse of CvtIntDEC2OCT: reads the decimal digits of oct as octal digits, so 13 gives
		/// 11 and 100 gives 64. A digit 8 or 9 raises ABNORMAL_MEASUREMENT_VALUE; zero or negative
		/// input returns 0.
		/// </summary>
		public int CvtIntOCT2DEC(int oct)
		{
			int retValue = 0;

			try
			{
				int count = 1;
				int temp = 0;
				while( oct > 0 )
				{
					temp = oct % DECIMAL;
					oct   /= DECIMAL;
					if( temp > 7 )
					{
						CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionW.ABNORMAL_MEASUREMENT_VALUE, GetType().ToString(),
							"CvtIntDEC2OCT", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
						throw ex;
					}

					// Shifting by 3*(count-1) multiplies the digit by 8^(count-1), since * binds
					// tighter than <<.
					retValue = retValue + (temp << (count -1) * 3);
					count ++;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return retValue;
		}

		/// <summary>
		/// Reads UTF-16 little-endian pairs from boxed bytes and stops at the first 0x0000 unit:
		/// [0x41, 0x00, 0x42, 0x00, 0x00, 0x00, 0x43, 0x00] gives "AB". An odd trailing byte is
		/// ignored.
		/// </summary>
		public static string LCvtArrayListToUnicodeString(ArrayList cpValueArrayList)
		{
			StringBuilder uString = new StringBuilder(string.Empty);

			try
			{
				int unicodeValue = 0;
				for(int i=0; i<cpValueArrayList.Count/2; i++)
				{
					unicodeValue = ((byte)cpValueArrayList[i*2]) + ((byte)cpValueArrayList[(i*2) + 1] *256) ;
					if(unicodeValue == 0)
						break;

					uString.Append(((char)unicodeValue).ToString(CultureInfo.InvariantCulture));
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			
			return uString.ToString();
		}


		/// <summary>
		/// Same little-endian decoding for a byte array; it reads the layout
		/// LCvtUnicodeString2ByteArray writes.
		/// </summary>
		public static string LCvtByteArray2UnicodeString(byte[] byteArray)
		{
			StringBuilder uString = new StringBuilder(string.Empty);

			try
			{
				int unicodeValue = 0;

				for(int i=0; i<byteArray.Length/2; i++)
				{
					unicodeValue = byteArray[i*2] + (byteArray[i*2 + 1] *256) ;

					if(unicodeValue == 0)
						break;

					uString.Append(((char)unicodeValue).ToString(CultureInfo.InvariantCulture));
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			

			return uString.ToString();
		}


		/// <summary>
		/// Big-endian variant: the first byte of each pair is the high byte, so {0x00, 0x41, 0x00,
		/// 0x00} gives "A"; it reads the layout CvtUnicodeString2ByteArrayList writes.
		/// </summary>
		public static string BCvtByteArray2UnicodeString(byte[] byteArray)
		{
			string uString = string.Empty;

			try
			{
				int unicodeValue = 0;

				for(int i=0; i<byteArray.Length/2; i++)
				{
					unicodeValue = (byteArray[i*2] *256) + byteArray[i*2 + 1] ;

					if(unicodeValue == 0)
						break;

					uString += ((char)unicodeValue).ToString(CultureInfo.InvariantCulture);
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			
			return uString;
		}
		

		/// <summary>
		/// Little-endian read like LCvtByteArrayToInt, but each element goes through
		/// Convert.ToUInt32, so boxed ints or numeric strings are accepted as well as bytes. Values
		/// are added rather than masked, so an element above 255 spills into the next byte's bits.
		/// </summary>
		public void LCvtArrayList2Int(ref ArrayList cpValueArrayList, out int cpValue)
		{
			cpValue = 0;

			try
			{
				if(cpValueArrayList.Count <= 0)
				{
					CCustomException ce = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.TOO_SHORT_BUFFER, GetType().ToString(),
						"LCvtArrayList2Int", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ce;
				}

				uint temp = 0u;

				for(int i=0; i<cpValueArrayList.Count; i++)
				{
					temp += ( Convert.ToUInt32(cpValueArrayList[i], CultureInfo.InvariantCulture) << (i*8));
				}

				cpValue = (int) temp;
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}

		}

		public void LCvtUnicodeString2ByteArray(string guiValue, out byte[] tempByte, int length)
		{
			// Encoding.Unicode yields UTF-16 little-endian bytes without a byte order mark, the
			// layout LCvtByteArray2UnicodeString reads.
			Encoding unicode = Encoding.Unicode;
			tempByte = null;

			try
			{
				tempByte = new byte[length];
				byte[] bytes = unicode.GetBytes(guiValue);
				// ArrayCopy checks bounds first, so a string needing more than length bytes raises
				// TOO_SHORT_BUFFER; shorter ones leave the rest zero, e.g. "AB" with length 6
				// gives 41 00 42 00 00 00.
				ArrayCopy(bytes, 0, tempByte, 0, bytes.Length);
                
				for(int i=bytes.Length; i<length; i++)
				{
					tempByte[i] = 0x00;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}
		}


		/// <summary> 
		/// 16진수로 표현된 한 charater 를 10진수로 바꾸어 준다.
		/// 예를 들면, hexChar = '6' 일 경우, return value = 6 이 되며, hexChar = 'b' 혹은 'B' 일 경우return value = 11 이 된다.
		/// hexChar 에는 '0' ~ 'f' 혹은 'F' 가 들어와야 한다. 
		/// </summary>
		/// <param name="hexChar">hexa 형태의 한 character (0 ~ f , 0 ~ F)</param>
		/// <returns>integer 로 된 convert value</returns>
		public static int HexCharToInt(char hexChar)
		{
			// Convert.ToInt32 with base 16 accepts '0'-'9', 'a'-'f' and 'A'-'F'; any other
			// character fails, and the inner catch turns that failure into WRONG_PARAMETER, so
			// callers see only CCustomException from parsing.
			int retValue = 0;
			try
			{
				try
				{
					retValue = Convert.ToInt32(hexChar.ToString(), HEX);

				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexCharToInt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}

			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			

			return retValue;
		}



		/// <summary>
		/// hexa decimal string("10","ab",0xf,"16")을 byte형으로 바꾸어 준다. ( ex) "10"->16, "ab"->171,"f"->15,"16"->22
		/// hexStr 은 "0x34", or "0X45",.. 등을 받는다. hexStr[0]이 0이 아니(0x로 시작하지 않으면, "0x" 추가)
		/// </summary>
		/// <param name="hexStr">hexa 형태의 스트링</param>
		/// <param name="valueByte"></param>
		public static void HexstringToByte(string hexStr, out byte valueByte)
		{
			valueByte = 0;
			try
			{
				try
				{
					// The prefix is added unless the string has at least three characters and
					// already starts with 0x or 0X; base-16 Convert accepts that prefix. A bare
					// "0x" is too short, becomes "0x0x" and fails.
					if( (hexStr.Length < 3) || (hexStr[0]!='0')||((hexStr[1]!='x')&&(hexStr[1]!='X')) )
					{
						hexStr = "0x"+ hexStr;
					}

					// Values above 0xFF overflow a byte and, like any parse failure, surface as
					// WRONG_PARAMETER; CvtBCD2ByteArrayList and the BCH encoders rely on this for
					// their digit checks.
					valueByte = Convert.ToByte(hexStr,HEX);
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexstringToByte", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			
		}

		/// <summary>
		/// hexa decimal string("f","ffff",0xff,"100")을 Int형으로 바꾸어 준다. List 37 : (ex) 15,65535,255,256
		/// </summary>
		/// <param name="hexStr">16진 문자열로 구성된 값으로, "0x"를 제외한 나머지 문자열을 전달한다.</param>
		/// <returns></returns>
		public static int HexStringToDec(string hexStr)
		{
			int ret = 0;
			try
			{
				try
				{
					if( (hexStr.Length < 3) || (hexStr[0]!='0')||((hexStr[1]!='x')&&(hexStr[1]!='X')) )
					{
						hexStr = "0x"+ hexStr;
					}

					// Base-16 Convert.ToInt32 reads eight digits as a two's-complement pattern, so
					// "FFFFFFFF" gives -1 and "7FFFFFFF" gives 2147483647; more than eight
					// significant digits overflow into WRONG_PARAMETER.
					ret = Convert.ToInt32(hexStr, HEX);
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexStringToDec", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return ret;
		}

		public static uint HexStringToUInt(string hexStr)
		{ 
			uint ret = 0;
			try
			{
				try
				{
					if( (hexStr.Length < 3) || (hexStr[0]!='0')||((hexStr[1]!='x')&&(hexStr[1]!='X')) )
					{
						hexStr = "0x"+ hexStr;
					}

					// Unsigned parse, so "FFFFFFFF" gives 4294967295 rather than -1.
					ret = Convert.ToUInt32(hexStr, HEX);
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexStringToUInt", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return ret;
		}

		public static long HexStringToLong(string hexStr)
		{ 
			long ret = 0;
			try
			{
				try
				{
					if( (hexStr.Length < 3) || (hexStr[0]!='0')||((hexStr[1]!='x')&&(hexStr[1]!='X')) )
					{
						hexStr = "0x"+ hexStr;
					}

					// Up to sixteen digits with the top bit as sign: "FFFFFFFFFFFFFFFF" gives -1.
					ret = Convert.ToInt64(hexStr, HEX);
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexStringToLong", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return ret;
		}

		/// <summary>
		/// 16진수 스트링을 10진수 스트링으로 바꾸어 준다.
		/// </summary>
		/// <param name="hexStr">16진 숫자 : "0x"가 포함되어 있지 않은 경우 "0x"를 추가한다.</param>
		/// <returns></returns>
		public static string HexStringtoDecString(string hexStr)
		{//ex)(0f)->(15),(ff)->(255), (ffff) -> (65535)
			string ret = string.Empty;

			try
			{
				try
				{
					if( (hexStr.Length < 3) || (hexStr[0]!='0')||((hexStr[1]!='x')&&(hexStr[1]!='X')) )
					{
						hexStr = "0x"+hexStr;
					}
					// Parsed as unsigned 64-bit, so the text is never negative; "FFFFFFFFFFFFFFFF"
					// becomes "18446744073709551615".
					ret = System.Convert.ToUInt64(hexStr,HEX).ToString(CultureInfo.InvariantCulture); //List 37 (ffffffff->4,294,967,295)
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"HexStringtoDecString", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			
			return ret;
		}

		/// <summary> Integer 숫자 형태를 한자리 16진수 character로 바꾸어 준다. BCD참조</summary>
		/// <param name="valueInteger"> integer 변환할 수</param>
		/// <returns>Character (f)</returns>
		public static char IntToHexChar(int valueInteger)
		{
			char retValue = '\0';

			try
			{
				int numOffset = 0;

				// The loop only serves as a block to break out of: every pass ends with a break or
				// the throw, so it never repeats.
				while(true)
				{
					if(valueInteger >= 0 && valueInteger < DECIMAL) //'0'~'9' 
					{
						numOffset = '0';
						break;
					}
			
					if(valueInteger >= DECIMAL && valueInteger < HEX) //'A'~'F' 
					{
						// Offset so 10 maps to 'A': 11 gives 'B', 15 gives 'F', and letters are
						// always uppercase.
						numOffset = 'A' - 10;
						break;
					}

					// Values outside 0-15 reach this throw.
					CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionW.ABNORMAL_MEASUREMENT_VALUE, "CDataConvert",
						"IntToHexChar", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}			
				retValue = (char) (valueInteger + numOffset);
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			

			return retValue;
		}
		/// <summary>
		/// int를 16진수 스트링으로 변환해준다. 
		///  (ex) (15->"F"), (255 -> "FF"), (65535-> "FFFF")
		/// </summary>
		/// <param name="convValue"> 변환할 수치</param>
		/// <returns>16진수 스트링을 리턴한다. ex) (15 -> "F"), (255 -> "FF") ..</returns>
		public static string IntToHexString(int convValue)
		{ //0x에 대하여 부적절하다
			string retValue = string.Empty;
			try
			{
				try
				{
					// Format "X" gives uppercase digits without prefix or leading zeros; a
					// negative int prints its 32-bit two's-complement pattern, so -1 gives
					// "FFFFFFFF".
					retValue = convValue.ToString("X");    // getHexString or hexString ,X참조
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"IntToHexString", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			
			
			return retValue;
		}

		/// <summary>
		/// uint를 16진수 문자열로 변환해준다.
		/// ex) (15 -> "F"), (255 -> "FF"), (65535-> "FFFF")
		/// </summary>
		/// <param name="convValue"></param>
		/// <returns></returns>
		public static string DecToHexString(uint convValue)
		{
			string retValue = string.Empty;
			try
			{
				try
				{
					// Same "X" formatting for uint: 0 gives "0", 4294967295 gives "FFFFFFFF".
					retValue = convValue.ToString("X");    // getHexString or hexString ,X참조
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"DecToHexString", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return retValue;
		}

		/// <summary>
		/// ulong를 16진수 문자열로 변환해준다.
		/// ex) (15 -> "F"), (255 -> "FF"), (65535-> "FFFF")
		/// </summary>
		/// <param name="convValue"></param>
		/// <returns></returns>
		public static string DecToHexString(ulong convValue)
		{
			string retValue = string.Empty;
			try
			{
				try
				{
					// ulong version: 18446744073709551615 gives "FFFFFFFFFFFFFFFF".
					retValue = convValue.ToString("X");    // getHexString or hexString ,X참조
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"DecToHexString", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return retValue;
		}


		/// <summary>
		/// int를 16진수 문자열로 변환해준다. :  to  buildVersion
		/// ex) (15 -> "F"), (255 -> "FF"), (65535-> "FFFF")
		/// </summary>
		/// <param name="sDec"></param>
		/// <returns></returns>
		public static string DecStringtoHexString(string sDec)
		{
			string retValue = string.Empty;
			try
			{
				try
				{
					// Convert.ToUInt64(string) parses decimal text, so "1234" gives "4D2"; a
					// negative, non-numeric or out-of-range string becomes WRONG_PARAMETER.
					retValue = System.Convert.ToUInt64(sDec).ToString("X");    // getHexString or hexString ,X참조
				}
				catch
				{
					CCustomException ex = CCustomExceptionHandler.CreateException((uint)CCustomException.exceptionE.WRONG_PARAMETER, "CDataConvert",
						"DecStringtoHexString", Environment.StackTrace.ToString(CultureInfo.InvariantCulture) );
					throw ex;
				}
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}			

			return retValue;

		}


		/// <summary>
		/// 8진수를 10진수로 변환하여 리턴해준다.
		/// </summary>
		/// <param name="octalValue">8진수 각 자리를 10진수 자리로 표현한 uint 값 (예: 10, 13)</param>
		/// <returns>변환 결과 값은 uint : 10->8, 13->11로 리턴한다. </returns>
		public static uint OctToNum(uint octalValue)
		{
			// Same mapping as CvtIntOCT2DEC without digit checks or exception wrapping: 13 gives
			// 11, while a digit 8 or 9 is used as it is, so 18 gives 1*8+8 = 16.
			uint     tmpInt=0;

			ArrayList strValue = new ArrayList();

			while( octalValue != 0 )
			{
				// Digits are collected least-significant first as boxed uints, then the loop below
				// reads them from the most significant end, multiplying the running total by 8 at
				// each step.
				strValue.Add(octalValue%10);
				octalValue /= 10;
			}

			for(int i = strValue.Count-1; i >= 0; i--)
			{
				tmpInt = tmpInt*8 + Convert.ToUInt32(strValue[i], CultureInfo.InvariantCulture);
			}
			return tmpInt;
		}

		private void ArrayCopy(Array source, int sourceStartIndex, Array target, int targetStartIndex, int copyLength)
		{
			try
			{
				// Bounds are checked before Array.Copy so an overrun surfaces as TOO_SHORT_BUFFER
				// rather than an ArgumentException; LCvtUnicodeString2ByteArray uses this to
				// reject strings longer than its target buffer.
				if( (sourceStartIndex + copyLength > source.Length) || 
					(targetStartIndex + copyLength > target.Length)
					)
				{
					CCustomException ex = CCustomExceptionHandler.CreateException( (uint)CCustomException.exceptionE.TOO_SHORT_BUFFER,
						GetType().ToString(), "ArrayCopy", Environment.StackTrace.ToString() );
					throw ex;
				}
				Array.Copy(source, sourceStartIndex, target, targetStartIndex, copyLength);
			}
			catch( CCustomException ex )
			{
				throw ex;
			}
			catch( Exception ex )
			{
				CCustomExceptionHandler.HandleE( ex );
			}	
		}

	}
}
