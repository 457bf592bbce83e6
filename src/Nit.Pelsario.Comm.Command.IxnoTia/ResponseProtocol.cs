/*
 * Response form of the protocol message, reporting one protocol index with FieldFT RESPONSE,
 * FieldFC 0xc2 and FieldPD [1].
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("50cb9606-6991-4f7a-95b5-0b687bad2198")]
    public class ResponseProtocol : Protocol, IMessage, IParse
    {
        public ResponseProtocol()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xc2;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            // Protocol's non-ASK build also writes 1 into FieldPD[0], so the two agree.
            base.FieldPD = buffer2;
        }

        public ResponseProtocol(int ProtocolIndexIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xc2;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
            // Init stores the index and writes its low byte as the only FieldINFO byte.
            this.Init(ProtocolIndexIN);
        }

        private ResponseProtocol(Protocol sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Only ProtocolIndex is needed, since FieldINFO is rebuilt from it.
            return new ResponseProtocol(base.ProtocolIndex);
        }

        public string ToString()
        {
            return "ResponseProtocol";
        }
    }
}
