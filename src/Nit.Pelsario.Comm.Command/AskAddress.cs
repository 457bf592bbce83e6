using System;
using Nit.Pelsario.Comm.Command;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
    /// <summary>
    /// AskAddress class
    /// </summary>
    /// <remarks>
    /// Contains all of the information fields for the Ask Address command.
    /// </remarks>
    [Guid("041284D5-3B19-4a54-B28B-C6953AB4AB69")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class AskAddress : Address, IMessage, IParse 
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Sets the message type field, the command-type field, the field for packet length, the info field to a
        /// default of NULL (empty).
        /// </remarks>
        public  AskAddress()
        {
            // Clone builds its copy through this constructor, so the type and code byte always
            // come from here, never from the source.
            this.FieldFT = Message.ASK;
            this.FieldFC = new byte[1];
            this.FieldFC[0] = 142;
            this.FieldPD = new byte[1];
            this.FieldPD[0] = 0;
        }

        /// <summary>
        /// Returns a string of the command name
        /// </summary>
        /// <returns>
        /// String of the command name
        /// </returns>
        [DispId(45)]
        public string ToString()
        {
            return "AskAddress";
        }

        /// <summary>
        /// Ids 45 and 46, not the 50 and 51 of the other ask classes; late-bound COM callers bind
        /// to these numbers.
        /// </summary>
        [DispId(46)]
        public override IMessage Clone()
        {
            // As an override, this also runs for calls made through a base-class reference.
            byte[] packetData = null;
            AskAddress clone = new AskAddress();
            if (this.FieldPD != null)
            {
                packetData = new byte[this.FieldPD.Length];
                for (int index = 0; index < this.FieldPD.Length; index++)
                {
                    packetData[index] = this.FieldPD[index];
                }
            }
            // A null payload stays null in the clone rather than becoming the constructor's one
            // zero byte.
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
