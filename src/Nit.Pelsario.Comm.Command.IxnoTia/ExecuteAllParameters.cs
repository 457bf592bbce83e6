/*
 * Execute form of the all-parameters message, which sends parameter bytes with FieldFC 0x8d.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("a36b4310-28f0-46e0-83c2-30d6a98c4b7c")]
    public class ExecuteAllParameters : AllParameters, IMessage, IParse
    {
        public ExecuteAllParameters()
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 0x8d;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            // FieldPD needs three bytes because the non-ASK build of AllParameters writes the
            // wrapped length into index 2, replacing the 0x22 set here; with a single-byte FieldPD
            // that branch is skipped.
            base.FieldPD = buffer2;
        }

        public ExecuteAllParameters(byte[] AllParametersIN)
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 0x8d;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            base.FieldPD = buffer2;
            this.Init(AllParametersIN);
        }

        private ExecuteAllParameters(AllParameters sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // AllParametersData strips the two-byte prefix and Init adds it back, so the clone
            // rebuilds the same FieldINFO.
            return new ExecuteAllParameters(base.AllParametersData);
        }

        public string ToString()
        {
            return "ExecuteAllParameters";
        }
    }
}
