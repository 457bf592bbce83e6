/*
 * Builds the EXECUTE form of the KeyPar message, which carries three payload bytes. The
 * parameterless constructor sets up the frame with a zero-filled three-byte FieldINFO. The
 * three-argument constructor chains to it, and then Init writes the actual bytes. Init also
 * mirrors the same values into the KO_Progr, KPar and KVal properties, so the bytes and the
 * properties agree. Clone copies the arrays into a new instance.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("46AD994E-9DF0-48de-B6AD-0A999A681422")]
   public class ExecuteKeyPar : KeyPar, IMessage, IParse {
      public ExecuteKeyPar() :
         base() {
         this.FieldFT = Message.EXECUTE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[3];
      }

      public ExecuteKeyPar(byte ko_Progr, byte kPar, byte kVal) :
         this() {
         this.Init(ko_Progr, kPar, kVal);
      }

      [DispId(50)]
      public void Init(byte ko_Progr, byte kPar, byte kVal) {
         this.FieldFT = Message.EXECUTE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[] {ko_Progr, kPar, kVal};

         this.KO_Progr = ko_Progr;
         this.KPar = kPar;
         this.KVal = kVal;
      }

      [DispId(51)]
      public string ToString() { return "ExecuteKeyPar"; }

      [DispId(52)]
      public IMessage Clone() {
         ExecuteKeyPar ret = new ExecuteKeyPar();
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
