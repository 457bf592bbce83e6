/*
 * Defines the ASK form of the KeyPar message with code byte 0x8d and a single zero FieldPD byte,
 * plus a Clone that deep-copies the byte arrays into a new instance. FieldINFO is not assigned
 * here.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("C1C36BFD-B136-413b-A34A-276AECA1A226")]
   public class AskKeyPar : KeyPar, IMessage, IParse {
      public AskKeyPar() {
         this.FieldFT = Message.ASK;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x00};
      }

      [DispId(50)]
      public string ToString() { return "AskKeyPar"; }

      [DispId(51)]
      public IMessage Clone() {
         AskKeyPar ret = new AskKeyPar();
         byte[] pd = null;

         if (this.FieldPD != null) {
            pd = new byte[this.FieldPD.Length];
            for (int i = 0; i < this.FieldPD.Length; i ++)
               pd[i] = this.FieldPD[i];
         }
         ret.FieldPD = pd;

         byte[] info = null;
         // When FieldINFO is null, the clone's FieldINFO is null too rather than an empty array.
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
