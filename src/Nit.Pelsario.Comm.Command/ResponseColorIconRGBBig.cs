/*
 * Builds and parses response frames for larger RGB icons, where the index, width and height each
 * take two big-endian bytes ahead of three bytes per pixel. Init encodes its arguments into the
 * payload and a three-byte length header. The FieldINFO setter decodes received bytes into the
 * properties, and Clone copies the bytes so that setter rebuilds them.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Color icon response message.
   /// </summary>
   [Guid("EEEDA868-98FA-432d-A109-74EC25B7EC2D")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class ResponseColorIconRGBBig : ColorIconRGBBig, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public ResponseColorIconRGBBig()
      {
          FieldFT = (byte)Message.Type.Response;
          FieldFC = new byte[1] { (byte)'p' };
          FieldPD = new byte[3] { 0x05, 0x00, 0x00 };
      }

      /// <summary>
      /// Full constructor.
      /// </summary>
      public ResponseColorIconRGBBig(ushort iconProgressiveIndex,
         ushort widthPixel, ushort heightPixel, byte[] bitmapArray)
         : this()
      {
          // The ushort arguments become short with the same bits, so a width of 40000 is held as a
          // negative property but still encodes as 0x9C, 0x40.
          Init((short)iconProgressiveIndex, (short)widthPixel, (short)heightPixel,
             ref bitmapArray);
      }

      /// <summary>
      /// Initialization.
      /// </summary>
      [DispId(0x32)]
      public void Init(short iconProgressiveIndex, short widthPixel, short heightPixel, ref byte[] bitmapArray)
      {
          long bitmapLength = 0;
          // Six prefix bytes are added here: 10x10 pixels gives 10*10*3+6 = 306 = 0x0132, so the
          // header becomes 0x05, 0x01, 0x32, and only the low 16 bits of larger results survive.
          long pdLength = widthPixel * heightPixel * 3 + 6;

          if (bitmapArray != null)
              bitmapLength = bitmapArray.Length;

          FieldPD = new byte[3] { 0x05, (byte)(pdLength >> 8), (byte)pdLength };
          // The payload length comes from the bitmap given, so it agrees with the header only when
          // the bitmap holds width*height*3 bytes.
          byte[] infoData = new byte[6 + bitmapLength];
          infoData[0] = (byte)(iconProgressiveIndex >> 8);
          infoData[1] = (byte)iconProgressiveIndex;
          infoData[2] = (byte)(widthPixel >> 8);
          infoData[3] = (byte)widthPixel;
          infoData[4] = (byte)(heightPixel >> 8);
          infoData[5] = (byte)heightPixel;

          for (int i = 0; i < bitmapLength; i++)
          {
              infoData[6 + i] = bitmapArray[i];
          }

          // Writing base.FieldINFO bypasses this class's setter, so the properties are assigned
          // from the arguments below rather than parsed back.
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
      /// byte[2..3] larghezza immagine
      /// byte[4..5] altezza immagine
      /// byte[6...] dati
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
              // Below six bytes the payload is stored, but the parsed properties keep their
              // earlier values.
              if (value != null && value.Length >= 6)
              {
                  byte[] word = new byte[2];

                  // Each field is big-endian on the wire and is reversed into word for
                  // BitConverter on a little-endian host, so bytes 0x01, 0x40 read as 320; values
                  // above 32767 come back negative.
                  word[1] = FieldINFO[0];
                  word[0] = FieldINFO[1];
                  IconProgressiveIndex = BitConverter.ToInt16(word, 0);
                  word[1] = FieldINFO[2];
                  word[0] = FieldINFO[3];
                  WidthPixel = BitConverter.ToInt16(word, 0);
                  word[1] = FieldINFO[4];
                  word[0] = FieldINFO[5];
                  HeightPixel = BitConverter.ToInt16(word, 0);
                  BitmapArray = new byte[FieldINFO.Length - 6];

                  for (int i = 6; i < FieldINFO.Length; i++)
                  {
                      BitmapArray[i - 6] = FieldINFO[i];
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
          return "ResponseColorIconRGBBig";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x35)]
      public IMessage Clone()
      {
          ResponseColorIconRGBBig msg = new ResponseColorIconRGBBig();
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
          // Assigning through this class's setter reparses the copied payload, so the clone's
          // dimensions and bitmap follow from its bytes.
          msg.FieldINFO = info;

          return msg;
      }

   } // Class ResponseColorIconRGBBig

} // Nit.Pelsario.Comm.Command
