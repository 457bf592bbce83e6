/*
 * Builds and parses response frames carrying an RGB icon in the same layout as the execute form: a
 * two-byte big-endian index, a one-byte width and height, then three bytes per pixel. Init writes
 * the raw bytes and the properties together. The FieldINFO setter fills the properties from
 * received bytes, and Clone relies on that setter.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Color icon response message.
   /// </summary>
   [Guid("A34E383F-12F0-46ab-887E-10D3339A05AF")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class ResponseColorIconRGB : ColorIconRGB, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public ResponseColorIconRGB()
      {
          FieldFT = (byte)Message.Type.Response;
          FieldFC = new byte[1] { (byte)'l' };
          FieldPD = new byte[3] { 0x05, 0x00, 0x00 };
      }

      /// <summary>
      /// Full constructor.
      /// </summary>
      public ResponseColorIconRGB(ushort iconProgressiveIndex,
         byte widthPixel, byte heightPixel, byte[] bitmapArray)
         : this()
      {
          // Casting the ushort index to short keeps its bit pattern, so 0x8001 still goes out as
          // bytes 0x80, 0x01.
          Init((short)iconProgressiveIndex, widthPixel, heightPixel,
             ref bitmapArray);
      }

      /// <summary>
      /// Initialization.
      /// </summary>
      [DispId(0x32)]
      public void Init(short iconProgressiveIndex, byte widthPixel, byte heightPixel, ref byte[] bitmapArray)
      {
          long bitmapLength = 0;
          // The declared length follows the dimensions: 2x3 pixels gives 2*3*3+4 = 22 = 0x0016, so
          // the header is 0x05, 0x00, 0x16; results past 65535 keep only their low 16 bits.
          long pdLength = widthPixel * heightPixel * 3 + 4;

          if (bitmapArray != null)
              bitmapLength = bitmapArray.Length;

          FieldPD = new byte[3] { 0x05, (byte)(pdLength >> 8), (byte)pdLength };
          byte[] infoData = new byte[4 + bitmapLength];
          infoData[0] = (byte)(iconProgressiveIndex >> 8);
          infoData[1] = (byte)iconProgressiveIndex;
          infoData[2] = widthPixel;
          infoData[3] = heightPixel;

          for (int i = 0; i < bitmapLength; i++)
          {
              infoData[4 + i] = bitmapArray[i];
          }

          // Writing base.FieldINFO bypasses this class's setter, so the properties are set from
          // the arguments below rather than parsed back.
          base.FieldINFO = infoData;

          IconProgressiveIndex = iconProgressiveIndex;
          WidthPixel = widthPixel;
          HeightPixel = heightPixel;
          BitmapArray = bitmapArray;
      }

      
      /// <summary>
      /// Proprietà dati application layer. I dati sono
      /// organizzati nel modo seguente:
      /// byte[0..1] indice progressivo immagine
      /// byte[2] larghezza immagine
      /// byte[3] altezza immagine
      /// byte[4...] dati
      /// Ogni pixel occupa 3 byte nell'ordine R,G,B.
      /// </summary>
      [DispId(0x33)]
      public new byte[] FieldINFO
      {
          get
          {
              return base.FieldINFO;
          }
          set
          {
              base.FieldINFO = value; // Call base implementation.
              // Shorter or null payloads are stored as given but leave the index, size and bitmap
              // with their earlier values.
              if (value != null && value.Length >= 4)
              {
                  byte[] word = new byte[2];

                  word[1] = FieldINFO[0];
                  word[0] = FieldINFO[1];
                  // The cast to short maps indexes above 32767 to negative values, matching the
                  // short parameter Init takes, so the same bytes round-trip.
                  IconProgressiveIndex = (short)BitConverter.ToUInt16(word, 0);
                  WidthPixel = FieldINFO[2];
                  HeightPixel = FieldINFO[3];
                  BitmapArray = new byte[FieldINFO.Length - 4];

                  for (int i = 4; i < FieldINFO.Length; i++)
                  {
                      BitmapArray[i - 4] = FieldINFO[i];
                  }
              }
          }
      }

      /// <summary>
      /// Convertion to string implementation.
      /// </summary>
      /// <returns>String representation of object.</returns>
      [DispId(0x34)]
      public new string ToString()
      {
          return "ResponseColorIconRGB";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x35)]
      public IMessage Clone()
      {
          // The default constructor supplies the response frame type and code; only the header and
          // payload bytes are copied from this message.
          ResponseColorIconRGB msg = new ResponseColorIconRGB();
          byte[] pd = null;

          if (FieldPD != null)
          {
              pd = new byte[FieldPD.Length];
              for (int i = 0; i < FieldPD.Length; i++)
                  pd[i] = FieldPD[i];
          }
          msg.FieldPD = pd;

          byte[] info = null;

          if (FieldINFO != null)
          {
              info = new byte[FieldINFO.Length];
              for (int i = 0; i < FieldINFO.Length; i++)
                  info[i] = FieldINFO[i];
          }
          msg.FieldINFO = info;

          return msg;
      }

   } // Class ResponseColorIconRGB

} // Nit.Pelsario.Comm.Command
