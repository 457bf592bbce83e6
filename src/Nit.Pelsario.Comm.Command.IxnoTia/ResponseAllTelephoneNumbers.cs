/*
 * Response form of the telephone-number list message, with FieldFT RESPONSE, FieldFC 0xbb and a
 * three-byte FieldPD of [5, 0, 0].
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("5b247574-a8e7-4162-92d6-2f7a74910dd2")]
    public class ResponseAllTelephoneNumbers : AllTelephoneNumbers, IMessage, IParse
    {
        public ResponseAllTelephoneNumbers()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            // Unlike the key-code and parameter responses, index 2 is left at 0 here rather than
            // 0x22.
            base.FieldPD = buffer2;
        }

        public ResponseAllTelephoneNumbers(byte[] AllTelephoneNumbersIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            base.FieldPD = buffer2;
            // Init comes last, after FieldFT, FieldFC and FieldPD are in place.
            this.Init(AllTelephoneNumbersIN);
        }

        private ResponseAllTelephoneNumbers(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is made by passing AllTelephoneNumbersData to the byte-array constructor,
            // which calls Init.
            return new ResponseAllTelephoneNumbers(base.AllTelephoneNumbersData);
        }

        public string ToString()
        {
            return "ResponseAllTelephoneNumbers";
        }
    }
}
