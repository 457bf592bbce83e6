using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// ResponseAddress class
    /// </summary>
    /// <remarks>
    /// Contains all of the information fields for the Response Address command.
    /// </remarks>
    [Guid("70A60856-DE93-4F62-A88B-8FFF1588891F")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ResponseAddress : Address, IMessage, IParse
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length and the info field.
        /// </remarks>
        public ResponseAddress()
        {
            // The defaults give a one-byte INFO holding address 0.
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 142 };
            this.FieldPD = new byte[] { 1 };
            // This goes through this class's FieldINFO setter, so DeviceAddress is also set from
            // the zero byte.
            this.FieldINFO = new byte[1];
        }

        public ResponseAddress(byte deviceAddress)
            : this()
        {
            this.Init(deviceAddress);
        }

        [DispId(45)]
        public void Init(byte deviceAddress)
        {
            this.FieldFT = Message.RESPONSE;
            this.FieldFC = new byte[] { 142 };
            this.FieldPD = new byte[] { 1 };
            // Writes the base field directly and then sets DeviceAddress itself, so INFO and
            // DeviceAddress agree after Init.
            base.FieldINFO = new byte[] { deviceAddress };
            this.DeviceAddress = deviceAddress;
        }

        [DispId(46)]
        public new byte[] FieldINFO
        {
            get { return base.FieldINFO; }
            set
            {
                base.FieldINFO = value;
                // Only the first byte is the address. A null or empty array is still stored but
                // leaves DeviceAddress unchanged.
                if ((value != null) && (value.Length >= 1))
                {
                    this.DeviceAddress = value[0];
                }
            }
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// String of the command name
        /// </returns>
        [DispId(47)]
        public new string ToString()
        {
            return "ResponseAddress";
        }

        /// <summary>
        /// Assigning INFO through the setter below derives DeviceAddress again on the clone.
        /// </summary>
        [DispId(48)]
        public override IMessage Clone()
        {
            byte[] packetData = null;
            ResponseAddress clone = new ResponseAddress();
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
    }
}
