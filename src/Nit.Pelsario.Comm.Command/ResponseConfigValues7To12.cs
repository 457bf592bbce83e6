/*
 * Builds the RESPONSE form of ConfigValues7To12 with three payload bytes. The constructor sets the
 * frame and a zero-filled three-byte FieldINFO. The three-argument constructor then calls Init,
 * which stores the bytes in FieldINFO and in the matching Cfg properties. Clone deep-copies
 * FieldPD and FieldINFO into a fresh instance.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("A4AE3D65-0849-49ad-8789-82D3FC219545")]
   public class ResponseConfigValues7To12 : ConfigValues7To12, IMessage, IParse {
      public ResponseConfigValues7To12() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x84};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[3];
      }

      public ResponseConfigValues7To12(byte cfg12_11, byte cfg10_9, byte cfg8_7) :
         this() {
         this.Init(cfg12_11, cfg10_9, cfg8_7);
      }

      [DispId(50)]
      public void Init(byte cfg12_11, byte cfg10_9, byte cfg8_7) {
         this.FieldINFO = new byte[] {cfg12_11, cfg10_9, cfg8_7};

         this.Cfg12_11 = cfg12_11;
         this.Cfg10_9 = cfg10_9;
         this.Cfg8_7 = cfg8_7;
      }

      [DispId(51)]
      public string ToString() { return "ResponseConfigValues7To12"; }

      [DispId(52)]
      public IMessage Clone() {
         ResponseConfigValues7To12 ret = new ResponseConfigValues7To12();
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
