/*
 * Builds and decodes a response whose four INFO bytes are a module index followed by three
 * configuration bytes. The constructor sets the response type, FC byte 0x84 and FieldPD {4}. Init
 * fills INFO from its arguments. Assigning FieldINFO decodes the same four positions back into
 * ModuleIndex and the inherited Cfg properties, and Clone relies on that setter.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("1D9B3CA0-9075-44F4-AD95-2439305BF6DE")]
   public class ResponseConfigValues7To12Ex : ConfigValues7To12, IMessage, IParse {
      private byte moduleIndex;

      public ResponseConfigValues7To12Ex() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x84};
         this.FieldPD = new byte[] {(byte)0x04};
         // This goes through the FieldINFO setter declared below, so a new instance starts with
         // ModuleIndex and the three Cfg values set to zero.
         this.FieldINFO = new byte[4];
      }

      public ResponseConfigValues7To12Ex(byte moduleIndex, byte cfg12_11, byte cfg10_9, byte cfg8_7) :
         this() {
         this.Init(moduleIndex, cfg12_11, cfg10_9, cfg8_7);
      }

      [DispId(53)]
      public byte ModuleIndex {
         get { return this.moduleIndex; }
         set { this.moduleIndex = value; }
      }

      [DispId(50)]
      public void Init(byte moduleIndex, byte cfg12_11, byte cfg10_9, byte cfg8_7) {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {0x84};
         this.FieldPD = new byte[] {(byte)0x04};
         // Writes through base to skip decoding, then sets the four properties directly. For
         // example, Init(2, 0x10, 0x20, 0x30) gives INFO {2, 0x10, 0x20, 0x30} and ModuleIndex 2.
         base.FieldINFO = new byte[] {moduleIndex, cfg12_11, cfg10_9, cfg8_7};

         this.ModuleIndex = moduleIndex;
         this.Cfg12_11 = cfg12_11;
         this.Cfg10_9 = cfg10_9;
         this.Cfg8_7 = cfg8_7;
      }

      [DispId(54)]
      public new byte[] FieldINFO {
         get { return base.FieldINFO; }
         set {
            base.FieldINFO = value;
            // A null array, or one shorter than four bytes, is stored as it is but leaves
            // ModuleIndex and the Cfg values unchanged.
            if ((value != null) && (value.Length >= 4)) {
               this.ModuleIndex = value[0];
               this.Cfg12_11 = value[1];
               this.Cfg10_9 = value[2];
               this.Cfg8_7 = value[3];
            }
         }
      }

      [DispId(51)]
      public new string ToString() { return "ResponseConfigValues7To12Ex"; }

      [DispId(52)]
      public new IMessage Clone() {
         // FieldFT and FieldFC are not copied; the clone takes them from its constructor.
         ResponseConfigValues7To12Ex ret = new ResponseConfigValues7To12Ex();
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
