/*
 * Ask form of the all-parameters message: FieldFT is ASK, FieldFC 0x8d and FieldPD the single byte
 * 2.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("7fdbf200-b95b-41b3-891f-62da12b1a656")]
    public class AskAllParameters : AllParameters, IMessage, IParse
    {
        public AskAllParameters()
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 0x8d;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 2;
            base.FieldPD = buffer2;
            // Sets the same [0, 13] that the ASK branch of UpdateFieldINFO would write, so
            // FieldINFO is ready before any Init call.
            base.FieldINFO = new byte[2];
            base.FieldINFO[0] = 0;
            base.FieldINFO[1] = 13;
        }

        private AskAllParameters(AllParameters sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // A fresh instance is enough, since ASK content is fixed.
            return new AskAllParameters();
        }

        public string ToString()
        {
            return "AskAllParameters";
        }
    }
}
