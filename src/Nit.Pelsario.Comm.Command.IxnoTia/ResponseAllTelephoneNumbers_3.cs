/*
 * Response form of the telephone-number list message whose FieldPD is the single byte 3, with
 * FieldFT RESPONSE and FieldFC 0xbb.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("54ad6fba-8e2e-48fc-ba17-7d194b6dd365")]
    public class ResponseAllTelephoneNumbers_3 : AllTelephoneNumbers, IMessage, IParse
    {
        public ResponseAllTelephoneNumbers_3()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 3;
            // The parameterless constructor sets only the header and makes no Init call.
            base.FieldPD = buffer2;
        }

        public ResponseAllTelephoneNumbers_3(byte[] AllTelephoneNumbersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 3;
            base.FieldPD = buffer2;
            // The header fields are set before Init so it runs against this message's own FieldFT
            // and FieldPD.
            this.Init(AllTelephoneNumbersIN);
        }

        private ResponseAllTelephoneNumbers_3(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Builds the clone from AllTelephoneNumbersData through the byte-array constructor, so
            // it gets the same fixed header.
            return new ResponseAllTelephoneNumbers_3(base.AllTelephoneNumbersData);
        }

        public string ToString()
        {
            return "ResponseAllTelephoneNumbers_3";
        }
    }
}
