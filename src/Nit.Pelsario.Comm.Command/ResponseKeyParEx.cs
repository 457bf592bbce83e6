/*
 * Builds and parses a key-parameter response whose four-byte FieldINFO holds, in order, a module
 * index, KO_Progr, KPar and KVal. Init writes the frame header fields and the info bytes, then the
 * matching properties. The hiding FieldINFO setter decodes received bytes into those properties.
 * The constructor and Clone both assign FieldINFO through that setter, so the properties are
 * filled from the bytes whenever there are at least four.
 */
namespace Nit.Pelsario.Comm.Command {
   using System;
   using System.Runtime.InteropServices;

   [ClassInterface(ClassInterfaceType.AutoDual), Guid("F383B681-6737-426D-988A-97F021BE2969")]
   public class ResponseKeyParEx : KeyPar, IMessage, IParse {
      private byte moduleIndex;

      public ResponseKeyParEx() :
         base() {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x04};
         // Goes through the decoding setter, so all four properties start at 0.
         this.FieldINFO = new byte[4];
      }

      public ResponseKeyParEx(byte moduleIndex, byte ko_Progr, byte kPar, byte kVal) :
         this() {
         this.Init(moduleIndex, ko_Progr, kPar, kVal);
      }

      [DispId(53)]
      public byte ModuleIndex {
         get { return this.moduleIndex; }
         set { this.moduleIndex = value; }
      }

      [DispId(50)]
      public void Init(byte moduleIndex, byte ko_Progr, byte kPar, byte kVal) {
         this.FieldFT = Message.RESPONSE;
         this.FieldFC = new byte[] {(byte)0x8d};
         this.FieldPD = new byte[] {(byte)0x04};
         // Stored through base to skip the decoding setter; the properties are set explicitly
         // below instead.
         base.FieldINFO = new byte[] {moduleIndex, ko_Progr, kPar, kVal};

         this.ModuleIndex = moduleIndex;
         this.KO_Progr = ko_Progr;
         this.KPar = kPar;
         this.KVal = kVal;
      }

      [DispId(54)]
      public new byte[] FieldINFO {
         get { return base.FieldINFO; }
         set {
            base.FieldINFO = value;
            // Null or shorter arrays are stored unchanged but leave the properties as they were.
            if ((value != null) && (value.Length >= 4)) {
               this.ModuleIndex = value[0];
               this.KO_Progr = value[1];
               this.KPar = value[2];
               this.KVal = value[3];
            }
         }
      }

      [DispId(51)]
      public new string ToString() { return "ResponseKeyParEx"; }

      [DispId(52)]
      public new IMessage Clone() {
         ResponseKeyParEx ret = new ResponseKeyParEx();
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
