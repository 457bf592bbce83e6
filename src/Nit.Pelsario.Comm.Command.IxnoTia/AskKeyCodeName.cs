/*
 * Ask form of the key-code-name message, asking for one entry by number: FieldFT is ASK, FieldFC
 * 180 and FieldPD the single byte 1.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("5019fe1b-399d-4baf-8889-91b346458ba8")]
    public class AskKeyCodeName : KeyCodeName, IMessage, IParse
    {
        public AskKeyCodeName()
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
        }

        public AskKeyCodeName(int KeyCodeNameNumberIN)
        {
            base.FieldFT = Message.ASK;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[1];
            buffer2[0] = 1;
            base.FieldPD = buffer2;
            // InitAsk zeroes the other fields and builds FieldINFO as the one number byte, so 3
            // gives [3].
            this.InitAsk(KeyCodeNameNumberIN);
        }

        private AskKeyCodeName(KeyCodeName sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Only KeyCodeNameNumber matters to an ASK build, so it alone is carried into the
            // clone.
            return new AskKeyCodeName(base.KeyCodeNameNumber);
        }

        public string ToString()
        {
            return "AskKeyCodeName";
        }
    }
}
