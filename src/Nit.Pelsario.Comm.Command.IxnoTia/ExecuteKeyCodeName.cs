/*
 * Execute form of the key-code-name message, sending one entry's settings and name with FieldFC
 * 180.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("53ad128b-f469-4347-b1ad-8ca8186d5d62")]
    public class ExecuteKeyCodeName : KeyCodeName, IMessage, IParse
    {
        public ExecuteKeyCodeName()
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            // The KeyCodeName build overwrites index 2 of this three-byte FieldPD with the
            // FieldINFO length, for example 11 for a two-character name.
            base.FieldPD = buffer2;
        }

        public ExecuteKeyCodeName(int KeyCodeNameNumberIN, int PresenceIN, int TypeofKeyIN, int LimitedIN, int ActiveIN, int DayActiveIN, string KeyCodeNameNameIN)
        {
            base.FieldFT = Message.EXECUTE;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            base.FieldPD = buffer2;
            // Init stores the values and builds FieldINFO at once, truncating a name longer than
            // 14 characters.
            this.Init(KeyCodeNameNumberIN, PresenceIN, TypeofKeyIN, LimitedIN, ActiveIN, DayActiveIN, KeyCodeNameNameIN);
        }

        private ExecuteKeyCodeName(KeyCodeName sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Rebuilds from the public fields rather than copying bytes; the name held there is
            // already truncated.
            return new ExecuteKeyCodeName(base.KeyCodeNameNumber, base.Presence, base.TypeofKey, base.Limited, base.Active, base.DayActive, base.KeyCodeNameName);
        }

        public string ToString()
        {
            return "ExecuteKeyCodeName";
        }
    }
}
