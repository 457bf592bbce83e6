/*
 * Response form of the key-code list message whose one-byte FieldPD is 4, with FieldFT RESPONSE
 * and FieldFC 0xb5 as in the other key-code responses.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("a31f320e-b8b7-4b23-a58e-3286faa487cd")]
    public class ResponseAllKeyCode_4 : AllKeyCode, IMessage, IParse
    {
        public ResponseAllKeyCode_4()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 4;
            // AllKeyCode never rewrites FieldPD outside ASK, so this byte 4 is what the message
            // keeps.
            base.FieldPD = buffer2;
        }

        public ResponseAllKeyCode_4(byte[] AllKeyCodeIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 4;
            base.FieldPD = buffer2;
            this.Init(AllKeyCodeIN);
        }

        private ResponseAllKeyCode_4(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is built through the byte-array constructor from AllKeyCodeData, keeping
            // the same fixed header.
            return new ResponseAllKeyCode_4(base.AllKeyCodeData);
        }

        public string ToString()
        {
            return "ResponseAllKeyCode_4";
        }
    }
}
