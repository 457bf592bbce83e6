using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.MultimediaLib
{
    /// <summary>
    /// Reads the fonts of an .NFZ file: a zip archive holding one image per character,
    /// named by the character's code as four hex digits (e.g. 0041.bmp).
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("548951B0-70C3-4434-BDD7-18F6EAE8B3D6")]
    public class ImageConverter
    {
        public List<GraphicFont> GetGraphicObjectsFromNFZ(Stream nfzStream)
        {
            List<GraphicFont> fonts = new List<GraphicFont>();
            // leaveOpen is true, so the caller's stream stays open and the caller closes it.
            using (ZipArchive archive = new ZipArchive(nfzStream, ZipArchiveMode.Read, true))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Entries whose full name ends in "/" have an empty Name.
                    if (entry.Name.Length == 0)
                        continue;   // a folder
                    GraphicFont font = new GraphicFont();
                    // Only the file part without extension: "fonts/0041.bmp" gives "0041".
                    font.UnicodeName = Path.GetFileNameWithoutExtension(entry.Name);
                    MemoryStream imageStream = new MemoryStream();
                    using (Stream entryStream = entry.Open())
                        entryStream.CopyTo(imageStream);
                    imageStream.Position = 0;
                    using (Image image = Image.FromStream(imageStream))
                        font.OriginalImage = new Bitmap(image);
                    font.ByteArray = getBWArray((Bitmap)font.OriginalImage);
                    fonts.Add(font);
                }
            }
            return fonts;
        }

        /// <summary>
        /// One bit per pixel (dark = 1), row after row, most significant bit first,
        /// width x height bits rounded up to whole bytes.
        /// </summary>
        [ComVisible(false)]
        private byte[] getBWArray(Bitmap image)
        {
            // Rows are not byte-aligned: 5x7 is 35 bits, so 5 bytes with the last 5 bits zero.
            byte[] bits = new byte[(image.Width * image.Height + 7) / 8];
            int i = 0;
            for (int y = 0; y < image.Height; y++)
                for (int x = 0; x < image.Width; x++, i++)
                    if (image.GetPixel(x, y).GetBrightness() < 0.5f)
                        bits[i / 8] |= (byte)(0x80 >> (i % 8));
            return bits;
        }
    }
}
