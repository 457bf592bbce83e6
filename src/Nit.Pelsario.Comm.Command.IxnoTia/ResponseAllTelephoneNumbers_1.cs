/*
 * Response form of the telephone-number list message whose FieldPD is the single byte 1, with
 * FieldFT RESPONSE and FieldFC 0xbb.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("810128e9-dfaa-4b04-99d3-97535570ce10")]
    public class ResponseAllTelephoneNumbers_1 : AllTelephoneNumbers, IMessage, IParse
    {
        public ResponseAllTelephoneNumbers_1()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            // The parameterless constructor sets only the header and makes no Init call.
            base.FieldPD = buffer2;
        }

        public ResponseAllTelephoneNumbers_1(byte[] AllTelephoneNumbersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
            // The header fields are set before Init so it runs against this message's own FieldFT
            // and FieldPD.
            this.Init(AllTelephoneNumbersIN);
        }

        private ResponseAllTelephoneNumbers_1(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Builds the clone from AllTelephoneNumbersData through the byte-array constructor, so
            // it gets the same fixed header.
            return new ResponseAllTelephoneNumbers_1(base.AllTelephoneNumbersData);
        }

        public string ToString()
        {
            return "ResponseAllTelephoneNumbers_1";
        }
    }
}
