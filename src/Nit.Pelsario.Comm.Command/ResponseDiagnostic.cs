using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// Response Diagnostic class
    /// </summary>
    /// <remarks>
    /// Contains all of the specific methods for setting up a response diagnostic message.
    /// </remarks>
    [Guid("C8E67AF9-48E2-4e0c-AC77-85E72C792AB1")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseDiagnostic : Diagnostic, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length, the info field to a
        /// default of NULL (empty).
        /// </remarks>
        public ResponseDiagnostic()
        {
            // FC 134 is shared with ResponseDiagnosticEx, which sends four INFO bytes instead of
            // three.
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[1];
            this.FieldFC[0] = 134;
            this.FieldPD = new byte[1];
            this.FieldPD[0] = 3;
            // INFO starts as three zero bytes, matching the length 3 in PD.
            this.FieldINFO = new byte[3];
        }

        public ResponseDiagnostic(byte[] diagnosticState)
            : this()
        {
            this.Init(ref diagnosticState);
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// string of the command name
        /// </returns>
        [DispId(51)]
        public string ToString()
        {
            return "ResponseDiagnostic";
        }

        [DispId(52)]
        public override IMessage Clone()
        {
            byte[] packetData = null;
            // Only PD and INFO are copied; FT and FC come from the constructor.
            ResponseDiagnostic clone = new ResponseDiagnostic();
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
        public override void Init(ref byte[] diagnosticState)
        {
            // Only the first three bytes are copied; extra bytes are ignored, and a null or
            // shorter array leaves INFO unchanged.
            if ((diagnosticState != null) && (diagnosticState.Length >= 3))
            {
                this.FieldINFO = new byte[3];
                this.FieldINFO[0] = diagnosticState[0];
                this.FieldINFO[1] = diagnosticState[1];
                this.FieldINFO[2] = diagnosticState[2];
            }
            // DiagnosticState is set in every case, so it can hold null, a short array or a longer
            // one while INFO keeps three bytes.
            this.DiagnosticState = diagnosticState;
        }
    }
}
