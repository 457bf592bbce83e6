/*
 * Builds the RESPONSE form of the HwVersion message, whose three payload bytes are version,
 * release and build. The default constructor prepares the frame with code 0x82 and a zeroed
 * three-byte FieldINFO. The three-argument constructor chains to it and then calls Init. Init
 * rewrites the whole frame and keeps FieldINFO and the Version, Release and Build properties in
 * step.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("A8C516A9-1738-4e3d-8D88-8A38393133B8")]
   public class ResponseHwVersion : HwVersion, IMessage, IParse {
      public ResponseHwVersion() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x82};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[3];
      }

      public ResponseHwVersion(byte version, byte release, byte build) :
         this() {
         this.Init(version, release, build);
      }

      [DispId(50)]
      public void Init(byte version, byte release, byte build) {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x82};
         this.FieldPD = new byte[] {(byte)0x03};
         this.FieldINFO = new byte[] {version, release, build};

         this.Version = version;
         this.Release = release;
         this.Build = build;
      }

      [DispId(51)]
      public string ToString() { return "ResponseHwVersion"; }

      [DispId(52)]
      public IMessage Clone() {
         ResponseHwVersion ret = new ResponseHwVersion();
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
