/*
 * Builds and parses the all-parameters message, whose FieldINFO is a fixed two-byte prefix of 0
 * and 13 followed by the raw bytes kept in lcAllParametersData. UpdateFieldINFO writes only the
 * prefix for an ASK message. For other types it wraps the stored bytes and puts the total length
 * in FieldPD[2], and in every case it then calls CalculateFCS. The FieldINFO getter rebuilds on
 * every read and the setter strips the prefix back into lcAllParametersData, so subclasses set
 * FieldFT and FieldPD before calling Init.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
    using Nit.Pelsario.Comm.Command;
    using System;
    using System.Runtime.InteropServices;

    [Guid("81d50ef5-caba-4cbc-95a6-d4f84e636c5b")]
    public class AllParameters : Message, IMessage, IParse
    {
        /// <summary>
        /// Parameter bytes without the prefix, filled by Init or the FieldINFO setter; while this
        /// is null the non-ASK build leaves FieldINFO as it was.
        /// </summary>
        private byte[] lcAllParametersData;

        public AllParameters()
        {
        }

        protected AllParameters(AllParameters sn)
        {
            base.FieldFT = sn.FieldFT;
            base.FieldFC = sn.FieldFC;
            base.FieldPD = sn.FieldPD;
            // Uses this class's FieldINFO setter so lcAllParametersData is filled from the
            // source's bytes as well as base.FieldINFO.
            this.FieldINFO = sn.FieldINFO;
            base.FieldFCS = sn.FieldFCS;
        }

        public IMessage Clone()
        {
            return new AllParameters(this);
        }

        public void Init(byte[] AllParametersIN)
        {
            this.lcAllParametersData = AllParametersIN;
            this.UpdateFieldINFO();
        }

        public void InitAsk()
        {
            this.UpdateFieldINFO();
        }

        public string ToString()
        {
            return "AllParameters";
        }

        protected void UpdateFieldINFO()
        {
            if (base.FieldFT == Message.ASK)
            {
                base.FieldINFO = new byte[2];
                base.FieldINFO[0] = 0;
                base.FieldINFO[1] = 13;
            }
            else if ((base.FieldPD.Length > 1) && (this.lcAllParametersData != null))
            {
                // With 4 data bytes FieldPD[2] becomes 6 and FieldINFO is [0, 13, d0, d1, d2, d3];
                // the byte cast keeps only the low 8 bits of the length.
                base.FieldPD[2] = (byte) (this.lcAllParametersData.Length + 2);
                base.FieldINFO = new byte[this.lcAllParametersData.Length + 2];
                base.FieldINFO[0] = 0;
                base.FieldINFO[1] = 13;
                System.Buffer.BlockCopy(this.lcAllParametersData, 0, base.FieldINFO, 2, this.lcAllParametersData.Length);
            }
            base.CalculateFCS();
        }

        public byte[] AllParametersData
        {
            get
            {
                if (base.FieldINFO != null)
                {
                    byte[] dst = new byte[base.FieldINFO.Length - 2];
                    System.Buffer.BlockCopy(base.FieldINFO, 2, dst, 0, base.FieldINFO.Length - 2);
                    return dst;
                }
                return null;
            }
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
                if ((value != null) && (value.Length >= 2))
                {
                    byte[] dst = new byte[value.Length - 2];
                    System.Buffer.BlockCopy(value, 2, dst, 0, value.Length - 2);
                    this.lcAllParametersData = dst;
                }
            }
        }

        public int NumParameters
        {
            get
            {
                if (base.FieldINFO == null)
                {
                    return 0;
                }
                // Two bytes per parameter after the prefix: a 6-byte FieldINFO gives (6 - 2) / 2 =
                // 2, and an odd leftover byte is dropped.
                return ((base.FieldINFO.Length - 2) / 2);
            }
        }
    }
}
