/*
 * Turns an automation message's INFO payload into typed fields and back again. Init and InitAsk
 * set the fields and then call UpdateFieldINFO, which writes base.FieldINFO, stores the payload
 * length in FieldPD[2] and recalculates the checksum. The FieldINFO setter parses received bytes
 * back into the fields. The getter rebuilds the bytes on every read, so callers always see the
 * current field values. When FieldFT is ASK the payload is only the automation number; otherwise
 * it is the full record, with the byte layout shared by the setter and UpdateFieldINFO.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    [Guid("d09a045a-103a-4f84-ab74-5db84442e031")]
    public class Automation : Message, IMessage, IParse
    {
        /// <summary>
        /// Command code of the Ask/Execute/Response automation commands
        /// </summary>
        public const byte FieldFC_AskAutomation = 183;

        /// <summary>
        /// Each public field maps to a fixed slot in the non-ASK payload; numeric fields here are
        /// written as a single byte.
        /// </summary>
        public int AutomationNumber;
        public int Acitve;
        /// <summary>
        /// Sent as a length byte followed by two big-endian bytes per character.
        /// </summary>
        public string AutomationName;
        public int TypeAutomation;
        public int TypeIndex;
        /// <summary>
        /// Occupies exactly 8 bytes; shorter text is padded with zero bytes and longer text is cut
        /// at 8 characters.
        /// </summary>
        public string Parz;
        /// <summary>
        /// Sent as two bytes, high byte first.
        /// </summary>
        public int Inser;
        public string Data_Hour;
        /// <summary>
        /// Sent as two ASCII digit characters, so 7 becomes '0','7'.
        /// </summary>
        public int KeyNumber;
        public int ScenarioNumber;
        /// <summary>
        /// Open1 and Open2 are each sent as a length byte followed by one byte per character.
        /// </summary>
        public string Open1;
        public string Open2;

        /// <summary>
        /// New Class Automation - just to ask setAutomation
        /// </summary>
        public Automation()
            : base()
        {

        }

        /// <summary>
        /// This is a copy constructor
        /// </summary>
        /// <param name="sn">Automation object to copy</param>
        protected Automation(Automation sn)
        {
            // Only the frame fields are copied here; the typed fields are rebuilt by the FieldINFO
            // assignment below.
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            // Reading sn.FieldINFO runs sn's serializer, and assigning it runs this class's
            // parser. The typed fields are therefore restored only when the payload has at least 3
            // bytes; a one-byte ASK payload leaves them at their defaults.
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// Set-up all the Class parameters
        /// </summary>
        public void Init(int AutomationNumberIN, int ActiveIN, string AutomationNameIN, int TypeAutomationIN, int TypeIndexIN, string ParzIN, int InserIN, string Data_HourIN, int KeyNumberIN, int ScenarioNumberIN, string Open1IN, string Open2IN)
        {
            this.AutomationNumber = AutomationNumberIN;
            this.Acitve = ActiveIN;
            this.AutomationName = AutomationNameIN;
            this.TypeAutomation = TypeAutomationIN;
            this.TypeIndex = TypeIndexIN;
            this.Parz = ParzIN;
            this.Inser = InserIN;
            this.Data_Hour = Data_HourIN;
            this.KeyNumber = KeyNumberIN;
            this.ScenarioNumber = ScenarioNumberIN;
            this.Open1 = Open1IN;
            this.Open2 = Open2IN;
            
            // Serializes right away so that FieldINFO, FieldPD[2] and the checksum all match the
            // new values.
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Set-up the class parameters like a request
        /// </summary>
        public void InitAsk(int AutomationNumberIN)
        {
            // For an ASK message only AutomationNumber reaches the payload; the rest are cleared
            // so that a later type change does not send stale data.
            this.AutomationNumber = AutomationNumberIN;
            this.Acitve = 0;
            this.AutomationName = String.Empty;
            this.TypeAutomation = 0;
            this.TypeIndex = 0;
            this.Parz = String.Empty;
            this.Inser = 0;
            this.Data_Hour = String.Empty;
            this.KeyNumber = 0; 
            this.ScenarioNumber = 0; 
            this.Open1 = String.Empty;
            this.Open2 = String.Empty;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Create a new Automation Message from a previous one
        /// </summary>
        /// <returns>returns a new Automation Message</returns>
        public IMessage Clone()
        {
            // Always returns a plain Automation, built through the copy constructor.
            return new Automation(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>id of the Automation Class</returns>
        public new String ToString()
        {
            return "Automation";
        }

        /// <summary>
        /// Get the Field INFO in byte format
        /// </summary>
        /// <value>the value Field Information field in array or byte format</value>
        public new byte[] FieldINFO
        {
            get
            {
                // Rebuilding on every read also recalculates the checksum as a side effect.
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }

            set
            {
                base.FieldINFO = value;

                // Three bytes is the minimum needed for the number, Acitve and the name length.
                if (value != null && value.Length >= 3)
                {
                    // Parsing works on a copy because the name bytes are swapped in place, which
                    // would otherwise change the stored payload.
                    byte[] tmp = new byte[value.Length];
                    Array.Copy(value, tmp, value.Length);

                    this.AutomationNumber = tmp[0];
                    this.Acitve = tmp[1];

                    //Next field is AutomationName 
                    int from = 0;
                    from = 2;
                    // Clamps the declared name length to the whole character pairs that remain.
                    // For example, a 10-byte payload with tmp[2] = 6 gives (10 - 2 - 1) / 2 = 3,
                    // so only 3 characters are read.
                    int DataLength = Math.Min((int)tmp[from], (tmp.Length - from - 1) / 2);
                    
		            this.AutomationName = String.Empty;
                    
                    if ((DataLength) > 0) 
                    {
                        from++;
                        // Swaps each pair from the big-endian wire order into the little-endian
                        // order that Encoding.Unicode decodes.
                        for (int i = from; i < (from + DataLength * 2); i += 2)
                        {
                            byte b = tmp[i];
                            tmp[i] = tmp[i + 1];
                            tmp[i + 1] = b;
                        }
                        this.AutomationName = System.Text.Encoding.Unicode.GetString(tmp, from, DataLength * 2);
                        from+= DataLength * 2;
                    }
                    else
                    {
                        // An empty name still uses up its length byte.
                        from++;
                    }

                    // The fixed block from TypeAutomation to ScenarioNumber is 1+1+8+2+10+2+1 = 25
                    // bytes. With fewer bytes left, parsing stops after the number, Acitve and
                    // name.
                    if (from + 25 > tmp.Length)
                    {
                        return;
                    }

                    this.TypeAutomation = (tmp[from]);    from++;
                    this.TypeIndex = (tmp[from]);         from++;

                    this.Parz = Encoding.ASCII.GetString(tmp, from, 8);
                    from+=8;

                    // Big-endian decode, so bytes 1 and 44 give 1*256 + 44 = 300.
                    this.Inser = (tmp[from] * 256); from++;
                    this.Inser += tmp[from]; from++;

                    this.Data_Hour = Encoding.ASCII.GetString(tmp, from, 10);
                    from+=10;

                    // Each byte is read as an ASCII digit ('4','2' gives 42). A byte below 48 adds
                    // nothing.
                    if (tmp[from] >= 48 ) //range 0-9
                    {
                        this.KeyNumber = (tmp[from] - 48) * 10;
                    }
                    from++;

                    if (tmp[from] >= 48 ) //range 0-9
                    {
                        this.KeyNumber += (tmp[from] - 48);
                    }
                    from++;

                    this.ScenarioNumber = tmp[from];      from++;

                    //Next field is Open1 
                    DataLength = 0;
                    // Open1 and Open2 are optional trailing fields; parsing ends quietly when the
                    // payload runs out.
                    if (from >= tmp.Length)
                    {
                        return;
                    }
                    // Clamps the declared length to the bytes that follow the length byte.
                    DataLength = Math.Min((int)tmp[from], tmp.Length - from - 1);
                    
		            this.Open1 = String.Empty;

                    if ((DataLength) > 0)
                    {
                        from++;

                        this.Open1 = Encoding.ASCII.GetString(tmp, from, DataLength);
                        from+= DataLength;
                    }
                    else
                    {
                        from++;
                    }

                    //Next field is Open2 
                    if (from >= tmp.Length)
                    {
                        return;
                    }
                    DataLength = Math.Min((int)tmp[from], tmp.Length - from - 1);
                    
		            this.Open2 = String.Empty;
                    
                    if ((DataLength) > 0)
                    {
                        from++;
                        this.Open2 = Encoding.ASCII.GetString(tmp, from, DataLength);
                        from += DataLength;
                        return;
                    }
                    else
                    {
                        from++;
                    }

                }
            }
        }//end_method FieldINFO

        /// <summary>
        /// Update the Field INFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // An ASK payload is a single byte, and FieldPD is left unchanged.
            if (this.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = (byte)AutomationNumber;
            }
            else
            {
                // The non-ASK path writes FieldPD[2], so it needs the three-byte FieldPD that the
                // Execute and Response constructors set.
                if (this.FieldPD.Length > 1)
                {
                    // Example: name "AB", Open1 "X" and Open2 null give 1+1+5+1+1+8+2+10+2+1+2+1 =
                    // 35 bytes.
                    int NumByte =
                              1 //AutomationNumber
                            + 1 //Acitve
                            + 1 + ((this.AutomationName != null) ? (this.AutomationName.Length * 2) : 0) //AutomationName
                            + 1 //TypeAutomation
                            + 1 //TypeIndex
                            + 8 //Parz
                            + 2 //Inser
                            + 10 //Data_Hour
                            + 2 //KeyNumber
                            + 1 //ScenarioNumber
                            + 1 + ((this.Open1 != null) ? this.Open1.Length : 0) //Open1
                            + 1 + ((this.Open2 != null) ? this.Open2.Length : 0) //Open2
                            ; // Add the length of the package to deliver

                    int from = 0;
                    int it = 0;
                    // The payload length is stored in the third byte of FieldPD.
                    base.FieldPD[2] = (byte)NumByte;

                    base.FieldINFO = new byte[NumByte];
                    base.FieldINFO[0] = (byte)this.AutomationNumber;
                    base.FieldINFO[1] = (byte)this.Acitve;

                    from = 2;
                    if (this.AutomationName != null)
                    {
                        base.FieldINFO[from] = (byte)this.AutomationName.Length;
                        from++;

                        // Encoding.Unicode writes little-endian UTF-16; the loop below swaps each
                        // pair to big-endian, mirroring the setter.
                        System.Text.Encoding.Unicode.GetBytes(this.AutomationName, 0, this.AutomationName.Length, base.FieldINFO, from);
                        
                        for (int i = from; (i < (from+this.AutomationName.Length*2)); i += 2)
                        {
                            byte b = base.FieldINFO[i];
                            base.FieldINFO[i] = base.FieldINFO[i + 1];
                            base.FieldINFO[i + 1] = b;
                        }
                        from += this.AutomationName.Length * 2;
                    }
                    else
                    {
                        // A null name is sent as length 0, because the new array starts zeroed.
                        from++;
                    }

                    base.FieldINFO[from] = (byte)this.TypeAutomation;
                    from++;

                    base.FieldINFO[from] = (byte)this.TypeIndex;
                    from++;


                    if (this.Parz != null)
                    {
                        it = 0;
                        for (int i = from; (i < (from + 8)) && (it < this.Parz.Length); i++)
                        {
                            // Each character is cast to a byte, so only its low 8 bits are kept.
                            base.FieldINFO[i] = (byte)(this.Parz[it]);
                            it++;
                        }
                    }
                    from+=8;

                    // High byte then low byte, so 300 becomes 1, 44.
                    base.FieldINFO[from] = (byte)(this.Inser / 256);
                    from++;
                    base.FieldINFO[from] = (byte)(this.Inser % 256);
                    from++;

                    if (this.Data_Hour != null)
                    {
                        it = 0;
                        for (int i = from; (i < (from + 10)) && (it < this.Data_Hour.Length); i++)
                        {
                            base.FieldINFO[i] = (byte)(this.Data_Hour[it]);
                            it++;
                        }
                    }
                    from+=10;

                    // Adding 48 turns each decimal digit into its ASCII character.
                    base.FieldINFO[from] = (byte)(this.KeyNumber / 10 + 48);
                    from++;
                    base.FieldINFO[from] = (byte)(this.KeyNumber % 10 + 48);
                    from++;

                    base.FieldINFO[from] = (byte)this.ScenarioNumber;
                    from++;

                    // Open1 and Open2 are copied in full; unlike Parz and Data_Hour, they have no
                    // fixed width.
                    if (this.Open1 != null)
                    {
                        base.FieldINFO[from] = (byte)this.Open1.Length;
                        from++;

                        it = 0;
                        for (int i = from; (i < (from + this.Open1.Length)); i++)
                        {
                            base.FieldINFO[i] = (byte)(this.Open1[it]);
                            it++;
                        }
                        from+=this.Open1.Length;
                    }
                    else
                    {
                        from++;
                    }
                    if (this.Open2 != null)
                    {
                        base.FieldINFO[from] = (byte)this.Open2.Length;
                        from++;

                        it = 0;
                        for (int i = from; (i < (from + this.Open2.Length)); i++)
                        {
                            base.FieldINFO[i] = (byte)(this.Open2[it]);
                            it++;
                        }
                        from+=this.Open2.Length;
                    }
                    else
                    {
                        from++;
                    }
                }
            }
            // The checksum is recomputed after every rebuild, including the ASK case, so it always
            // covers the current payload.
            this.CalculateFCS();
        }//end_method UpdateFieldINFO
    }
}
