using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Portal protocol parameters, command code 195. INFO holds the password count, the password
    /// characters, the ID count, then the ID characters, one byte per character.
    /// </summary>
    [Guid("e528cb00-617d-4ad0-9dca-e035890674ed")]
    public class PortalProtocolParameters : Message, IMessage, IParse
    {
        /// <summary>
        /// Command code of the Ask/Execute/Response portal protocol parameters commands
        /// </summary>
        public const byte FieldFC_AskPortalProtocolParameters = 195;

        public int PasswordDigit;
        public string Password;
        public int IDDigit;
        public string ID;
        
        /// <summary>
        /// New Class PortalProtocolParameters
        /// </summary>
        public PortalProtocolParameters()
            : base()
        {

        }

        /// <summary>
        /// This is a copy constructor
        /// </summary>
        /// <param name="sn">PortalProtocolParameters object to copy</param>
        protected PortalProtocolParameters(PortalProtocolParameters sn)
        {
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// Set-up all the Class parameters
        /// </summary>
        public void Init(int PasswordDigitIN, string PasswordIN, int IDDigitIN, string IDIN)
        {
            this.PasswordDigit = PasswordDigitIN;
            this.Password = PasswordIN;
            this.IDDigit = IDDigitIN;
            this.ID = IDIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Set-up the class parameters like a request
        /// </summary>
        public void InitAsk()
        {
            // Ask builds no INFO, so these resets only clear old values.
            this.PasswordDigit = 0;
            this.Password = "";
            this.IDDigit = 0;
            this.ID = "";
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Create a new PortalProtocolParameters Message from a previous one
        /// </summary>
        /// <returns>returns a new PortalProtocolParameters Message</returns>
        public IMessage Clone()
        {
            return new PortalProtocolParameters(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>id of the PortalProtocolParameters Class</returns>
        public new String ToString()
        {
            return "PortalProtocolParameters";
        }

        /// <summary>
        /// Get the Field INFO in byte format
        /// </summary>
        /// <value>the value Field Information field in array or byte format</value>
        public new byte[] FieldINFO
        {
            get
            {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }

            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 1)
                {
                    byte[] tmp = new byte[value.Length];
                    Array.Copy(value, tmp, value.Length);

                    // The password count is capped by the bytes after it.
                    this.PasswordDigit = Math.Min((int)tmp[0], tmp.Length - 1);
                    if (this.PasswordDigit > 0) 
                    {
                        this.Password = System.Text.Encoding.ASCII.GetString(tmp, 1, PasswordDigit);
                    }
                    int it = 0;
                    it = PasswordDigit + 1;
                    // The ID count sits right after the password and is capped by the bytes left;
                    // it is 0 when the data ends there. Example: 6 bytes with counts 4 and 3 give
                    // an empty ID, since min(3, 0) = 0.
                    this.IDDigit = (it < tmp.Length) ? Math.Min((int)tmp[it], tmp.Length - it - 1) : 0;
                    if (this.IDDigit > 0) 
                    {
                        it++;
                        this.ID = System.Text.Encoding.ASCII.GetString(tmp, it, IDDigit);
                    }
                }
            }
        }//end_of_method FieldINFO
        
        /// <summary>
        /// Update the Field INFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // ASK frames carry no parameters; INFO is left as it was and only FCS is recomputed.
            if (this.FieldFT != Message.ASK)
            {
                int NumByte;
                int it = 0;
                //2+IDDigit+PasswordDigit
                NumByte = this.IDDigit + this.PasswordDigit + 2;

                // The size comes from the counts, not the strings: counts 4 and 3 give 4 + 3 + 2 =
                // 9 bytes, as in 4,'1','2','3','4',3,'a','b','c'.
                this.FieldPD[2] = (byte)NumByte;

                base.FieldINFO = new byte[NumByte];
                base.FieldINFO[0] = (byte)this.PasswordDigit;
                NumByte = 1;

                if (this.PasswordDigit > 0)
                {
                    it = 0;
                    // Password is expected to hold exactly PasswordDigit characters; each one is
                    // sent as its low byte.
                    for (int i = NumByte; i < (NumByte + this.Password.Length); i++)
                    {
                        base.FieldINFO[i] = (byte)(this.Password[it]);
                        it++;
                    }
                }
                NumByte = this.PasswordDigit + 1;
                
                // The ID count always goes at PasswordDigit + 1, whatever Password.Length is.
                base.FieldINFO[NumByte] = (byte)this.IDDigit;
                NumByte ++;
                
                if (this.IDDigit > 0)
                {
                    it = 0;
                    for (int i = NumByte; i < (NumByte + this.ID.Length); i++)
                    {
                        base.FieldINFO[i] = (byte)(this.ID[it]);
                        it++;
                    }
                }
            }
            
            this.CalculateFCS();
        
        }//end_method UpdateFieldINFO
    }
}
