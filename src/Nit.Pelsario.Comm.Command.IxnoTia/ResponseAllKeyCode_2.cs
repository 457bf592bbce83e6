/*
 * Response form of the key-code list message whose one-byte FieldPD is 2, with FieldFT RESPONSE
 * and FieldFC 0xb5 as in the other key-code responses.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("75949052-1a3d-42d4-8b3b-5573801090d1")]
    public class ResponseAllKeyCode_2 : AllKeyCode, IMessage, IParse
    {
        public ResponseAllKeyCode_2()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 2;
            // AllKeyCode never rewrites FieldPD outside ASK, so this byte 2 is what the message
            // keeps.
            base.FieldPD = buffer2;
        }

        public ResponseAllKeyCode_2(byte[] AllKeyCodeIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 2;
            base.FieldPD = buffer2;
            this.Init(AllKeyCodeIN);
        }

        private ResponseAllKeyCode_2(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is built through the byte-array constructor from AllKeyCodeData, keeping
            // the same fixed header.
            return new ResponseAllKeyCode_2(base.AllKeyCodeData);
        }

        public string ToString()
        {
            return "ResponseAllKeyCode_2";
        }
    }
}
