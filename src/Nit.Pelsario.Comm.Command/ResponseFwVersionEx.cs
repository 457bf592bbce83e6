/*
 * Builds and decodes a firmware-version response whose INFO holds four bytes: a module index, then
 * version, release and build. The constructor and Init both set the response type, FC byte 0x81
 * and FieldPD {4}. Init then writes the four bytes and mirrors them into ModuleIndex and the
 * inherited version properties. Assigning FieldINFO through this class decodes the same layout,
 * which Clone uses on its copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5E83E20F-6ED7-4C31-AA45-10F7ED40E0E3")]
    public class ResponseFwVersionEx : FwVersion, IMessage, IParse
    {
        private byte moduleIndex;

        /// <summary />
        public ResponseFwVersionEx()
            : base()
        {
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x81};
            base.FieldPD = new byte[]{0x4};
            // Assigned through base, so the decoding setter declared in this class does not run
            // and ModuleIndex keeps its default of 0.
            base.FieldINFO = new byte[4];
        }

        /// <summary />
        public ResponseFwVersionEx( byte moduleIndex, byte version, byte release, byte build)
            : this()
        {
            Init(moduleIndex, version,  release,  build);
        }

        /// <summary />
        [DispId(53)]
        public byte ModuleIndex
        {
            get { return moduleIndex; }
            set { moduleIndex = value; }
        }

        /// <summary />
        [DispId(50)]
        public void Init( byte moduleIndex, byte version, byte release, byte build)
        {
            // The header fields are set again, so Init restores them on an instance whose FieldFT,
            // FieldFC or FieldPD changed after construction.
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x81};
            base.FieldPD = new byte[]{0x4};
            byte[] fINFO = new byte[4];
            fINFO[0] = moduleIndex;
            fINFO[1] = version;
            fINFO[2] = release;
            fINFO[3] = build;
            // For example, Init(1, 2, 3, 4) stores INFO {1, 2, 3, 4}, then sets ModuleIndex 1,
            // Version 2, Release 3 and Build 4.
            base.FieldINFO = fINFO;

            this.ModuleIndex = moduleIndex;
            this.Version = version;
            this.Release = release;
            this.Build = build;
        }

        /// <summary />
        [DispId(54)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;
                // A null array, or one shorter than four bytes, is stored without touching
                // ModuleIndex, Version, Release or Build.
                if ((value != null) && (value.Length >= 4))
                {
                    this.ModuleIndex = value[0];
                    this.Version = value[1];
                    this.Release = value[2];
                    this.Build = value[3];
                }
            }
        }

        /// <summary />
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseFwVersionEx";
        }

        /// <summary />
        [DispId(52)]
        public new IMessage Clone()
        {
            ResponseFwVersionEx result= new ResponseFwVersionEx();
            byte[] fPD = null;
            if (FieldPD != null)
            {
                fPD = new byte[FieldPD.Length];
                for (int i = 0; i < FieldPD.Length; ++i)
                    fPD[i] = FieldPD[i];
            }
            result.FieldPD = fPD;
            byte[] fINFO = null;
            if (FieldINFO != null)
            {
                fINFO = new byte[FieldINFO.Length];
                for (int i = 0; i < FieldINFO.Length; ++i)
                    fINFO[i] = FieldINFO[i];
            }
            // This goes through this class's FieldINFO setter, so a copy of at least four bytes
            // sets the clone's ModuleIndex and version values.
            result.FieldINFO = fINFO;
            return result;
        }
    }
}
