/*
 * Defines the ask-type FwVersion request: the constructor fixes the frame type as ASK, function
 * code 0x81 and a single zero PD byte, and this class takes no caller-supplied values.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9AE1483A-C183-48c5-99B8-80F55701C711")]
    public class AskFwVersion : FwVersion, IMessage, IParse
    {
        /// <summary />
        public AskFwVersion()
            : base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[]{0x81};
            base.FieldPD = new byte[]{0};
        }
        /// <summary />
        [DispId(50)]
        public new string ToString()
        {
            // The method hides object.ToString instead of overriding it, so this name is returned
            // only when called through an AskFwVersion reference or through COM dispatch id 50.
            return "AskFwVersion";
        }
        /// <summary />
        [DispId(51)]
        public new IMessage Clone()
        {
            // Copies only PD and INFO into fresh arrays; FT and FC come from the new instance's
            // constructor.
            AskFwVersion result= new AskFwVersion();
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
