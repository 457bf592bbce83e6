using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Password message, command code 184. INFO holds the user index, the character count, then up
    /// to 14 characters as UTF-16 with the high byte first.
    /// </summary>
    [Guid("c93ef104-1636-4a94-a1e3-d08b84aef152")]
    public class Password : Message, IMessage, IParse
    {
        /// <summary>
        /// Command code of the Ask/Execute/Response password commands
        /// </summary>
        public const byte FieldFC_AskPassword = 184;

        public string PasswordValue;
        public int UserPasswordIndex;

        /// <summary>
        /// New Class Password - just to ask setPassword
        /// </summary>
        public Password()
            : base()
        {

        }

        /// <summary>
        /// This is a copy constructor
        /// </summary>
        /// <param name="sn">Password object to copy</param>
        protected Password(Password sn)
        {
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            // This goes through the FieldINFO property: the source bytes are rebuilt from its
            // fields and decoded into this object's fields.
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// Set-up all the Class parameters
        /// </summary>
        /// <param name="PasswordIN">New password to assign</param>
        public void Init(int UserPasswordIndexIN,string PasswordIN)
        {
            this.PasswordValue = PasswordIN;
            this.UserPasswordIndex = UserPasswordIndexIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Set-up the class parameters like a request
        /// </summary>
        public void InitAsk(int UserPasswordIndexIN)
        {
            // Ask frames send only the user index.
            this.PasswordValue = String.Empty;
            this.UserPasswordIndex = UserPasswordIndexIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Create a new Password Message from a previous one
        /// </summary>
        /// <returns>returns a new Password Message</returns>
        public IMessage Clone()
        {
            return new Password(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>id of the Password Class</returns>
        public new String ToString()
        {
            return "Password";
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
                    // Decode from a copy so the swap leaves the caller's array untouched; that
                    // array is also kept as base.FieldINFO.
                    byte[] tmp = new byte[value.Length];
                    Array.Copy(value, tmp, value.Length);

                    this.UserPasswordIndex = tmp[0];

                    this.PasswordValue = String.Empty;
                    // A missing or zero count leaves PasswordValue empty.
                    if (tmp.Length > 2 && tmp[1] > 0)
                    {
                        // The count is capped by the whole pairs present: 8 bytes with a declared
                        // 4 gives min(4, 3) = 3 characters.
                        int count = Math.Min((int)tmp[1], (tmp.Length - 2) / 2);
                        // Bytes arrive high byte first, so they are swapped back before decoding
                        // as little-endian UTF-16.
                        for (int i = 2; i < (count * 2 + 2); i += 2)
                        {
                            byte b = tmp[i];
                            tmp[i] = tmp[i + 1];
                            tmp[i + 1] = b;
                        }
                        this.PasswordValue = System.Text.Encoding.Unicode.GetString(tmp, 2, count * 2);
                    }
                }
            }
        }

        /// <summary>
        /// Update the Field INFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            if (this.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = (byte)UserPasswordIndex;
            }
            else
            {
                if (this.FieldPD.Length > 1)
                {
                    // Longer passwords are cut to 14 characters, and the field changes as well.
                    if (this.PasswordValue != null && this.PasswordValue.Length > 14)
                    {
                        this.PasswordValue = this.PasswordValue.Substring(0, 14);
                    }
                    int NumByte = 2 //User index + password length
                                    + ((this.PasswordValue != null) ? this.PasswordValue.Length * 2 : 0); // Add the length of the package to deliver

                    // FieldPD[2] carries the INFO length; 14 characters give 2 + 28 = 30.
                    base.FieldPD[2] = (byte)NumByte;

                    base.FieldINFO = new byte[NumByte];
                    base.FieldINFO[0] = (byte)this.UserPasswordIndex;
                    if (this.PasswordValue != null)
                    {
                        base.FieldINFO[1] = (byte)this.PasswordValue.Length;
                        System.Text.Encoding.Unicode.GetBytes(this.PasswordValue, 0, this.PasswordValue.Length, base.FieldINFO, 2);
                        // Encoding.Unicode is little-endian, so each pair is swapped to send the
                        // high byte first.
                        for (int i = 2; (i < (base.FieldINFO.Length)); i += 2)
                        {
                            byte b = base.FieldINFO[i];
                            base.FieldINFO[i] = base.FieldINFO[i + 1];
                            base.FieldINFO[i + 1] = b;
                        }
                    }
                }
            }
            // FCS is recomputed after every rebuild, including ASK.
            this.CalculateFCS();
        }//end_method UpdateFieldINFO
    }
}
