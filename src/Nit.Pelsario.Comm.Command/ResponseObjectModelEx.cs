/*
 * Builds and parses an object-model response whose four-byte FieldINFO is a module index, a 16-bit
 * ModObj sent high byte first, and BrandLine. Init packs those bytes and sets the properties. The
 * hiding FieldINFO setter unpacks received bytes back into them. Clone copies FieldPD and
 * FieldINFO into new arrays and assigns FieldINFO through that setter, so the copy's properties
 * are decoded again.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("51F38864-A181-4717-9FF1-1533B3C3169D")]
    public class ResponseObjectModelEx : ObjectModel, IMessage, IParse
    {
        private byte moduleIndex;

        /// <summary />
        public ResponseObjectModelEx()
            : base()
        {
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x80};
            base.FieldPD = new byte[]{0x4};
            // Written through base, so the decoding setter does not run here and ModuleIndex keeps
            // its field default of 0.
            base.FieldINFO = new byte[4];
        }

        /// <summary />
        public ResponseObjectModelEx( byte moduleIndex, ushort modObj, byte brandLine)
            : this()
        {
            // The ushort is reinterpreted as short: 0xFFFE becomes -2, and Init turns it back into
            // the same two bytes.
            Init(moduleIndex, (short)modObj,  brandLine);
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
        public void Init( byte moduleIndex, short modObj, byte brandLine)
        {
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x80};
            base.FieldPD = new byte[]{0x4};
            byte[] fINFO = new byte[4];
            fINFO[0] = moduleIndex;
            // Casting to ushort first keeps the bit pattern, so modObj -2 (0xFFFE) yields bytes FF
            // FE, and 0x1234 yields 12 34.
            fINFO[1] = (byte)((ushort)modObj >> 8);
            fINFO[2] = (byte)((ushort)modObj);
            fINFO[3] = brandLine;
            // Set through base to avoid decoding; the properties are then assigned from the
            // arguments.
            base.FieldINFO = fINFO;

            this.ModuleIndex = moduleIndex;
            this.ModObj = modObj;
            this.BrandLine = brandLine;
        }

        /// <summary />
        [DispId(54)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;
                // A null or short array is stored, but the properties are left untouched.
                if ((value != null) && (value.Length >= 4))
                {
                    this.ModuleIndex = value[0];
                    // The shift is done in int and then narrowed: FF FE gives 0xFFFE, which the
                    // short cast turns into -2, matching what Init wrote.
                    this.ModObj = (short)((value[1] << 8) | value[2]);
                    this.BrandLine = value[3];
                }
            }
        }

        /// <summary />
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseObjectModelEx";
        }

        /// <summary />
        [DispId(52)]
        public new IMessage Clone()
        {
            ResponseObjectModelEx result= new ResponseObjectModelEx();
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
            result.FieldINFO = fINFO;
            return result;
        }
    }
}
