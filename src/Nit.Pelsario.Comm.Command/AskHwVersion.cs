/*
 * Defines the ASK form of the HwVersion message for COM callers. The constructor sets FieldFT to
 * Message.ASK, the code byte 0x82 and a single zero FieldPD byte, and Clone yields an independent
 * copy.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [Guid("C0100B1C-EED3-44fb-BC07-CDAD13651F1B"), ClassInterface(ClassInterfaceType.AutoDual)]
   public class AskHwVersion : HwVersion, IMessage, IParse {
      public AskHwVersion() {
         this.FieldFT = Message.ASK;
         this.FieldFC = new byte[] {(byte)0x82};
         this.FieldPD = new byte[] {(byte)0x00};
      }

      [DispId(50)]
      public string ToString() { return "AskHwVersion"; }

      [DispId(51)]
      public IMessage Clone() {
         AskHwVersion ret = new AskHwVersion();
         byte[] pd = null;

         // Copying byte by byte gives the clone its own arrays, so a later write to one instance's
         // FieldPD or FieldINFO does not show in the other.
         if (this.FieldPD != null) {
            pd = new byte[this.FieldPD.Length];
            for (int i = 0; i < this.FieldPD.Length; i ++)
               pd[i] = this.FieldPD[i];
         }
         ret.FieldPD = pd;

         byte[] info = null;
         if (this.FieldINFO != null) {
            info = new byte[this.FieldINFO.Length];
            for (int i = 0; i < this.FieldINFO.Length; i++)
               info[i] = this.FieldINFO[i];
         }
         ret.FieldINFO = info;
         return ret;
      }
   }
}
