using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// ResponseKeyObject class
    /// </summary>
    /// <remarks>
    /// Contains all of the information fields for the Response Key Object command.
    /// </remarks>
    [Guid("1214FD56-A465-40EB-95E2-7B736A59D497")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseKeyObject : KeyObject, IMessage, IParse
    {
        /// <summary>
        /// Constructor for response key object
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length and the info field.
        /// </remarks>
        public ResponseKeyObject()
        {
            this.FieldFT = Message.RESPONSE;
            // Frame code 139 is 0x8B. ResponseKeyObjectEx uses the same code.
            this.FieldFC = new byte[] { 139 };
            // This is a single PD byte equal to the INFO length, 3.
            this.FieldPD = new byte[] { 3 };
            this.FieldINFO = new byte[3];
        }

        public ResponseKeyObject(byte ko_Progr, byte ko_Type, byte ko_Address)
            : this()
        {
            this.Init(ko_Progr, ko_Type, ko_Address);
        }

        [DispId(50)]
        public void Init(byte ko_Progr, byte ko_Type, byte ko_Address)
        {
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 139 };
            this.FieldPD = new byte[] { 3 };
            // Writing to base skips parsing, so the three properties are set directly below.
            base.FieldINFO = new byte[] { ko_Progr, ko_Type, ko_Address };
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
                // Shorter arrays are stored, but KO_Progr, KO_Type and KO_Address keep their
                // previous values.
                if ((value != null) && (value.Length >= 3))
                {
                    this.KO_Progr = value[0];
                    this.KO_Type = value[1];
                    this.KO_Address = value[2];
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
            return "ResponseKeyObject";
        }

        [DispId(53)]
        public override IMessage Clone()
        {
            byte[] packetData = null;
            ResponseKeyObject clone = new ResponseKeyObject();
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
            // This goes through this class's setter, so the clone's three properties are parsed
            // from the copy.
            clone.FieldINFO = info;
            return clone;
        }
    }

}
