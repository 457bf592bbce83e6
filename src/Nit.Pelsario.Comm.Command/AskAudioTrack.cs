/*
 * Defines the ask-type AudioTrack message: the constructor fixes the frame type, function code
 * 0x74 and a one-byte PD of zero, and Clone gives a copy whose arrays are independent of the
 * source.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("77E02BE6-1B1B-4ef2-B184-AF256BA52D6D")]

    public class AskAudioTrack : AudioTrack, IMessage, IParse
    {
        /// <summary />
        public AskAudioTrack()
            : base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[]{0x74};
            base.FieldPD = new byte[]{0};
        }
        /// <summary />
        [DispId(50)]
        public new string ToString()
        {
            return "AskAudioTrack";
        }
        /// <summary />
        [DispId(51)]
        public new IMessage Clone()
        {
            // FT and FC come from the new instance's constructor; only PD and INFO are copied
            // element by element, so edits to either object never reach the other and a null array
            // stays null.
            AskAudioTrack result=new AskAudioTrack();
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
