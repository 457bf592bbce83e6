using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
   /// <summary>
   /// Clock master enabling request.
   /// </summary>
   [Guid("83F38DE7-9A54-4cd2-97AC-C0B96DA3E49A")]
   [ClassInterface(ClassInterfaceType.AutoDual)]
   public class AskIsMasterClock : IsMasterClock, IMessage, IParse
   {
      /// <summary>
      /// Costructor.
      /// </summary>
      public AskIsMasterClock()
      {
          // The code byte is the character code of 'w', 0x77.
          FieldFT = (byte)Message.Type.Ask;
          FieldFC = new byte[1] { (byte)'w' };
          // Clone replaces this default byte with a copy of the source payload, or with null if
          // the source has none.
          FieldPD = new byte[1] { 0x00 };
      }

      /// <summary>
      /// Convertion to string implementation.
      /// </summary>
      /// <returns>String representation of object.</returns>
      [DispId(0x32)]
      public new string ToString()
      {
          return "AskIsMasterClock";
      }

      /// <summary>
      /// Makes a clone of this message (deep copy).
      /// </summary>
      /// <returns>Clone message.</returns>
      [DispId(0x33)]
      public IMessage Clone()
      {
          // Only the two arrays are copied, each into a fresh buffer, so neither message sees the
          // other's later edits.
          AskIsMasterClock msg = new AskIsMasterClock();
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

   } // Class AskIsMasterClock

} // Nit.Pelsario.Comm.Command
