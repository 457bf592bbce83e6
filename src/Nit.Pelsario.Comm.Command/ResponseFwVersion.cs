/*
 * Builds the response-type FwVersion message carrying three version bytes. The parameterless
 * constructor sets frame type RESPONSE, function code 0x81, PD 3 and a zeroed three-byte INFO, and
 * the three-argument constructor then calls Init to fill it. Clone copies only PD and INFO into a
 * fresh instance.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("380615B3-C548-437f-B055-505A4752B461")]
    public class ResponseFwVersion : FwVersion, IMessage, IParse
    {
        /// <summary />
        public ResponseFwVersion()
            : base()
        {
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x81};
            base.FieldPD = new byte[]{0x3};
            base.FieldINFO = new byte[3];
        }
        /// <summary />
        public ResponseFwVersion( byte version, byte release, byte build)
            : this()
        {
            Init(version,  release,  build);
        }
        /// <summary />
        [DispId(50)]
        public void Init( byte version, byte release, byte build)
        {
            // Init rewrites FT, FC and PD as well as INFO, so calling it on an instance whose
            // header fields were changed restores the response header.
            base.FieldFT =Message.RESPONSE;
            base.FieldFC = new byte[]{0x81};
            base.FieldPD = new byte[]{0x3};
            byte[] fINFO = new byte[3];
            // INFO holds the bytes in argument order: Init(2, 5, 17) gives {2, 5, 17}; the same
            // values are also stored in Version, Release and Build.
            fINFO[0] = version;
            fINFO[1] = release;
            fINFO[2] = build;
            base.FieldINFO = fINFO;
            this.Version = version;
            this.Release = release;
            this.Build = build;
        }
        /// <summary />
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseFwVersion";
        }
        /// <summary />
        [DispId(52)]
        public new IMessage Clone()
        {
            ResponseFwVersion result= new ResponseFwVersion();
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
