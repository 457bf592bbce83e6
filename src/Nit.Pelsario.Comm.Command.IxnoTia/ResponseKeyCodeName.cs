/*
 * Response form of the key-code-name message, carrying one entry's settings and name with FieldFT
 * RESPONSE and FieldFC 180.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("15363115-f7c1-4482-96a4-ec9fbfd0ecef")]
    public class ResponseKeyCodeName : KeyCodeName, IMessage, IParse
    {
        public ResponseKeyCodeName()
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            // Index 2 of FieldPD starts at 0x22 and is replaced by the FieldINFO length on each
            // build; a 14-character name gives 35.
            base.FieldPD = buffer2;
        }

        public ResponseKeyCodeName(int KeyCodeNameNumberIN, int PresenceIN, int TypeofKeyIN, int LimitedIN, int ActiveIN, int DayActiveIN, string KeyCodeNameNameIN)
        {
            base.FieldFT = Message.RESPONSE;
            byte[] buffer = new byte[1];
            buffer[0] = 180;
            base.FieldFC = buffer;
            byte[] buffer2 = new byte[3];
            buffer2[0] = 5;
            buffer2[2] = 0x22;
            base.FieldPD = buffer2;
            // Init fills the public fields and serialises them, so the instance is complete once
            // constructed.
            this.Init(KeyCodeNameNumberIN, PresenceIN, TypeofKeyIN, LimitedIN, ActiveIN, DayActiveIN, KeyCodeNameNameIN);
        }

        private ResponseKeyCodeName(KeyCodeName sn) : base(sn)
        {
        }

        public IMessage Clone()
        {
            // Cloning from the fields reproduces FieldINFO, because the getter rebuilds from them
            // on every read.
            return new ResponseKeyCodeName(base.KeyCodeNameNumber, base.Presence, base.TypeofKey, base.Limited, base.Active, base.DayActive, base.KeyCodeNameName);
        }

        public string ToString()
        {
            return "ResponseKeyCodeName";
        }
    }
}
