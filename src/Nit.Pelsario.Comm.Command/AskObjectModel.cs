/*
 * Defines the ask-type ObjectModel request: the constructor sets the ASK frame type, function code
 * 0x80 and a one-byte PD of zero, the same function code the ObjectModel execute and response
 * messages use.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary />
    [Guid("11605681-1177-4d47-A4AC-3DCDBD50546B")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskObjectModel : ObjectModel, IMessage, IParse
    {
        /// <summary />
        public AskObjectModel()
            : base()
        {
            base.FieldFT = Message.ASK;
            base.FieldFC = new byte[]{0x80};
            base.FieldPD = new byte[]{0};
        }
        /// <summary />
        [DispId(50)]
        public new string ToString()
        {
            return "AskObjectModel";
        }
        /// <summary />
        [DispId(51)]
        public new IMessage Clone()
        {
            // Starts from a default instance and replaces its PD and INFO with element-by-element
            // copies of this object's arrays, so the two never share storage; a null array stays
            // null rather than becoming empty.
            AskObjectModel result= new AskObjectModel();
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
