/*
 * Execute form of the protocol message, sending one protocol index with FieldFC 0xc2 and FieldPD
 * [1].
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("de3d75e7-f89a-494e-b56a-1883344aea40")]
    public class ExecuteProtocol : Protocol, IMessage, IParse
    {
        public ExecuteProtocol()
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xc2;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            // The non-ASK build of Protocol sets FieldPD[0] to 1 again, so this value and the
            // build agree.
            base.FieldPD = buffer2;
        }

        public ExecuteProtocol(int ProtocolIndexIN)
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 0xc2;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
            // Init stores the index and builds FieldINFO as its low byte, so 258 becomes [2].
            this.Init(ProtocolIndexIN);
        }

        private ExecuteProtocol(Protocol sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // The clone is rebuilt from ProtocolIndex alone.
            return new ExecuteProtocol(base.ProtocolIndex);
        }

        public string ToString()
        {
            return "ExecuteProtocol";
        }
    }
}
