/*
 * Response form of the key-code list message with a one-byte FieldPD of 1, alongside FieldFT
 * RESPONSE and FieldFC 0xb5; the _2 to _4 classes differ only in that byte.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("91265f21-f0cd-4fb6-9580-10390bae1721")]
    public class ResponseAllKeyCode_1 : AllKeyCode, IMessage, IParse
    {
        public ResponseAllKeyCode_1()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            // AllKeyCode never rewrites FieldPD outside ASK, so this single byte is what the
            // message keeps.
            base.FieldPD = buffer2;
        }

        public ResponseAllKeyCode_1(byte[] AllKeyCodeIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
            this.Init(AllKeyCodeIN);
        }

        private ResponseAllKeyCode_1(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is built through the byte-array constructor from AllKeyCodeData, keeping
            // the same fixed header.
            return new ResponseAllKeyCode_1(base.AllKeyCodeData);
        }

        public string ToString()
        {
            return "ResponseAllKeyCode_1";
        }
    }
}
