using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    /// <summary>
    /// Outside ASK, INFO is laid out as: priority, PIN digit count, then the PIN as ASCII.
    /// </summary>
    [Guid("04726329-9375-4e36-bc35-cec287045cee")]
    public class TelephoneGSMParameter : Message, IMessage, IParse
    {
        /// <summary>
        /// Command code of the Ask/Execute/Response GSM telephone parameter commands
        /// </summary>
        public const byte FieldFC_AskTelephoneGSMParameter = 199;

        public int Priority;
        public int PinCodeDigit;
        public string PinCode;
        
        /// <summary>
        /// New Class TelephoneGSMParameter
        /// </summary>
        public TelephoneGSMParameter()
            : base()
        {

        }

        /// <summary>
        /// This is a copy constructor
        /// </summary>
        /// <param name="sn">TelephoneGSMParameter object to copy</param>
        protected TelephoneGSMParameter(TelephoneGSMParameter sn)
        {
            this.FieldFT = sn.FieldFT;
            this.FieldFC = sn.FieldFC;
            this.FieldPD = sn.FieldPD;
            // Reading sn.FieldINFO rebuilds it from sn, and assigning it here parses priority and
            // PIN into this copy.
            this.FieldINFO = sn.FieldINFO;
            this.FieldFCS = sn.FieldFCS;
        }

        /// <summary>
        /// Set-up all the Class parameters
        /// </summary>
        public void Init( int PriorityIN, int PinCodeDigitIN, string PinCodeIN)
        {
            this.Priority = PriorityIN;
            this.PinCodeDigit = PinCodeDigitIN;
            this.PinCode = PinCodeIN;
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Set-up the class parameters like a request
        /// </summary>
        public void InitAsk()
        {
            this.Priority = 0;
            this.PinCodeDigit = 0;
            this.PinCode = "";
            this.UpdateFieldINFO();
        }

        /// <summary>
        /// Create a new TelephoneGSMParameter Message from a previous one
        /// </summary>
        /// <returns>returns a new TelephoneGSMParameter Message</returns>
        public IMessage Clone()
        {
            return new TelephoneGSMParameter(this);
        }

        /// <summary>
        /// Return the name of the Class
        /// </summary>
        /// <returns>id of the TelephoneGSMParameter Class</returns>
        public new String ToString()
        {
            return "TelephoneGSMParameter";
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

                    this.Priority = tmp[0];
                    // The digit count is clamped to the bytes after the header. Example: a count
                    // of 6 with 4 bytes following gives 4.
                    this.PinCodeDigit = (tmp.Length > 1) ? Math.Min((int)tmp[1], tmp.Length - 2) : 0;

                    // With a count of 0, PinCode keeps whatever value it held before.
                    if (this.PinCodeDigit > 0) 
                    {
                        this.PinCode = System.Text.Encoding.ASCII.GetString(tmp, 2, PinCodeDigit);
                    }

                }
            }
        }//end_of_method FieldINFO
        
        /// <summary>
        /// Update the Field INFO
        /// </summary>
        protected void UpdateFieldINFO()
        {
            // Every non-ASK type writes FieldPD[2], so PD needs at least three bytes. ASK leaves
            // INFO as it was last set.
            if (this.FieldFT != Message.ASK)
            {
                //2+PinCODEDigit
                int NumByte = this.PinCodeDigit + 2;

                base.FieldPD[2] = (byte)NumByte;

                base.FieldINFO = new byte[NumByte];
                base.FieldINFO[0] = (byte)this.Priority;
                base.FieldINFO[1] = (byte)this.PinCodeDigit;
                if (this.PinCodeDigit > 0)
                {
                    int it = 0;
                    int from = 2;
                    for (int i = from; i < (from + this.PinCode.Length); i++)
                    {
                        base.FieldINFO[i] = (byte)(this.PinCode[it]);
                        it++;
                    }
                }
            }
            
            this.CalculateFCS();
        
        }//end_method UpdateFieldINFO
    }
}
