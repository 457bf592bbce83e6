/*
 * Response form of the key-code list message whose one-byte FieldPD is 3, with FieldFT RESPONSE
 * and FieldFC 0xb5 as in the other key-code responses.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("03fe456b-dc77-426d-be80-a06bc289c34d")]
    public class ResponseAllKeyCode_3 : AllKeyCode, IMessage, IParse
    {
        public ResponseAllKeyCode_3()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 3;
            // AllKeyCode never rewrites FieldPD outside ASK, so this byte 3 is what the message
            // keeps.
            base.FieldPD = buffer2;
        }

        public ResponseAllKeyCode_3(byte[] AllKeyCodeIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 3;
            base.FieldPD = buffer2;
            this.Init(AllKeyCodeIN);
        }

        private ResponseAllKeyCode_3(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is built through the byte-array constructor from AllKeyCodeData, keeping
            // the same fixed header.
            return new ResponseAllKeyCode_3(base.AllKeyCodeData);
        }

        public string ToString()
        {
            return "ResponseAllKeyCode_3";
        }
    }
}
