/*
 * Splits the raw bytes of a BMP file into a header, a palette and pixel data held in nested
 * structs. ProcessBMP reads the fixed 54-byte header at known offsets through FromBytesToInt32 and
 * FromBytesToString. It then checks the offsets and sizes against the array. The bytes from 54 up
 * to the data offset are copied as the palette, and the bytes from that offset up to FileSize are
 * copied as pixel data.
 */
using System;

namespace customimagebox
{
	public class CustomBitmap
	{
		public struct BMPHeader
		{
			public string Identifier;
			public int FileSize;		
			public byte[] Reserved; 
			public int BitMapDataOffset;
			public int BitMapHeaderSize;
			public int Width;
			public int Height;
			public short Planes;
			public short BitsPerPixel;
			public int Compression;
			public int BitMapDataSize;
			public int HResolution;
			public int VResolution;
			public int Colors;
			public int ImportantColors;
		}
		public struct BMPPalette
		{
			public byte[] Palette;
		}
		public struct BMPData
		{
			public byte[] BitMapData;
		}

		public struct StructBitmap
		{
			public BMPHeader Header;
			public BMPPalette Palette;
			public BMPData Data;
		}

		public CustomBitmap()
		{
		}
		/// <summary>
		/// Fills the caller's struct in place through ref and returns nothing. It throws
		/// ArgumentException before copying any body bytes if the header or sizes do not fit.
		/// </summary>
		public void ProcessBMP(ref StructBitmap sbmp,byte[] bytesFile)
		{
			int iIndex=0;
			byte[] bytechars = new byte[2];
			byte[] bytelongs = new byte[4];

			// Every header read below indexes up to byte 53, so this check keeps them all within
			// the array.
			if (bytesFile.Length < 54)
				throw new ArgumentException("The bitmap file is too short to contain a header.", "bytesFile");

			bytechars[0] = bytesFile[0];
			bytechars[1] = bytesFile[1];
			sbmp.Header.Identifier = FromBytesToString(bytechars);

			bytelongs[0] = bytesFile[2];
			bytelongs[1] = bytesFile[3];
			bytelongs[2] = bytesFile[4];
			bytelongs[3] = bytesFile[5];
			sbmp.Header.FileSize = FromBytesToInt32(bytelongs);

			// Bytes 6 to 9 are not read, so Header.Reserved keeps whatever value the caller's
			// struct already had.
			bytelongs[0] = bytesFile[10]; 
			bytelongs[1] = bytesFile[11];
			bytelongs[2] = bytesFile[12];
			bytelongs[3] = bytesFile[13];
			sbmp.Header.BitMapDataOffset = FromBytesToInt32(bytelongs);

			bytelongs[0] = bytesFile[14];
			bytelongs[1] = bytesFile[15];
			bytelongs[2] = bytesFile[16];
			bytelongs[3] = bytesFile[17];
			sbmp.Header.BitMapHeaderSize = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[18];
			bytelongs[1] = bytesFile[19];
			bytelongs[2] = bytesFile[20];
			bytelongs[3] = bytesFile[21];
			sbmp.Header.Width = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[22];
			bytelongs[1] = bytesFile[23];
			bytelongs[2] = bytesFile[24];
			bytelongs[3] = bytesFile[25];
			sbmp.Header.Height = FromBytesToInt32(bytelongs);

			bytechars[0] = bytesFile[26];
			bytechars[1] = bytesFile[27];
			// Passing the 2-byte array gives a 16-bit value, since the converter weights only as
			// many bytes as it is given.
			sbmp.Header.Planes = (short)FromBytesToInt32(bytechars);
			
			bytechars[0] = bytesFile[28];
			bytechars[1] = bytesFile[29];
			sbmp.Header.BitsPerPixel = (short)FromBytesToInt32(bytechars);
			
			bytelongs[0] = bytesFile[30]; 
			bytelongs[1] = bytesFile[31];
			bytelongs[2] = bytesFile[32];
			bytelongs[3] = bytesFile[33];
			sbmp.Header.Compression = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[34];
			bytelongs[1] = bytesFile[35];
			bytelongs[2] = bytesFile[36];
			bytelongs[3] = bytesFile[37];
			sbmp.Header.BitMapDataSize = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[38];
			bytelongs[1] = bytesFile[39];
			bytelongs[2] = bytesFile[40];
			bytelongs[3] = bytesFile[41];
            sbmp.Header.HResolution = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[42];
			bytelongs[1] = bytesFile[43];
			bytelongs[2] = bytesFile[44];
			bytelongs[3] = bytesFile[45];
			sbmp.Header.VResolution = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[46];
			bytelongs[1] = bytesFile[47];
			bytelongs[2] = bytesFile[48];
			bytelongs[3] = bytesFile[49];
			sbmp.Header.Colors = FromBytesToInt32(bytelongs);
			
			bytelongs[0] = bytesFile[50];
			bytelongs[1] = bytesFile[51];
			bytelongs[2] = bytesFile[52];
			bytelongs[3] = bytesFile[53];          
			sbmp.Header.ImportantColors = FromBytesToInt32(bytelongs);

			// Together these checks keep both copy ranges inside bytesFile and keep both computed
			// array lengths from going negative.
			if (sbmp.Header.BitMapDataOffset < 54 || sbmp.Header.BitMapDataOffset > sbmp.Header.FileSize || sbmp.Header.FileSize > bytesFile.Length)
				throw new ArgumentException("The bitmap header describes sizes that do not fit the file.", "bytesFile");

			iIndex = 0;
			// With a data offset of 1078, the palette holds 1078 - 54 = 1024 bytes; with an offset
			// of 54, it is empty.
			byte[] byPalette = new byte[sbmp.Header.BitMapDataOffset-54];
			for(int iIndexFile=54; iIndexFile<sbmp.Header.BitMapDataOffset; iIndexFile++ )
			{
				byPalette[iIndex] = bytesFile[iIndexFile];
				iIndex++;
			}
			sbmp.Palette.Palette = byPalette;

			iIndex = 0;
			// Bytes past FileSize in a longer input array are ignored.
			byte[] byBMPData = new byte[sbmp.Header.FileSize-sbmp.Header.BitMapDataOffset];
			for( int iIndexFile=sbmp.Header.BitMapDataOffset; iIndexFile<sbmp.Header.FileSize; iIndexFile++)
			{
				byBMPData[iIndex] = bytesFile[iIndexFile];
				iIndex++;
			}
			sbmp.Data.BitMapData = byBMPData;
		}

		/// <summary>
		/// Reads the bytes as little-endian, with byte i weighted by 256^i; for example
		/// {0x36,0x04,0,0} gives 54 + 4*256 = 1078.
		/// </summary>
		private int FromBytesToInt32(byte[] b)
		{
			int iRes = 0;
			int iAux = 0;
			for(int index=b.Length-1;index>=0;index--)
				if ( b[index] != 0 )
				{
					iAux = (int)Math.Pow(256, index);
					iRes = iRes + b[index]*iAux;
				}
			return iRes;
		}
		/// <summary>
		/// Maps each byte to the char with the same code, so the two header bytes become a
		/// two-character identifier.
		/// </summary>
		private string FromBytesToString(byte[] b)
		{
			string strRes=string.Empty;
			for(int index=0;index<b.Length;index++)
				strRes = strRes + Convert.ToChar(b[index]);
			return strRes;
		}
	}
}
