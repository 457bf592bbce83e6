using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Color icon request.
   /// </summary>
   [Guid("2090AEA9-BB60-4414-800C-EBDFEDC0D9DB")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class AskColorIconRGBBig : ColorIconRGBBig, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public AskColorIconRGBBig()
      {
          // The char literal casts to its character code, so the code byte here is 0x70.
          FieldFT = (byte)Message.Type.Ask;
          FieldFC = new byte[1] { (byte)'p' };
          FieldPD = new byte[1] { 0x00 };
      }

      /// <summary>
      /// Convertion to string implementation.
      /// </summary>
      /// <returns>String representation of object.</returns>
      [DispId(0x32)]
      public new string ToString()
      {
          return "AskColorIconRGBBig";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x33)]
      public IMessage Clone()
      {
          // Type and code come from the constructor; only payload and info are copied, each into a
          // new array, and a null array stays null.
          AskColorIconRGBBig msg = new AskColorIconRGBBig();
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
          // An empty source array yields an empty, distinct array rather than null.
          msg.FieldINFO = info;

          return msg;
      }

   } // Class AskColorIconRGBBig

} // Nit.Pelsario.Comm.Command
