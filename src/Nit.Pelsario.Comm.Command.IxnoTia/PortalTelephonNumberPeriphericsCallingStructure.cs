namespace Nit.Pelsario.Comm.Command.IxnoTia {
    using System;
    using System.Runtime.InteropServices;
    using Nit.Pelsario.Comm.Command;

    /// <summary>
    /// Execute form of the parameter block: the header gets frame type EXECUTE, the base's
    /// FieldFC_AskPortalProtocolParameters code and a three-byte FieldPD. Encoding the values is
    /// left to PortalProtocolParameters.
    /// </summary>
    [Guid("63ff730e-d56d-4359-a451-6e863f569884")]
    public class ExecutePortalProtocolParameters:PortalProtocolParameters,IMessage,IParse
    {
        /// <summary>
        /// Sets only the header; the record values stay as the base class leaves them until Init
        /// runs.
        /// </summary>
        public ExecutePortalProtocolParameters() {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = FieldFC_AskPortalProtocolParameters;
            base.FieldFC = tempFC;
            // A new array is zero-filled, so FieldPD[1] is 0 and only bytes 0 and 2 are set
            // explicitly.
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// Sets the header first and then hands the four values to the base Init. This is the same
        /// order the record classes below depend on.
        /// </summary>
        public ExecutePortalProtocolParameters(int PasswordDigitIN, string PasswordIN, int IDDigitIN, string IDIN) {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = FieldFC_AskPortalProtocolParameters;
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(PasswordDigitIN, PasswordIN, IDDigitIN, IDIN);
        }
        private ExecutePortalProtocolParameters(PortalProtocolParameters sn):
                base(sn) {
        }
        /// <summary>
        /// Rebuilds the message through the four-argument constructor from the current base values,
        /// so the copy gets fresh header arrays and a freshly encoded payload.
        /// </summary>
        public IMessage Clone() {
            return new ExecutePortalProtocolParameters(this.PasswordDigit, this.Password, this.IDDigit, this.ID);
        }
        public string ToString() {
            return "ExecutePortalProtocolParameters";
        }
    }
    
    /// <summary>
    /// Response counterpart of the execute form: the same function code and FieldPD layout, with
    /// frame type RESPONSE.
    /// </summary>
    [Guid("08c79091-2ae5-48dd-9789-c70eea30a64d")]
    public class ResponsePortalProtocolParameters:PortalProtocolParameters,IMessage,IParse
    {
        public ResponsePortalProtocolParameters() {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = FieldFC_AskPortalProtocolParameters;
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header goes in before Init, as in the execute form; only the frame type differs.
        /// </summary>
        public ResponsePortalProtocolParameters(int PasswordDigitIN, string PasswordIN, int IDDigitIN, string IDIN) {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = FieldFC_AskPortalProtocolParameters;
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(PasswordDigitIN, PasswordIN, IDDigitIN, IDIN);
        }
        private ResponsePortalProtocolParameters(PortalProtocolParameters sn):
                base(sn) {
        }
        /// <summary>
        /// Builds a new response from the current base values instead of using the private copy
        /// constructor.
        /// </summary>
        public IMessage Clone() {
            return new ResponsePortalProtocolParameters(this.PasswordDigit, this.Password, this.IDDigit, this.ID);
        }
        public string ToString() {
            return "ResponsePortalProtocolParameters";
        }
    }
    
    /// <summary>
    /// Numbered entry record: one index byte, one Existence byte, a UTF-16 name and a
    /// one-byte-per-character data string. The public fields are the decoded view of FieldINFO. Ask
    /// subclasses send just the index.
    /// </summary>
    [Guid("0eebe42d-8f23-4f20-9dd2-74c30eb538f7")]
    public class TelephonNumber:Message,IMessage,IParse
    {
        /// <summary>
        /// Written as FieldINFO[0]. It is the whole payload for Ask messages. The (byte) cast keeps
        /// only the low 8 bits.
        /// </summary>
        public int TelephonNumberIndex;
        public int Existence;
        /// <summary>
        /// Encoded as a character-count byte followed by two bytes per character, high byte first.
        /// </summary>
        public string TelephonNumberName;
        /// <summary>
        /// Each character is written as its low 8 bits and read back with ASCII decoding, so only
        /// characters 0–127 survive a round trip unchanged.
        /// </summary>
        public string TelephonNumberData;
        public TelephonNumber() {
        }
        /// <summary>
        /// Copies the header, then assigns sn.FieldINFO to this.FieldINFO. That read makes sn
        /// re-encode its fields, and the assignment parses the bytes into this instance's fields.
        /// </summary>
        protected TelephonNumber(TelephonNumber sn) {
            // Internal Properties.
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // External Properties.
            this.FieldINFO = sn.FieldINFO;
            // The checksum is taken from the source after the payload has been assigned, so the
            // copy finishes with sn's FieldFCS value.
            base.FieldFCS = sn.FieldFCS;
        }
        /// <summary>
        /// Stores all four values and re-encodes at once, so FieldINFO, FieldPD[2] and the checksum
        /// match the new fields. FieldFT and FieldPD must already be set.
        /// </summary>
        public void Init(int TelephonNumberIndexIN, int ExistenceIN, string TelephonNumberNameIN, string TelephonNumberDataIN) {
            this.TelephonNumberIndex = TelephonNumberIndexIN;
            this.Existence = ExistenceIN;
            this.TelephonNumberName = TelephonNumberNameIN;
            this.TelephonNumberData = TelephonNumberDataIN;
            this.UpdateFieldINFO();
        }
        /// <summary>
        /// Clears everything except the index. An Ask frame encodes only that byte, and the empty
        /// strings keep later full encodes from writing leftover text.
        /// </summary>
        public void InitAsk(int TelephonNumberIndexIN) {
            this.TelephonNumberIndex = TelephonNumberIndexIN;
            this.Existence = 0;
            this.TelephonNumberName = string.Empty;
            this.TelephonNumberData = string.Empty;
            this.UpdateFieldINFO();
        }
        /// <summary>
        /// Copies through the protected constructor, which regenerates and re-parses the payload
        /// rather than copying fields directly.
        /// </summary>
        public IMessage Clone() {
            return new TelephonNumber(this);
        }
        public string ToString() {
            return "TelephonNumber";
        }
        /// <summary>
        /// Declared on this class, so it shadows Message.FieldINFO for code that holds a
        /// TelephonNumber or subclass reference. Reading it encodes the fields; assigning it
        /// decodes into the fields.
        /// </summary>
        public byte[] FieldINFO {
            get {
                // Re-encoding on every read means a caller that changed a public field directly
                // still gets matching bytes and checksum.
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            // The raw bytes are stored unchanged in the base, and then the fields are decoded from
            // a private copy.
            set {
                base.FieldINFO = value;
                if ((value != null) 
                            && (value.Length >= 1)) {
                    // The name bytes are swapped in place before decoding. Working on a copy
                    // leaves the caller's array and the stored FieldINFO in their big-endian
                    // order.
                    byte[] temp = new byte[value.Length];
                    System.Array.Copy(value, temp, value.Length);
                    this.TelephonNumberIndex = ((int)(temp[0]));
                    this.Existence = ((int)(temp[1]));
                    // Offset 2 holds the name's character count, which follows the index and
                    // Existence bytes.
                    int j = 0;
                    j = 2;
                    int intTemp = ((int)(temp[j]));
                    this.TelephonNumberName = string.Empty;
                    int i;
                    byte bTemp;
                    // A count of 0 means there are no name bytes. The else branch then moves j by
                    // one so the data count is read from offset 3.
                    if ((intTemp > 0)) {
                        j = (j + 1);
                        // Swaps each byte pair from big-endian to the little-endian order that
                        // Encoding.Unicode expects. Example: count 2 with bytes 00 41 00 42
                        // becomes 41 00 42 00, which decodes to "AB".
                        for (i = j; 
                            (i < (j + (intTemp * 2))); 
                            i = (i + 2)) {
                            bTemp = temp[i];
                            temp[i] = temp[(i + 1)];
                            temp[(i + 1)] = bTemp;
                        }
                        this.TelephonNumberName = System.Text.Encoding.Unicode.GetString(temp, j, (intTemp * 2));
                        // j now points at the data count byte, at offset 3 + 2 × name count.
                        j = (j + (intTemp * 2));
                    }
                    else {
                        j = (j + 1);
                    }
                    // If this count is 0, TelephonNumberData stays empty and no further bytes are
                    // read.
                    int intTempTelephonNumberData = ((int)(temp[j]));
                    this.TelephonNumberData = string.Empty;
                    if ((intTempTelephonNumberData > 0)) {
                        j = (j + 1);
                        this.TelephonNumberData = System.Text.Encoding.ASCII.GetString(temp, j, intTempTelephonNumberData);
                    }
                }
            }
        }
        /// <summary>
        /// Serialises the fields into FieldINFO and refreshes the checksum. The frame type and the
        /// length of FieldPD decide which layout is used.
        /// </summary>
        protected void UpdateFieldINFO() {
            // Ask frames carry only the index byte, matching the one-byte FieldPD that the Ask
            // subclass sets.
            if ((base.FieldFT == Message.ASK)) {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = ((byte)(this.TelephonNumberIndex));
            }
            else if ((base.FieldPD.Length > 1)) {
                // Update Data Length.
                int intTemp = (4 
                            + ((this.TelephonNumberName != null) 
                            ? (this.TelephonNumberName.Length * 2) 
                            : 0) 
                            + ((this.TelephonNumberData != null) 
                            ? this.TelephonNumberData.Length 
                            : 0));
                // Stores the payload length in the length slot of FieldPD, replacing the
                // constructor's value. The cast keeps only the low 8 bits of lengths over 255.
                base.FieldPD[2] = ((byte)(intTemp));
                // FieldINFO Update
                base.FieldINFO = new byte[intTemp];
                // The array is new and zero-filled, so any byte not written below stays 0.
                base.FieldINFO[0] = ((byte)(this.TelephonNumberIndex));
                base.FieldINFO[1] = ((byte)(this.Existence));
                int j = 0;
                j = 2;
                // Telephon Number Name
                if ((this.TelephonNumberName != null)) {
                    // The count is in characters, not bytes. The parser doubles it to find the
                    // name's size.
                    base.FieldINFO[j] = ((byte)(this.TelephonNumberName.Length));
                    j = (j + 1);
                    // Encoding.Unicode writes little-endian UTF-16 starting at j. The loop that
                    // follows swaps each pair so the payload holds the high byte first, which is
                    // the order the setter expects.
                    System.Text.Encoding.Unicode.GetBytes(this.TelephonNumberName, 0, this.TelephonNumberName.Length, base.FieldINFO, j);
                    int i;
                    for (i = j; 
                        (i < (j + (this.TelephonNumberName.Length * 2))); 
                        i = (i + 2)) {
                        byte bTemp = base.FieldINFO[i];
                        base.FieldINFO[i] = base.FieldINFO[(i + 1)];
                        base.FieldINFO[(i + 1)] = bTemp;
                    }
                    // Moves j past the name to the data count byte. This is the same offset the
                    // parser computes.
                    j = (j + (this.TelephonNumberName.Length * 2));
                }
                else {
                    // With no name, the count byte at j stays 0 from allocation, and the data
                    // count goes into the next byte.
                    j = (j + 1);
                }
                // Telephon Number Data
                if ((this.TelephonNumberData != null)) {
                    // If TelephonNumberData is null, this count byte stays 0, so the payload still
                    // ends in a valid empty-data marker.
                    base.FieldINFO[j] = ((byte)(this.TelephonNumberData.Length));
                    j = (j + 1);
                    int i;
                    int index = 0;
                    for (i = j; 
                        (i < (j + this.TelephonNumberData.Length)); 
                        i = (i + 1)) {
                        // Each character is cast to a byte, keeping only its low 8 bits.
                        base.FieldINFO[i] = ((byte)(this.TelephonNumberData[index]));
                        index = (index + 1);
                    }
                }
            }
            // Runs for every branch, including frames left unchanged, so the checksum always
            // follows the latest encode attempt.
            base.CalculateFCS();
        }
    }
    
    /// <summary>
    /// Request for one entry: frame type ASK, function code 186 and a one-byte FieldPD. The payload
    /// is only the index.
    /// </summary>
    [Guid("c16b96e0-0007-40cf-9251-917b4834ed9e")]
    public class AskTelephonNumber:TelephonNumber,IMessage,IParse
    {
        public AskTelephonNumber() {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            // A one-byte FieldPD sends UpdateFieldINFO into its ASK branch, which never touches
            // FieldPD[2].
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
        }
        public AskTelephonNumber(int TelephonNumberIndexIN) {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
            // InitAsk clears the other fields, so only the index matters for this message.
            this.InitAsk(TelephonNumberIndexIN);
        }
        private AskTelephonNumber(TelephonNumber sn):
                base(sn) {
        }
        /// <summary>
        /// The index is the only value an Ask payload carries, so rebuilding from it keeps
        /// everything the frame encodes.
        /// </summary>
        public IMessage Clone() {
            return new AskTelephonNumber(this.TelephonNumberIndex);
        }
        public string ToString() {
            return "AskTelephonNumber";
        }
    }
    
    /// <summary>
    /// Full-entry write request: frame type EXECUTE, code 186 and a three-byte FieldPD whose byte 2
    /// becomes the payload length on each encode.
    /// </summary>
    [Guid("83fb8a09-16bf-4a1c-84b5-e21590e88aae")]
    public class ExecuteTelephonNumber:TelephonNumber,IMessage,IParse
    {
        public ExecuteTelephonNumber() {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            // Byte 2 is replaced by UpdateFieldINFO as soon as Init runs or FieldINFO is read.
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header must be in place first because Init writes into FieldPD[2].
        /// </summary>
        public ExecuteTelephonNumber(int TelephonNumberIndexIN, int ExistenceIN, string TelephonNumberNameIN, string TelephonNumberDataIN) {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(TelephonNumberIndexIN, ExistenceIN, TelephonNumberNameIN, TelephonNumberDataIN);
        }
        private ExecuteTelephonNumber(TelephonNumber sn):
                base(sn) {
        }
        public IMessage Clone() {
            // Rebuilds from the four decoded fields, which re-encodes the payload and checksum for
            // the copy.
            return new ExecuteTelephonNumber(this.TelephonNumberIndex, this.Existence, this.TelephonNumberName, this.TelephonNumberData);
        }
        public string ToString() {
            return "ExecuteTelephonNumber";
        }
    }
    
    /// <summary>
    /// Full-entry reply: the same layout as the execute form, with frame type RESPONSE.
    /// </summary>
    [Guid("36cadfab-b410-48a2-bbc9-243f7e733e8d")]
    public class ResponseTelephonNumber:TelephonNumber,IMessage,IParse
    {
        public ResponseTelephonNumber() {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header is set before Init for the same FieldPD[2] reason as the execute form.
        /// </summary>
        public ResponseTelephonNumber(int TelephonNumberIndexIN, int ExistenceIN, string TelephonNumberNameIN, string TelephonNumberDataIN) {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(186));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(TelephonNumberIndexIN, ExistenceIN, TelephonNumberNameIN, TelephonNumberDataIN);
        }
        private ResponseTelephonNumber(TelephonNumber sn):
                base(sn) {
        }
        public IMessage Clone() {
            // Rebuilds from the current fields, so the copy's payload reflects any direct field
            // changes.
            return new ResponseTelephonNumber(this.TelephonNumberIndex, this.Existence, this.TelephonNumberName, this.TelephonNumberData);
        }
        public string ToString() {
            return "ResponseTelephonNumber";
        }
    }
    
    /// <summary>
    /// Numbered device record: the number, four single-byte values (Presence, TypePerif,
    /// Abilitation, Retarded) and a name capped at 14 characters. Encoding and decoding follow the
    /// same get/set pattern as the entry record.
    /// </summary>
    [Guid("2da74c1d-c668-4dc1-be86-b4934764b597")]
    public class Peripherics:Message,IMessage,IParse
    {
        /// <summary>
        /// Payload byte 0, and the whole payload for Ask frames.
        /// </summary>
        public int PeriphericsNumber;
        public int Presence;
        public int TypePerif;
        public int Abilitation;
        public int Retarded;
        /// <summary>
        /// Truncated in place to 14 characters whenever a full payload is encoded, so the field
        /// itself can change on a FieldINFO read.
        /// </summary>
        public string PeriphericsName;
        public Peripherics() {
        }
        /// <summary>
        /// Copies the header, then re-encodes sn and parses the result into this instance, and
        /// finally takes sn's checksum.
        /// </summary>
        protected Peripherics(Peripherics sn) {
            // Internal Properties.
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // External Properties.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }
        /// <summary>
        /// Assigns every value and encodes. With a one-byte FieldPD in a non-ASK frame, the encode
        /// step writes nothing and only the checksum is recalculated.
        /// </summary>
        public void Init(int PeriphericsNumberIN, int PresenceIN, int TypePerifIN, int AbilitationIN, int RetardedIN, string PeriphericsNameIN) {
            this.PeriphericsNumber = PeriphericsNumberIN;
            this.Presence = PresenceIN;
            this.TypePerif = TypePerifIN;
            this.PeriphericsName = PeriphericsNameIN;
            this.Abilitation = AbilitationIN;
            this.Retarded = RetardedIN;
            this.UpdateFieldINFO();
        }
        /// <summary>
        /// Zeroes all values except the number so an Ask frame carries only that byte.
        /// </summary>
        public void InitAsk(int PeriphericsNumberIN) {
            this.PeriphericsNumber = PeriphericsNumberIN;
            this.Presence = 0;
            this.TypePerif = 0;
            this.Abilitation = 0;
            this.Retarded = 0;
            this.PeriphericsName = string.Empty;
            this.UpdateFieldINFO();
        }
        public IMessage Clone() {
            return new Peripherics(this);
        }
        public string ToString() {
            return "Peripherics";
        }

        /// <summary>
        /// Shadows the base FieldINFO for Peripherics references. A read re-encodes and an
        /// assignment decodes.
        /// </summary>
        public byte[] FieldINFO {
            get {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            set {
                // Keeps the raw bytes and decodes from a copy so the swap below does not alter
                // them.
                base.FieldINFO = value;
                if ((value != null) 
                            && (value.Length >= 1)) {
                    byte[] temp = new byte[value.Length];
                    System.Array.Copy(value, temp, value.Length);
                    this.PeriphericsNumber = ((int)(temp[0]));
                    // The name is cleared before the length check, so a short payload leaves an
                    // empty name.
                    this.PeriphericsName = string.Empty;
                    // Payloads shorter than 6 bytes set only the number. Presence, TypePerif,
                    // Abilitation and Retarded keep their previous values.
                    if ((temp.Length < 6)) {
                        return;
                    }
                    // Fixed layout: bytes 1–4 are the four flag values and byte 5 is the name's
                    // character count.
                    this.Presence = ((int)(temp[1]));
                    this.TypePerif = ((int)(temp[2]));
                    this.Abilitation = ((int)(temp[3]));
                    this.Retarded = ((int)(temp[4]));
                    if ((temp[5] > 0)) {
                        // Swaps each pair from big-endian to little-endian before decoding.
                        // Example: count 2 with 00 41 00 42 gives "AB".
                        for (int i = 6; 
                            (i < ((temp[5] * 2) + 6)); 
                            i = (i + 2)) {
                            byte bTemp = temp[i];
                            temp[i] = temp[(i + 1)];
                            temp[(i + 1)] = bTemp;
                        }
                        this.PeriphericsName = System.Text.Encoding.Unicode.GetString(temp, 6, (temp[5] * 2));
                    }
                }
            }
        }
        /// <summary>
        /// Encodes the number, the four flag bytes and the name, updates FieldPD[2], and
        /// recalculates the checksum. Ask frames get the number alone.
        /// </summary>
        protected void UpdateFieldINFO() {
            if ((base.FieldFT == Message.ASK)) {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = ((byte)(this.PeriphericsNumber));
            }
            else if ((base.FieldPD.Length > 1)) {
                // The cap holds the full payload to at most 6 + 14 × 2 = 34 bytes.
                if (((this.PeriphericsName != null) 
                            && (this.PeriphericsName.Length > 14))) {
                    this.PeriphericsName = this.PeriphericsName.Substring(0, 14);
                }
                // Update Data Length.
                int intTemp = (6 
                            + ((this.PeriphericsName != null) 
                            ? (this.PeriphericsName.Length * 2) 
                            : 0));
                // Replaces the length slot with the actual payload size; this runs only when
                // FieldPD has more than one byte.
                base.FieldPD[2] = ((byte)(intTemp));
                // FieldINFO Update
                base.FieldINFO = new byte[intTemp];
                base.FieldINFO[0] = ((byte)(this.PeriphericsNumber));
                base.FieldINFO[1] = ((byte)(this.Presence));
                base.FieldINFO[2] = ((byte)(this.TypePerif));
                base.FieldINFO[3] = ((byte)(this.Abilitation));
                base.FieldINFO[4] = ((byte)(this.Retarded));
                if ((this.PeriphericsName != null)) {
                    // When the name is null this byte stays 0, and the payload is the 6 fixed
                    // bytes.
                    base.FieldINFO[5] = ((byte)(this.PeriphericsName.Length));
                    System.Text.Encoding.Unicode.GetBytes(this.PeriphericsName, 0, this.PeriphericsName.Length, base.FieldINFO, 6);
                    // The loop runs from offset 6 to the array end, which is exactly the name's 2
                    // × count bytes, turning each little-endian pair into high-byte-first order.
                    for (int i = 6; (i < base.FieldINFO.Length); i = (i + 2)) {
                        byte bTemp = base.FieldINFO[i];
                        base.FieldINFO[i] = base.FieldINFO[(i + 1)];
                        base.FieldINFO[(i + 1)] = bTemp;
                    }
                }
            }
            // Runs even when neither branch changed FieldINFO, as happens for a RESPONSE frame
            // with a one-byte FieldPD.
            base.CalculateFCS();
        }
    }
    
    /// <summary>
    /// Device request: frame type ASK, function code 176 and a one-byte FieldPD, so only the number
    /// is sent.
    /// </summary>
    [Guid("bf432352-9871-4d5a-940e-112799aad353")]
    public class AskPeripherics:Peripherics,IMessage,IParse
    {
        public AskPeripherics() {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
        }
        public AskPeripherics(int PeriphericsNumberIN) {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
            // InitAsk clears everything except the number before the one-byte payload is encoded.
            this.InitAsk(PeriphericsNumberIN);
        }
        private AskPeripherics(Peripherics sn):
                base(sn) {
        }
        /// <summary>
        /// Only the number is encoded in an Ask frame, so rebuilding from it keeps everything the
        /// frame encodes.
        /// </summary>
        public IMessage Clone() {
            return new AskPeripherics(this.PeriphericsNumber);
        }
        public string ToString() {
            return "AskPeripherics";
        }
    }
    
    /// <summary>
    /// Device write request with code 176 and a three-byte FieldPD, whose byte 2 is rewritten with
    /// the payload length on each encode.
    /// </summary>
    [Guid("dc6b024c-fc4b-4bbb-b0c5-34a7f96e3c9b")]
    public class ExecutePeripherics:Peripherics,IMessage,IParse
    {
        public ExecutePeripherics() {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header comes first because Init writes FieldPD[2] and truncates the name to 14
        /// characters.
        /// </summary>
        public ExecutePeripherics(int PeriphericsNumberIN, int PresenceIN, int TypePerifIN, int AbilitationIN, int RetardedIN, string PeriphericsNameIN) {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(PeriphericsNumberIN, PresenceIN, TypePerifIN, AbilitationIN, RetardedIN, PeriphericsNameIN);
        }
        private ExecutePeripherics(Peripherics sn):
                base(sn) {
        }
        /// <summary>
        /// Rebuilds from the fields, using the name as already truncated by any earlier encode.
        /// </summary>
        public IMessage Clone() {
            return new ExecutePeripherics(this.PeriphericsNumber, this.Presence, this.TypePerif, this.Abilitation, this.Retarded, this.PeriphericsName);
        }
        public string ToString() {
            return "ExecutePeripherics";
        }
    }
    
    /// <summary>
    /// Device reply: the same full layout as the execute form, with frame type RESPONSE.
    /// </summary>
    [Guid("b22d0dd6-2a80-419a-9504-678248a03cb4")]
    public class ResponsePeripherics:Peripherics,IMessage,IParse
    {
        public ResponsePeripherics() {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header is set before Init so the encode can update FieldPD[2].
        /// </summary>
        public ResponsePeripherics(int PeriphericsNumberIN, int PresenceIN, int TypePerifIN, int AbilitationIN, int RetardedIN, string PeriphericsNameIN) {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(PeriphericsNumberIN, PresenceIN, TypePerifIN, AbilitationIN, RetardedIN, PeriphericsNameIN);
        }
        private ResponsePeripherics(Peripherics sn):
                base(sn) {
        }
        public IMessage Clone() {
            return new ResponsePeripherics(this.PeriphericsNumber, this.Presence, this.TypePerif, this.Abilitation, this.Retarded, this.PeriphericsName);
        }
        public string ToString() {
            return "ResponsePeripherics";
        }
    }
    
    /// <summary>
    /// Device reply with a one-byte FieldPD. Because its frame type is RESPONSE and FieldPD is not
    /// longer than one byte, UpdateFieldINFO never rebuilds FieldINFO; it only recalculates the
    /// checksum.
    /// </summary>
    [Guid("85763ae9-dc14-4f2c-8cac-16871f617e82")]
    public class ResponsePeriphericsEmpty:Peripherics,IMessage,IParse
    {
        public ResponsePeriphericsEmpty() {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            // This single-byte FieldPD is what makes the encoder skip writing a payload for this
            // class.
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
        }
        public ResponsePeriphericsEmpty(int PeriphericsNumberIN, int PresenceIN, int TypePerifIN, int AbilitationIN, int RetardedIN, string PeriphericsNameIN) {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(176));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
            // The values land in the fields, but the payload is not rebuilt from them. FieldINFO
            // stays as it was, and any later assignment to it decodes into these fields.
            this.Init(PeriphericsNumberIN, PresenceIN, TypePerifIN, AbilitationIN, RetardedIN, PeriphericsNameIN);
        }
        private ResponsePeriphericsEmpty(Peripherics sn) : 
                base(sn) {
        }
        public IMessage Clone() {
            // Unlike the other device classes, this goes through the copy constructor. Since
            // re-encoding does nothing for this class, whatever bytes the source holds are what
            // get copied and parsed.
            return new ResponsePeriphericsEmpty(this);
        }
        public string ToString() {
            return "ResponsePeriphericsEmpty";
        }
    }
    
    /// <summary>
    /// Record with a type byte, an Abilitation byte, a count of index pairs (0–4), that many pairs,
    /// a UTF-16 name and a one-byte-per-character Open string. The pair section is variable, so the
    /// string offsets depend on the count.
    /// </summary>
    [Guid("bb880441-43ff-469d-ab87-0517b4452bce")]
    public class CallingStructure:Message,IMessage,IParse
    {
        public int CallingStructureType;
        public int Abilitation;
        /// <summary>
        /// Number of index pairs in the payload. Only 0 through 4 have a matching case in the
        /// encoder and parser switches.
        /// </summary>
        public int NumberTelephonetoCall;
        /// <summary>
        /// IndexCall1–4 and IndexContactsCall1–4 form four pairs. Pair n sits at offsets 2n+1 and
        /// 2n+2 when the count is at least n.
        /// </summary>
        public int IndexCall1;
        public int IndexContactsCall1;
        public int IndexCall2;
        public int IndexContactsCall2;
        public int IndexCall3;
        public int IndexContactsCall3;
        public int IndexCall4;
        public int IndexContactsCall4;
        public string CallingStructureName;
        /// <summary>
        /// Encoded like TelephonNumberData: a count byte followed by each character's low 8 bits.
        /// </summary>
        public string Open;
        public CallingStructure() {
        }
        /// <summary>
        /// Copies the header, round-trips sn's re-encoded payload through this instance's parser,
        /// and then takes sn's checksum.
        /// </summary>
        protected CallingStructure(CallingStructure sn) {
            // Internal Properties.
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // External Properties.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }
        /// <summary>
        /// Stores all thirteen values and encodes. Pairs beyond NumberTelephonetoCall are kept in
        /// the fields but not written to the payload.
        /// </summary>
        public void Init(int CallingStructureTypeIN, int AbilitationIN, int NumberTelephonetoCallIN, int IndexCall1IN, int IndexContactsCall1IN, int IndexCall2IN, int IndexContactsCall2IN, int IndexCall3IN, int IndexContactsCall3IN, int IndexCall4IN, int IndexContactsCall4IN, string CallingStructureNameIN, string OpenIN) {
            this.CallingStructureType = CallingStructureTypeIN;
            this.Abilitation = AbilitationIN;
            this.NumberTelephonetoCall = NumberTelephonetoCallIN;
            this.IndexCall1 = IndexCall1IN;
            this.IndexContactsCall1 = IndexContactsCall1IN;
            this.IndexCall2 = IndexCall2IN;
            this.IndexContactsCall2 = IndexContactsCall2IN;
            this.IndexCall3 = IndexCall3IN;
            this.IndexContactsCall3 = IndexContactsCall3IN;
            this.IndexCall4 = IndexCall4IN;
            this.IndexContactsCall4 = IndexContactsCall4IN;
            this.CallingStructureName = CallingStructureNameIN;
            this.Open = OpenIN;
            this.UpdateFieldINFO();
        }
        /// <summary>
        /// Clears all values except the type so an Ask frame carries that byte alone.
        /// </summary>
        public void InitAsk(int CallingStructureTypeIN) {
            this.CallingStructureType = CallingStructureTypeIN;
            this.Abilitation = 0;
            this.NumberTelephonetoCall = 0;
            this.IndexCall1 = 0;
            this.IndexContactsCall1 = 0;
            this.IndexCall2 = 0;
            this.IndexContactsCall2 = 0;
            this.IndexCall3 = 0;
            this.IndexContactsCall3 = 0;
            this.IndexCall4 = 0;
            this.IndexContactsCall4 = 0;
            this.CallingStructureName = string.Empty;
            this.Open = string.Empty;
            this.UpdateFieldINFO();
        }
        public IMessage Clone() {
            return new CallingStructure(this);
        }
        public string ToString() {
            return "CallingStructure";
        }
        /// <summary>
        /// Shadows the base FieldINFO for CallingStructure references. A read re-encodes from the
        /// fields and an assignment decodes into them.
        /// </summary>
        public byte[] FieldINFO {
            get {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            set {
                base.FieldINFO = value;
                if ((value != null) 
                            && (value.Length >= 1)) {
                    // Decodes from a copy so the in-place byte swap of the name does not reorder
                    // the stored payload.
                    byte[] temp = new byte[value.Length];
                    System.Array.Copy(value, temp, value.Length);
                    this.CallingStructureType = ((int)(temp[0]));
                    this.Abilitation = ((int)(temp[1]));
                    this.NumberTelephonetoCall = ((int)(temp[2]));
                    int j = 0;
                    // Reads only as many pairs as the count says. Pairs beyond it keep their
                    // previous values, and j ends at 3 + 2 × count, where the name count sits.
                    switch (this.NumberTelephonetoCall) {
                        case 0:
                            // Nothing
                            j = 3;
                            break;
                        case 1:
                            this.IndexCall1 = ((int)(temp[3]));
                            this.IndexContactsCall1 = ((int)(temp[4]));
                            j = 5;
                            break;
                        case 2:
                            this.IndexCall1 = ((int)(temp[3]));
                            this.IndexContactsCall1 = ((int)(temp[4]));
                            this.IndexCall2 = ((int)(temp[5]));
                            this.IndexContactsCall2 = ((int)(temp[6]));
                            j = 7;
                            break;
                        case 3:
                            this.IndexCall1 = ((int)(temp[3]));
                            this.IndexContactsCall1 = ((int)(temp[4]));
                            this.IndexCall2 = ((int)(temp[5]));
                            this.IndexContactsCall2 = ((int)(temp[6]));
                            this.IndexCall3 = ((int)(temp[7]));
                            this.IndexContactsCall3 = ((int)(temp[8]));
                            j = 9;
                            break;
                        case 4:
                            this.IndexCall1 = ((int)(temp[3]));
                            this.IndexContactsCall1 = ((int)(temp[4]));
                            this.IndexCall2 = ((int)(temp[5]));
                            this.IndexContactsCall2 = ((int)(temp[6]));
                            this.IndexCall3 = ((int)(temp[7]));
                            this.IndexContactsCall3 = ((int)(temp[8]));
                            this.IndexCall4 = ((int)(temp[9]));
                            this.IndexContactsCall4 = ((int)(temp[10]));
                            j = 11;
                            break;
                    }

                    // Example: with a count of 2, the name count is at offset 7 and the name
                    // starts at offset 8.
                    int intTemp = ((int)(temp[j]));
                    this.CallingStructureName = string.Empty;
                    int i;
                    byte bTemp;
                    if ((intTemp > 0)) {
                        j = (j + 1);
                        // Swaps each name byte pair from big-endian to the little-endian order
                        // that Encoding.Unicode decodes.
                        for (i = j; 
                            (i < (j + (intTemp * 2))); 
                            i = (i + 2)) {
                            bTemp = temp[i];
                            temp[i] = temp[(i + 1)];
                            temp[(i + 1)] = bTemp;
                        }
                        this.CallingStructureName = System.Text.Encoding.Unicode.GetString(temp, j, (intTemp * 2));
                        j = (j + (intTemp * 2));
                    }
                    else {
                        // An empty name still takes its count byte, so the Open count is read from
                        // the next offset.
                        j = (j + 1);
                    }

                    int intTempOpen = ((int)(temp[j]));
                    this.Open = string.Empty;
                    if ((intTempOpen > 0)) {
                        j = (j + 1);
                        // Open is decoded as ASCII. Bytes above 127 do not map back to the
                        // characters that were written.
                        this.Open = System.Text.Encoding.ASCII.GetString(
                                    temp, 
                                    j, 
                                    intTempOpen);
                    }
                }
            }
        }
        /// <summary>
        /// Serialises the type, Abilitation, count, pairs, name and Open into FieldINFO, updates
        /// FieldPD[2] and recalculates the checksum. Ask frames get only the type byte.
        /// </summary>
        protected void UpdateFieldINFO() {
            if ((base.FieldFT == Message.ASK)) {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = ((byte)(this.CallingStructureType));
            }
            else if ((base.FieldPD.Length > 1)) {
                // Update Data Length.
                int intTemp = (5 
                            + (this.NumberTelephonetoCall * 2)
                            + ((this.CallingStructureName != null) 
                            ? (this.CallingStructureName.Length * 2) 
                            : 0) 
                            + ((this.Open != null) 
                            ? this.Open.Length 
                            : 0));
                // Writes the payload length into the length slot. Only the low 8 bits are kept for
                // lengths above 255.
                base.FieldPD[2] = ((byte)(intTemp));
                // FieldINFO Update
                base.FieldINFO = new byte[intTemp];
                base.FieldINFO[0] = ((byte)(this.CallingStructureType));
                base.FieldINFO[1] = ((byte)(this.Abilitation));
                base.FieldINFO[2] = ((byte)(this.NumberTelephonetoCall));
                int j = 0;
                // Writes the first count pairs and leaves j at the name count offset. This mirrors
                // the parser's switch exactly, so the two must stay in step.
                switch (this.NumberTelephonetoCall) {
                    case 0:
                        // Nothing
                        j = 3;
                        break;
                    case 1:
                        base.FieldINFO[3] = ((byte)(this.IndexCall1));
                        base.FieldINFO[4] = ((byte)(this.IndexContactsCall1));
                        j = 5;
                        break;
                    case 2:
                        base.FieldINFO[3] = ((byte)(this.IndexCall1));
                        base.FieldINFO[4] = ((byte)(this.IndexContactsCall1));
                        base.FieldINFO[5] = ((byte)(this.IndexCall2));
                        base.FieldINFO[6] = ((byte)(this.IndexContactsCall2));
                        j = 7;
                        break;
                    case 3:
                        base.FieldINFO[3] = ((byte)(this.IndexCall1));
                        base.FieldINFO[4] = ((byte)(this.IndexContactsCall1));
                        base.FieldINFO[5] = ((byte)(this.IndexCall2));
                        base.FieldINFO[6] = ((byte)(this.IndexContactsCall2));
                        base.FieldINFO[7] = ((byte)(this.IndexCall3));
                        base.FieldINFO[8] = ((byte)(this.IndexContactsCall3));
                        j = 9;
                        break;
                    case 4:
                        base.FieldINFO[3] = ((byte)(this.IndexCall1));
                        base.FieldINFO[4] = ((byte)(this.IndexContactsCall1));
                        base.FieldINFO[5] = ((byte)(this.IndexCall2));
                        base.FieldINFO[6] = ((byte)(this.IndexContactsCall2));
                        base.FieldINFO[7] = ((byte)(this.IndexCall3));
                        base.FieldINFO[8] = ((byte)(this.IndexContactsCall3));
                        base.FieldINFO[9] = ((byte)(this.IndexCall4));
                        base.FieldINFO[10] = ((byte)(this.IndexContactsCall4));
                        j = 11;
                        break;
                }
                // CallingStructureName
                if ((this.CallingStructureName != null)) {
                    // The count is in characters. The name then takes twice that many bytes, high
                    // byte first after the swap below.
                    base.FieldINFO[j] = ((byte)(this.CallingStructureName.Length));
                    j = (j + 1);
                    System.Text.Encoding.Unicode.GetBytes(this.CallingStructureName, 
                                0, 
                                this.CallingStructureName.Length, 
                                base.FieldINFO, 
                                j);
                    int i;
                    // Encoding.Unicode produced little-endian pairs at j; swapping each pair gives
                    // the big-endian order the parser reverses.
                    for (i = j; 
                        (i < (j + (this.CallingStructureName.Length * 2))); 
                        i = (i + 2)) {
                        byte bTemp = base.FieldINFO[i];
                        base.FieldINFO[i] = base.FieldINFO[(i + 1)];
                        base.FieldINFO[(i + 1)] = bTemp;
                    }
                    j = (j + (this.CallingStructureName.Length * 2));
                }
                else {
                    // With a null name, its count byte stays 0 from allocation, and Open's count
                    // goes into the following byte.
                    j = (j + 1);
                }
                // Open
                if ((this.Open != null)) {
                    // If Open is null this byte stays 0, and the payload still ends with an
                    // empty-Open marker.
                    base.FieldINFO[j] = ((byte)(this.Open.Length));
                    j = (j + 1);
                    int i;
                    int index = 0;
                    for (i = j; 
                        (i < (j + this.Open.Length)); 
                        i = (i + 1)) {
                        // Keeps only the low 8 bits of each character.
                        base.FieldINFO[i] = ((byte)(this.Open[index]));
                        index = (index + 1);
                    }
                }
            }
            // Recalculated after every encode path, including the ASK branch and the case where
            // the frame is left unchanged.
            base.CalculateFCS();
        }
    }
    
    /// <summary>
    /// Request for one calling structure: frame type ASK, function code 189 and a one-byte FieldPD,
    /// so only the type byte is sent.
    /// </summary>
    [Guid("5cb4c42f-6659-4679-bced-33be9a1ef87f")]
    public class AskCallingStructure:CallingStructure,IMessage,IParse
    {
        public AskCallingStructure() {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
        }
        public AskCallingStructure(int CallingStructureTypeIN) {
            base.FieldFT = Message.ASK;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[1];
            tempPD[0] = ((byte)(1));
            base.FieldPD = tempPD;
            // InitAsk zeroes every other value before the one-byte payload is encoded.
            this.InitAsk(CallingStructureTypeIN);
        }
        private AskCallingStructure(CallingStructure sn):
                base(sn) {
        }
        public IMessage Clone() {
            return new AskCallingStructure(this.CallingStructureType);
        }
        public string ToString() {
            return "AskCallingStructure";
        }
    }
    
    /// <summary>
    /// Write request with code 189 and a three-byte FieldPD. Byte 2 is overwritten with the
    /// variable payload length on each encode.
    /// </summary>
    [Guid("b849f575-0393-430e-a44e-d7a676da7f78")]
    public class ExecuteCallingStructure:CallingStructure,IMessage,IParse
    {
        public ExecuteCallingStructure() {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header comes before Init because Init encodes and writes FieldPD[2].
        /// </summary>
        public ExecuteCallingStructure(int CallingStructureTypeIN, int AbilitationIN, int NumberTelephonetoCallIN, int IndexCall1IN, int IndexContactsCall1IN, int IndexCall2IN, int IndexContactsCall2IN, int IndexCall3IN, int IndexContactsCall3IN, int IndexCall4IN, int IndexContactsCall4IN, string CallingStructureNameIN, string OpenIN) {
            base.FieldFT = Message.EXECUTE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(CallingStructureTypeIN, AbilitationIN, NumberTelephonetoCallIN, IndexCall1IN, IndexContactsCall1IN, IndexCall2IN, IndexContactsCall2IN, IndexCall3IN, IndexContactsCall3IN, IndexCall4IN, IndexContactsCall4IN, CallingStructureNameIN, OpenIN);
        }
        private ExecuteCallingStructure(CallingStructure sn):
                base(sn) {
        }
        /// <summary>
        /// Passes all thirteen values, including pairs beyond the count, so the copy's fields match
        /// even where the payload does not carry them.
        /// </summary>
        public IMessage Clone() {
            return new ExecuteCallingStructure(
                        this.CallingStructureType, 
                        this.Abilitation, 
                        this.NumberTelephonetoCall, 
                        this.IndexCall1, 
                        this.IndexContactsCall1, 
                        this.IndexCall2, 
                        this.IndexContactsCall2, 
                        this.IndexCall3, 
                        this.IndexContactsCall3, 
                        this.IndexCall4, 
                        this.IndexContactsCall4, 
                        this.CallingStructureName, 
                        this.Open);
        }
        public string ToString() {
            return "ExecuteCallingStructure";
        }
    }
    
    /// <summary>
    /// Reply form: the same layout and code as the execute form, with frame type RESPONSE.
    /// </summary>
    [Guid("bfe20101-c1d8-4c9f-9361-954e8574f0d6")]
    public class ResponseCallingStructure:CallingStructure,IMessage,IParse
    {
        public ResponseCallingStructure() {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
        }
        /// <summary>
        /// The header is in place first so the encode in Init can update FieldPD[2].
        /// </summary>
        public ResponseCallingStructure(int CallingStructureTypeIN, int AbilitationIN, int NumberTelephonetoCallIN, int IndexCall1IN, int IndexContactsCall1IN, int IndexCall2IN, int IndexContactsCall2IN, int IndexCall3IN, int IndexContactsCall3IN, int IndexCall4IN, int IndexContactsCall4IN, string CallingStructureNameIN, string OpenIN) {
            base.FieldFT = Message.RESPONSE;
            byte[] tempFC = new byte[1];
            tempFC[0] = ((byte)(189));
            base.FieldFC = tempFC;
            byte[] tempPD = new byte[3];
            tempPD[0] = ((byte)(5));
            tempPD[2] = ((byte)(34));
            base.FieldPD = tempPD;
            this.Init(CallingStructureTypeIN, AbilitationIN, NumberTelephonetoCallIN, IndexCall1IN, IndexContactsCall1IN, IndexCall2IN, IndexContactsCall2IN, IndexCall3IN, IndexContactsCall3IN, IndexCall4IN, IndexContactsCall4IN, CallingStructureNameIN, OpenIN);
        }
        private ResponseCallingStructure(CallingStructure sn):
                base(sn) {
        }
        /// <summary>
        /// Rebuilds from all thirteen fields, which re-encodes the payload and checksum for the
        /// copy.
        /// </summary>
        public IMessage Clone() {
            return new ResponseCallingStructure(
                        this.CallingStructureType, 
                        this.Abilitation, 
                        this.NumberTelephonetoCall, 
                        this.IndexCall1, 
                        this.IndexContactsCall1, 
                        this.IndexCall2, 
                        this.IndexContactsCall2, 
                        this.IndexCall3, 
                        this.IndexContactsCall3, 
                        this.IndexCall4, 
                        this.IndexContactsCall4, 
                        this.CallingStructureName, 
                        this.Open);
        }
        public string ToString() {
            return "ResponseCallingStructure";
        }
    }
}
