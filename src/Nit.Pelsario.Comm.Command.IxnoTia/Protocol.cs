/*
 * Holds a single protocol index and mirrors it in a one-byte FieldINFO. For any type other than
 * ASK, UpdateFieldINFO forces FieldPD[0] to 1 and writes the index's low byte. For ASK it leaves
 * FieldINFO as it is, and CalculateFCS follows in both cases. The setter reads byte 0 back into
 * ProtocolIndex, and the getter rebuilds on each read.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("51a96ccd-6e97-493c-90dd-de45d3dc05fb")]
    public class Protocol : Message, IMessage, IParse
    {
        public int ProtocolIndex;

        public Protocol()
        {
        }

        protected Protocol(Protocol sn)
        {
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // The setter parses the source's rebuilt FieldINFO back into ProtocolIndex.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }

        public IMessage Clone()
        {
            return new Protocol(this);
        }

        public void Init(int ProtocolIndexIN)
        {
            this.ProtocolIndex = ProtocolIndexIN;
            this.UpdateFieldINFO();
        }

        public void InitAsk()
        {
            // Clears the index; an ASK build then leaves FieldINFO untouched, while any other type
            // gets [0].
            this.ProtocolIndex = 0;
            this.UpdateFieldINFO();
        }

        public string ToString()
        {
            return "Protocol";
        }

        protected void UpdateFieldINFO()
        {
            if (base.FieldFT != Message.ASK)
            {
                base.FieldPD[0] = 1;
                base.FieldINFO = new byte[1];
                base.FieldINFO[0] = (byte) this.ProtocolIndex;
            }
            base.CalculateFCS();
        }

        public byte[] FieldINFO
        {
            get
            {
                this.UpdateFieldINFO();
                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;
                // Null or empty input is stored, but ProtocolIndex keeps its earlier value.
                if ((value != null) && (value.Length >= 1))
                {
                    byte[] dst = new byte[value.Length];
                    System.Buffer.BlockCopy(value, 0, dst, 0, value.Length);
                    this.ProtocolIndex = dst[0];
                }
            }
        }
    }
}
