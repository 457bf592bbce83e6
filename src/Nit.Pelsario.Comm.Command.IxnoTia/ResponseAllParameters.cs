/*
 * Response form of the all-parameters message, carrying parameter bytes with FieldFT RESPONSE and
 * FieldFC 0x8d.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("6c877176-b91d-4ac6-ae8c-0942a2deb061")]
    public class ResponseAllParameters : AllParameters, IMessage, IParse
    {
        public ResponseAllParameters()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0x8d;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            // Three bytes are needed for the AllParameters build to run; it replaces index 2 with
            // the wrapped length, so 10 data bytes give 12.
            base.FieldPD = buffer2;
        }

        public ResponseAllParameters(byte[] AllParametersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0x8d;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            base.FieldPD = buffer2;
            this.Init(AllParametersIN);
        }

        private ResponseAllParameters(AllParameters sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The prefix-free AllParametersData goes back through Init, which re-adds [0, 13] and
            // recomputes FieldPD[2].
            return new ResponseAllParameters(base.AllParametersData);
        }

        public string ToString()
        {
            return "ResponseAllParameters";
        }
    }
}
