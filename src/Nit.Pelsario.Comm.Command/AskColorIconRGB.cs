using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Color icon request.
   /// </summary>
   [Guid("7544D9EC-1BCF-4aed-A16B-87AA56809FAD")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class AskColorIconRGB : ColorIconRGB, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public AskColorIconRGB()
      {
          // The char literal casts to its character code, so the code byte here is 0x6C.
          FieldFT = (byte)Message.Type.Ask;
          FieldFC = new byte[1] { (byte)'l' };
          // One zero byte by default; Clone overwrites it with a copy of the source payload, which
          // may be null.
          FieldPD = new byte[1] { 0x00 };
      }

      /// <summary>
      /// Convertion to string implementation.
      /// </summary>
      /// <returns>String representation of object.</returns>
      [DispId(0x32)]
      public new string ToString()
      {
          return "AskColorIconRGB";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x33)]
      public IMessage Clone()
      {
          // The constructor supplies type and code; only the two arrays are copied, each into a
          // fresh buffer, so neither message sees the other's edits.
          AskColorIconRGB msg = new AskColorIconRGB();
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

   } // Class AskColorIconRGB

} // Nit.Pelsario.Comm.Command
