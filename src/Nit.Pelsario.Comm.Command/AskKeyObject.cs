using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// AskKeyObject class
    /// </summary>
    /// <remarks>
    /// Contains all of the information fields for the Ask Key Object command.
    /// </remarks>
    [Guid("E1D29E29-C5B3-430c-9A0D-30D1FBA67CA4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskKeyObject:KeyObject, IMessage, IParse
    {
        /// <summary>
        /// Constructor for ask key object
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length, the info field to a
        /// default of NULL (empty).
        /// </remarks>
        public AskKeyObject()
        {
            // Clone builds its copy through this constructor, so the type and the 139 code byte
            // always come from here, never from the source.
            this.FieldFT = Message.ASK;
            this.FieldFC = new byte[1];
            this.FieldFC[0] = 139;
            this.FieldPD = new byte[1];
            this.FieldPD[0] = 0;
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// string of the command name
        /// </returns>
        [DispId(50)]
        public String ToString()
        {
            // Fixed name; payload and info are not reflected.
            return "AskKeyObject";
        }

        /// <summary>
        /// As an override, this also runs for calls made through a base-class reference.
        /// </summary>
        [DispId(51)]
        public override IMessage Clone()
        {
            // Each array is copied into a new buffer; a null array stays null and an empty one
            // stays empty.
            byte[] packetData = null;
            AskKeyObject clone = new AskKeyObject();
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
