/*
 * Handles each path on its own and exits 1 if any file was rejected with an ArgumentException, 0
 * otherwise; other exceptions, such as a missing file, end the run.
 */
using System;
using System.IO;
using customimagebox;

namespace Examples
{
    // 007: "custombitmap <file.bmp> ..." splits each .bmp file with CustomBitmap.ProcessBMP and prints what it found.
    public static class CustomBitmapExample
    {
        public static int Run(string[] args)
        {
            int rc = 0;
            foreach (string path in args)
            {
                // A fresh struct for each file, filled by ref, so no header or data carries over
                // from the previous file.
                var sbmp = new CustomBitmap.StructBitmap();
                try
                {
                    new CustomBitmap().ProcessBMP(ref sbmp, File.ReadAllBytes(path));
                }
                catch (ArgumentException ex)
                {
                    Console.WriteLine(path + ": " + ex.Message);
                    rc = 1;
                    // Skips printing for the rejected file; later files are still processed.
                    continue;
                }
                CustomBitmap.BMPHeader h = sbmp.Header;
                // Prints header fields and the lengths of the palette and pixel data that
                // ProcessBMP filled in.
                Console.WriteLine(path + ": " + h.Identifier + " " + h.Width + "x" + h.Height + " bpp=" + h.BitsPerPixel + " planes=" + h.Planes
                    + " compression=" + h.Compression + " filesize=" + h.FileSize + " offset=" + h.BitMapDataOffset + " colors=" + h.Colors
                    + " palette=" + sbmp.Palette.Palette.Length + " bytes, pixel data=" + sbmp.Data.BitMapData.Length + " bytes");
            }
            return rc;
        }
    }
}
