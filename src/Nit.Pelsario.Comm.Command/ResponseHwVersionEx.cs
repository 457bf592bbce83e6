/*
 * Builds and parses a hardware-version response whose four-byte FieldINFO holds a module index,
 * then version, release and build. Init writes the frame type, function code, FieldPD and
 * FieldINFO together, then sets the typed properties. The hiding FieldINFO setter works the other
 * way, decoding received bytes into those properties. Clone copies the byte arrays and lets the
 * new instance's FieldINFO setter rebuild its properties.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("F2D30ADB-5BCB-4E03-86AF-24D8530F02A9")]
   public class ResponseHwVersionEx : HwVersion, IMessage, IParse {
      private byte moduleIndex;

      public ResponseHwVersionEx() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x82};
         this.FieldPD = new byte[] {(byte)0x04};
         // This assignment goes through the decoding setter below, so the four zero bytes also set
         // ModuleIndex, Version, Release and Build to 0.
         this.FieldINFO = new byte[4];
      }

      public ResponseHwVersionEx(byte moduleIndex, byte version, byte release, byte build) :
         this() {
         this.Init(moduleIndex, version, release, build);
      }

      [DispId(53)]
      public byte ModuleIndex {
         get { return this.moduleIndex; }
         set { this.moduleIndex = value; }
      }

      [DispId(50)]
      public void Init(byte moduleIndex, byte version, byte release, byte build) {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x82};
         this.FieldPD = new byte[] {(byte)0x04};
         // Written through base so the decoding setter is skipped, which is why the four
         // properties are assigned one by one afterwards.
         base.FieldINFO = new byte[] {moduleIndex, version, release, build};

         this.ModuleIndex = moduleIndex;
         this.Version = version;
         this.Release = release;
         this.Build = build;
      }

      [DispId(54)]
      public new byte[] FieldINFO {
         get { return base.FieldINFO; }
         set {
            base.FieldINFO = value;
            // A null array or one shorter than four bytes is still stored, but the properties keep
            // their previous values.
            if ((value != null) && (value.Length >= 4)) {
               this.ModuleIndex = value[0];
               this.Version = value[1];
               this.Release = value[2];
               this.Build = value[3];
            }
         }
      }

      [DispId(51)]
      public new string ToString() { return "ResponseHwVersionEx"; }

      [DispId(52)]
      public new IMessage Clone() {
         // The clone's frame type and function code come from this constructor, not from the
         // source. Only FieldPD and FieldINFO are copied, each into a new array.
         ResponseHwVersionEx ret = new ResponseHwVersionEx();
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
