using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// ResponseKeyObjectEx class
    /// </summary>
    /// <remarks>
    /// Contains all of the information fields for the Response Key Object Ex command.
    /// </remarks>
    [Guid("8FA342C2-B1DF-43B9-936A-6158AF4AEC7F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseKeyObjectEx : KeyObject, IMessage, IParse
    {
        /// <summary>
        /// The module index is held only here, because KeyObject has no module index.
        /// </summary>
        private byte moduleIndex;

        /// <summary>
        /// Constructor for response key object ex
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length and the info field.
        /// </remarks>
        public ResponseKeyObjectEx()
        {
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 139 };
            // This uses the same code, 139, as ResponseKeyObject. PD 4 and the extra leading byte
            // set the extended form apart.
            this.FieldPD = new byte[] { 4 };
            this.FieldINFO = new byte[4];
        }

        public ResponseKeyObjectEx(byte moduleIndex, byte ko_Progr, byte ko_Type, byte ko_Address)
            : this()
        {
            this.Init(moduleIndex, ko_Progr, ko_Type, ko_Address);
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

        [DispId(50)]
        public void Init(byte moduleIndex, byte ko_Progr, byte ko_Type, byte ko_Address)
        {
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 139 };
            this.FieldPD = new byte[] { 4 };
            // The module index comes first, followed by the same three bytes as ResponseKeyObject.
            // Writing to base skips parsing, so the properties are set below.
            base.FieldINFO = new byte[] { moduleIndex, ko_Progr, ko_Type, ko_Address };
            this.ModuleIndex = moduleIndex;
            this.KO_Progr = ko_Progr;
            this.KO_Type = ko_Type;
            this.KO_Address = ko_Address;
        }

        [DispId(51)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;
                // Shorter arrays, including the 3-byte short form, are stored without updating the
                // properties.
                if ((value != null) && (value.Length >= 4))
                {
                    this.ModuleIndex = value[0];
                    this.KO_Progr = value[1];
                    this.KO_Type = value[2];
                    this.KO_Address = value[3];
                }
            }
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// string of the command name
        /// </returns>
        [DispId(52)]
        public new String ToString()
        {
            return "ResponseKeyObjectEx";
        }

        [DispId(53)]
        public override IMessage Clone()
        {
            byte[] packetData = null;
            ResponseKeyObjectEx clone = new ResponseKeyObjectEx();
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
            // The copy passes through this setter, so the clone's four properties are re-parsed.
            clone.FieldINFO = info;
            return clone;
        }
    }

}
