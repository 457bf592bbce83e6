/*
 * Builds the response-type ObjectModel message carrying a 16-bit ModObj value and a BrandLine
 * byte. The parameterless constructor sets RESPONSE, function code 0x80, PD 3 and a zeroed
 * three-byte INFO, and the two-argument constructor chains to it before calling Init. Init packs
 * both values into INFO and mirrors them in the ModObj and BrandLine properties; Clone copies only
 * the arrays.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DCDCF30C-0D1E-47d1-87A7-78D510C0B74B")]
    public class ResponseObjectModel : ObjectModel, IMessage, IParse
    {
        /// <summary />
        public ResponseObjectModel()
            : base()
        {
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x80};
            base.FieldPD = new byte[]{0x3};
            base.FieldINFO = new byte[3];
        }
        /// <summary />
        public ResponseObjectModel( ushort modObj, byte brandLine)
            : this()
        {
            // Casting ushort to short keeps the bit pattern and Init casts back, so 0x8000 passes
            // through as -32768 and is packed unchanged.
            Init((short)modObj,  brandLine);
        }
        /// <summary />
        [DispId(50)]
        public void Init( short modObj, byte brandLine)
        {
            base.FieldFC = new byte[]{0x80};
            base.FieldPD = new byte[]{0x3};
            byte[] fINFO = new byte[3];
            // ModObj is stored low byte first here: 0x1234 gives INFO[0]=0x34, INFO[1]=0x12,
            // INFO[2]=brandLine.
            fINFO[1] = (byte)((ushort)modObj >> 8);
            fINFO[0] = (byte)((ushort)modObj);
            fINFO[2] = brandLine;
            base.FieldINFO = fINFO;
            this.ModObj = modObj;
            this.BrandLine = brandLine;
        }
        /// <summary />
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseObjectModel";
        }
        /// <summary />
        [DispId(52)]
        public new IMessage Clone()
        {
            ResponseObjectModel result= new ResponseObjectModel();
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
