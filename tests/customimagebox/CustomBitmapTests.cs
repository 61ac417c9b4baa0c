/*
 * Builds BMP files in memory and checks that CustomBitmap.ProcessBMP fills the StructBitmap passed
 * by ref with the parsed header fields, the palette bytes and the pixel bytes. It also checks that
 * ProcessBMP throws ArgumentException for a file shorter than the headers, or for one whose header
 * claims sizes past the end of the file.
 */
using System;
using customimagebox;
using Xunit;

namespace Tests.CustomImageBox
{
    public class CustomBitmapTests
    {
        // A BMP file: 14-byte file header, 40-byte info header, the palette, then the pixel rows.
        static byte[] Bmp(int width, int height, short bitsPerPixel, byte[] palette, byte[] pixels)
        {
            // The palette sits right after the 54 header bytes, so the pixels start there: with
            // the 8-byte palette below, the offset is 62 and the file is 70 bytes long.
            int offset = 54 + palette.Length;
            byte[] file = new byte[offset + pixels.Length];
            file[0] = (byte)'B'; file[1] = (byte)'M';
            BitConverter.GetBytes(file.Length).CopyTo(file, 2);
            BitConverter.GetBytes(offset).CopyTo(file, 10);
            BitConverter.GetBytes(40).CopyTo(file, 14);
            BitConverter.GetBytes(width).CopyTo(file, 18);
            BitConverter.GetBytes(height).CopyTo(file, 22);
            BitConverter.GetBytes((short)1).CopyTo(file, 26);
            BitConverter.GetBytes(bitsPerPixel).CopyTo(file, 28);
            BitConverter.GetBytes(pixels.Length).CopyTo(file, 34);
            BitConverter.GetBytes(2835).CopyTo(file, 38);
            BitConverter.GetBytes(2835).CopyTo(file, 42);
            // The colour count is the number of 4-byte palette entries, so an 8-byte palette gives
            // 2.
            BitConverter.GetBytes(palette.Length / 4).CopyTo(file, 46);
            palette.CopyTo(file, 54);
            pixels.CopyTo(file, offset);
            return file;
        }

        [Fact]
        public void ProcessBmpSplitsHeaderPaletteAndPixels()
        {
            byte[] palette = { 0, 0, 0, 0, 255, 255, 255, 0 };
            // These are two 4-byte rows of pixel data, matching the BitMapDataSize of 8 asserted
            // below, and they must come back byte for byte.
            byte[] pixels = { 0x80, 0, 0, 0, 0x40, 0, 0, 0 };
            var sbmp = new CustomBitmap.StructBitmap();
            new CustomBitmap().ProcessBMP(ref sbmp, Bmp(300, 2, 1, palette, pixels));

            Assert.Equal("BM", sbmp.Header.Identifier);
            Assert.Equal(70, sbmp.Header.FileSize);
            Assert.Equal(62, sbmp.Header.BitMapDataOffset);
            Assert.Equal(300, sbmp.Header.Width);
            Assert.Equal(2, sbmp.Header.Height);
            Assert.Equal(1, sbmp.Header.Planes);
            Assert.Equal(1, sbmp.Header.BitsPerPixel);
            Assert.Equal(8, sbmp.Header.BitMapDataSize);
            Assert.Equal(2835, sbmp.Header.HResolution);
            Assert.Equal(2, sbmp.Header.Colors);
            Assert.Equal(palette, sbmp.Palette.Palette);
            Assert.Equal(pixels, sbmp.Data.BitMapData);
        }

        [Fact]
        public void TooShortFileIsRefused()
        {
            var sbmp = new CustomBitmap.StructBitmap();
            // 53 bytes is one short of the 54 header bytes, and the exception names the bytesFile
            // parameter.
            var ex = Assert.Throws<ArgumentException>(() => new CustomBitmap().ProcessBMP(ref sbmp, new byte[53]));
            Assert.Equal("bytesFile", ex.ParamName);
        }

        [Fact]
        public void HeaderSizesBeyondTheFileAreRefused()
        {
            byte[] file = Bmp(1, 1, 24, new byte[0], new byte[4]);
            // Overwrites the file-size field at offset 2 so that it claims one byte more than the
            // array holds.
            BitConverter.GetBytes(file.Length + 1).CopyTo(file, 2);
            var sbmp = new CustomBitmap.StructBitmap();
            Assert.Throws<ArgumentException>(() => new CustomBitmap().ProcessBMP(ref sbmp, file));
        }
    }
}
