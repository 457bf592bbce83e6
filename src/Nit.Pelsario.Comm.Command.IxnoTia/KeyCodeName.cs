/*
 * Builds and parses one key-code entry: a number, five one-byte settings and a name of at most 14
 * characters. UpdateFieldINFO serialises the public fields into FieldINFO and then calls
 * CalculateFCS. For an ASK message it writes only the number. For other types with a FieldPD
 * longer than one byte, it writes a 7-byte header followed by the name in big-endian two-byte
 * units. The setter parses FieldINFO back into the fields and the getter rebuilds from them on
 * every read, so FieldFT and FieldPD must be set before Init or InitAsk.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    [Guid("5440c97f-81e1-4b4e-8646-6bfbdf6831b0")]
    public class KeyCodeName : Message, IMessage, IParse
    {
        /// <summary>
        /// These ints are written as single bytes, so only their low 8 bits reach FieldINFO; 300 is
        /// sent as 44.
        /// </summary>
        public int Active;
        public int DayActive;
        public int KeyCodeNameNumber;
        public string KeyCodeNameName;
        public int Limited;
        public int Presence;
        public int TypeofKey;

        public KeyCodeName()
        {
        }

        protected KeyCodeName(KeyCodeName sn)
        {
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // Goes through this class's FieldINFO setter so the parsed values land in the fields
            // as well as in base.FieldINFO.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }

        public IMessage Clone()
        {
            return new KeyCodeName(this);
        }

        public void Init(int KeyCodeNameNumberIN, int PresenceIN, int TypeofKeyIN, int LimitedIN, int ActiveIN, int DayActiveIN, string KeyCodeNameNameIN)
        {
            this.KeyCodeNameNumber = KeyCodeNameNumberIN;
            this.Presence = PresenceIN;
            this.TypeofKey = TypeofKeyIN;
            this.Limited = LimitedIN;
            this.Active = ActiveIN;
            this.DayActive = DayActiveIN;
            this.KeyCodeNameName = KeyCodeNameNameIN;
            this.UpdateFieldINFO();
        }

        public void InitAsk(int KeyCodeNameNumberIN)
        {
            // Resets everything but the number, so a reused instance carries no earlier settings
            // or name into a later build.
            this.KeyCodeNameNumber = KeyCodeNameNumberIN;
            this.Presence = 0;
            this.TypeofKey = 0;
            this.Limited = 0;
            this.Active = 0;
            this.DayActive = 0;
            this.KeyCodeNameName = string.Empty;
            this.UpdateFieldINFO();
        }

        public string ToString()
        {
            return "KeyCodeName";
        }

        protected void UpdateFieldINFO()
        {
            if (base.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = (byte) this.KeyCodeNameNumber;
            }
            else if (base.FieldPD.Length > 1)
            {
                // Truncation writes back to KeyCodeNameName, so the shortened name stays; 14
                // characters keep the length at 7 + 28 = 35, within one byte.
                if ((this.KeyCodeNameName != null) && (this.KeyCodeNameName.Length > 14))
                {
                    this.KeyCodeNameName = this.KeyCodeNameName.Substring(0, 14);
                }
                // The name "AB" gives 7 + 2 * 2 = 11 bytes; a null name gives 7, with byte 6 left
                // at 0.
                int infoLength = 7 + ((this.KeyCodeNameName != null) ? (this.KeyCodeNameName.Length * 2) : 0);
                base.FieldPD[2] = (byte) infoLength;
                base.FieldINFO = new byte[infoLength];
                base.FieldINFO[0] = (byte) this.KeyCodeNameNumber;
                base.FieldINFO[1] = (byte) this.Presence;
                base.FieldINFO[2] = (byte) this.TypeofKey;
                base.FieldINFO[3] = (byte) this.Limited;
                base.FieldINFO[4] = (byte) this.Active;
                base.FieldINFO[5] = (byte) this.DayActive;
                if (this.KeyCodeNameName != null)
                {
                    int index;
                    base.FieldINFO[6] = (byte) this.KeyCodeNameName.Length;
                    // Encoding.Unicode writes UTF-16 little-endian, so 'A' is stored as 41 00; the
                    // loop below swaps each pair to 00 41.
                    Encoding.Unicode.GetBytes(this.KeyCodeNameName, 0, this.KeyCodeNameName.Length, base.FieldINFO, 7);
                    for (index = 7; index < base.FieldINFO.Length; index += 2)
                    {
                        byte swap = base.FieldINFO[index];
                        base.FieldINFO[index] = base.FieldINFO[index + 1];
                        base.FieldINFO[index + 1] = swap;
                    }
                }
            }
            base.CalculateFCS();
        }

        public byte[] FieldINFO
        {
            get
            {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
                if ((value != null) && (value.Length >= 1))
                {
                    int index;
                    // Works on a copy so the byte swap below leaves the caller's array as it was.
                    byte[] dst = new byte[value.Length];
                    System.Buffer.BlockCopy(value, 0, dst, 0, value.Length);
                    this.KeyCodeNameNumber = dst[0];
                    // Bytes 1 to 5 are read only when at least six bytes arrived; shorter input
                    // leaves those five fields at their earlier values.
                    if (dst.Length > 5)
                    {
                        this.Presence = dst[1];
                        this.TypeofKey = dst[2];
                        this.Limited = dst[3];
                        this.Active = dst[4];
                        this.DayActive = dst[5];
                    }
                    this.KeyCodeNameName = string.Empty;
                    // Takes the smaller of the stated length and what the buffer holds. An 11-byte
                    // input with byte 6 = 5 gives min(5, 2) = 2 characters, and 7 bytes or fewer
                    // give an empty name.
                    int nameLength = (dst.Length > 7) ? Math.Min((int) dst[6], (dst.Length - 7) / 2) : 0;
                    if (nameLength > 0)
                    {
                        for (index = 7; index < ((nameLength * 2) + 7); index += 2)
                        {
                            byte swap = dst[index];
                            dst[index] = dst[index + 1];
                            dst[index + 1] = swap;
                        }
                        this.KeyCodeNameName = Encoding.Unicode.GetString(dst, 7, nameLength * 2);
                    }
                }
            }
        }
    }
}
