using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Response Diagnostic Ex class
    /// </summary>
    /// <remarks>
    /// Extended form of the response diagnostic message: one more value before the diagnostic state.
    /// </remarks>
    [Guid("1C43CA2B-E082-4560-81D7-92CEFFAED48A")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseDiagnosticEx : Diagnostic, IMessage, IParse
    {
        private byte moduleIndex;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length, the info field to a
        /// default of zeros.
        /// </remarks>
        public ResponseDiagnosticEx()
        {
            // Shares FC 134 with ResponseDiagnostic; INFO gains a leading module index, so PD is
            // 4.
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 134 };
            this.FieldPD = new byte[] { 4 };
            this.FieldINFO = new byte[4];
        }

        public ResponseDiagnosticEx(byte moduleIndex, byte[] diagnosticState)
            : this()
        {
            this.Init(moduleIndex, ref diagnosticState);
        }

        /// <summary>
        /// First value of the extended form
        /// </summary>
        [DispId(54)]
        public byte ModuleIndex
        {
            get { return this.moduleIndex; }
            set { this.moduleIndex = value; }
        }

        /// <summary>
        /// INFO field; setting it decodes the values
        /// </summary>
        [DispId(53)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;
                // Shorter values are stored but decode nothing. Longer ones give a three-byte
                // DiagnosticState copy of bytes 1 to 3; anything past byte 3 is ignored.
                if ((value != null) && (value.Length >= 4))
                {
                    this.ModuleIndex = value[0];
                    this.DiagnosticState = new byte[] { value[1], value[2], value[3] };
                }
            }
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// string of the command name
        /// </returns>
        [DispId(51)]
        public new string ToString()
        {
            return "ResponseDiagnosticEx";
        }

        [DispId(52)]
        public override IMessage Clone()
        {
            byte[] packetData = null;
            // The clone is typed as this class, so assigning FieldINFO below decodes module index
            // and state in it.
            ResponseDiagnosticEx clone = new ResponseDiagnosticEx();
            if (this.FieldPD != null)
            {
                packetData = new byte[this.FieldPD.Length];
                for (int index = 0; index < this.FieldPD.Length; index++)
                {
                    packetData[index] = this.FieldPD[index];
                }
            }
            clone.FieldPD = packetData;
            byte[] info = null;
            if (this.FieldINFO != null)
            {
                info = new byte[this.FieldINFO.Length];
                for (int index = 0; index < this.FieldINFO.Length; index++)
                {
                    info[index] = this.FieldINFO[index];
                }
            }
            clone.FieldINFO = info;
            return clone;
        }

        [DispId(50)]
        public void Init(byte moduleIndex, ref byte[] diagnosticState)
        {
            // INFO is always four bytes; a null or short diagnosticState leaves bytes 1 to 3 at
            // zero.
            byte[] info = new byte[4];
            info[0] = moduleIndex;
            if ((diagnosticState != null) && (diagnosticState.Length >= 3))
            {
                info[1] = diagnosticState[0];
                info[2] = diagnosticState[1];
                info[3] = diagnosticState[2];
            }
            // Set through base so the setter does not decode; DiagnosticState then keeps the
            // caller's array as given, which may be null or longer than three bytes, unlike the
            // three-byte copy the setter makes.
            base.FieldINFO = info;
            this.ModuleIndex = moduleIndex;
            this.DiagnosticState = diagnosticState;
        }
    }
}
