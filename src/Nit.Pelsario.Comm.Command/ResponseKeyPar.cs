/*
 * Builds the RESPONSE form of the KeyPar message, with code byte 0x8d and three payload bytes. The
 * parameterless constructor leaves FieldINFO zero-filled, and the three-argument one chains to it
 * and hands its values to Init. Init sets the frame again, stores the bytes in FieldINFO and
 * copies them into KO_Progr, KPar and KVal. Clone gives a new instance with its own copies of the
 * arrays.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("D4755674-4D5D-46f6-9FEA-FBF1F62E0199")]
   public class ResponseKeyPar : KeyPar, IMessage, IParse {
      public ResponseKeyPar() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[3];
      }

      public ResponseKeyPar(byte ko_Progr, byte kPar, byte kVal) :
         this() {
         this.Init(ko_Progr, kPar, kVal);
      }

      [DispId(50)]
      public void Init(byte ko_Progr, byte kPar, byte kVal) {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[] {ko_Progr, kPar, kVal};

         this.KO_Progr = ko_Progr;
         this.KPar = kPar;
         this.KVal = kVal;
      }

      [DispId(51)]
      public string ToString() { return "ResponseKeyPar"; }

      [DispId(52)]
      public IMessage Clone() {
         // The default constructor supplies FieldFT and FieldFC. The loops below then replace its
         // FieldPD and FieldINFO with copies of this object's arrays.
         ResponseKeyPar ret = new ResponseKeyPar();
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
