/*
 * Builds the ASK form of the ConfigValues7To12 message for COM callers through a dual interface.
 * The constructor sets FieldFT to Message.ASK, the code byte 0x84 and a single zero FieldPD byte.
 * Clone returns a new instance whose byte arrays are copies, not shared references.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("A47BD45B-95D6-4ee6-9003-3BBBDA7FB1F7")]
   public class AskConfigValues7To12 : ConfigValues7To12, IMessage, IParse {
      public AskConfigValues7To12() :
         base() {
         this.FieldFT = Message.ASK;
         this.FieldFC = new byte[] {0x84};
         this.FieldPD = new byte[] {(byte)0x00};
      }

      [DispId(50)]
      public string ToString() { return "AskConfigValues7To12"; }

      [DispId(51)]
      public IMessage Clone() {
         // The new instance takes FieldFT and FieldFC from its constructor. Only FieldPD and
         // FieldINFO are copied, element by element, and a null array stays null.
         AskConfigValues7To12 ret = new AskConfigValues7To12();
         byte[] pd = null;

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
