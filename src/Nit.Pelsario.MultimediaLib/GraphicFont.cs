using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.MultimediaLib
{
    /// <summary>
    /// One character of an .NFZ font: its code, its image and the image at one bit per pixel.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3976D431-FE69-4686-A696-BCB84E1EEF8E")]
    public class GraphicFont
    {
        /// <summary>The character code as four hex digits (the image's name in the archive, e.g. "0041").</summary>
        public string UnicodeName;
        /// <summary>The glyph at one bit per pixel (dark = 1), row after row, most significant bit first.</summary>
        public byte[] ByteArray;
        /// <summary>The glyph image as read from the archive.</summary>
        public Image OriginalImage;
    }
}
