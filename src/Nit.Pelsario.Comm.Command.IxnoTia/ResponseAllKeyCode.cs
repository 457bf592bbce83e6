/*
 * Response form of the key-code list message, with FieldFT RESPONSE, FieldFC 0xb5 and a three-byte
 * FieldPD of [5, 0, 0x22].
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("fb34a89d-6430-4ae3-a04f-4de896feb995")]
    public class ResponseAllKeyCode : AllKeyCode, IMessage, IParse
    {
        public ResponseAllKeyCode()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            // The AllKeyCode build never touches FieldPD for a response, so these bytes stay as
            // set here.
            base.FieldPD = buffer2;
        }

        public ResponseAllKeyCode(byte[] AllKeyCodeIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xb5;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            base.FieldPD = buffer2;
            this.Init(AllKeyCodeIN);
        }

        private ResponseAllKeyCode(AllKeyCode sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Passes AllKeyCodeData, which is base.FieldINFO read without a rebuild, to the
            // byte-array constructor.
            return new ResponseAllKeyCode(base.AllKeyCodeData);
        }

        public string ToString()
        {
            return "ResponseAllKeyCode";
        }
    }
}
