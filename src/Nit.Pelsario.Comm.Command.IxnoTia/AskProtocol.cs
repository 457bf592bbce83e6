/*
 * Ask form of the protocol message, with FieldFT ASK, FieldFC 0xc2 and FieldPD a single zero byte.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("37425a67-0852-4bb4-9e8f-2534f6d67d17")]
    public class AskProtocol : Protocol, IMessage, IParse
    {
        public AskProtocol()
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 0xc2;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            base.FieldPD = buffer2;
        }

        private AskProtocol(Protocol sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Protocol.UpdateFieldINFO writes nothing for ASK, so a default instance is returned
            // as the clone.
            return new AskProtocol();
        }

        public string ToString()
        {
            return "AskProtocol";
        }
    }
}
