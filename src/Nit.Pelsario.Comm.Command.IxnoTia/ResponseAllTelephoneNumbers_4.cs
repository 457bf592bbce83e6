/*
 * Response form of the telephone-number list message whose FieldPD is the single byte 4, with
 * FieldFT RESPONSE and FieldFC 0xbb.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("d6ad1122-48cc-41d4-acf9-4a33e3ce73ff")]
    public class ResponseAllTelephoneNumbers_4 : AllTelephoneNumbers, IMessage, IParse
    {
        public ResponseAllTelephoneNumbers_4()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 4;
            // The parameterless constructor sets only the header and makes no Init call.
            base.FieldPD = buffer2;
        }

        public ResponseAllTelephoneNumbers_4(byte[] AllTelephoneNumbersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 4;
            base.FieldPD = buffer2;
            // The header fields are set before Init so it runs against this message's own FieldFT
            // and FieldPD.
            this.Init(AllTelephoneNumbersIN);
        }

        private ResponseAllTelephoneNumbers_4(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Builds the clone from AllTelephoneNumbersData through the byte-array constructor, so
            // it gets the same fixed header.
            return new ResponseAllTelephoneNumbers_4(base.AllTelephoneNumbersData);
        }

        public string ToString()
        {
            return "ResponseAllTelephoneNumbers_4";
        }
    }
}
