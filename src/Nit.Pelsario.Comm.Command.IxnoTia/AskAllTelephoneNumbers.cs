/*
 * Ask form of the telephone-number list message, fixing FieldFT to ASK, FieldFC to 0xbb and
 * FieldPD to a single zero byte.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("c8b4de4d-3cf3-49e8-8da8-5b27d6354b39")]
    public class AskAllTelephoneNumbers : AllTelephoneNumbers, IMessage, IParse
    {
        public AskAllTelephoneNumbers()
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 0xbb;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            base.FieldPD = buffer2;
        }

        private AskAllTelephoneNumbers(AllTelephoneNumbers sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Returns a new default instance, so the clone carries only the constructor's fixed
            // fields.
            return new AskAllTelephoneNumbers();
        }

        public string ToString()
        {
            return "AskAllTelephoneNumbers";
        }
    }
}
