/*
 * Response form of the telephone-number list message whose FieldPD is the single byte 2, with
 * FieldFT RESPONSE and FieldFC 0xbb.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("305ef17f-6451-4632-b0f1-39694eab2be2")]
    public class ResponseAllTelephoneNumbers_2 : AllTelephoneNumbers, IMessage, IParse
    {
        public ResponseAllTelephoneNumbers_2()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 2;
            // The parameterless constructor sets only the header and makes no Init call.
            base.FieldPD = buffer2;
        }

        public ResponseAllTelephoneNumbers_2(byte[] AllTelephoneNumbersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 2;
            base.FieldPD = buffer2;
            // The header fields are set before Init so it runs against this message's own FieldFT
            // and FieldPD.
            this.Init(AllTelephoneNumbersIN);
        }

        private ResponseAllTelephoneNumbers_2(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Builds the clone from AllTelephoneNumbersData through the byte-array constructor, so
            // it gets the same fixed header.
            return new ResponseAllTelephoneNumbers_2(base.AllTelephoneNumbersData);
        }

        public string ToString()
        {
            return "ResponseAllTelephoneNumbers_2";
        }
    }
}
