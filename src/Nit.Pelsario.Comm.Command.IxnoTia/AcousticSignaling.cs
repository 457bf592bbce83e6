/*
 * Builds and parses a two-byte INFO payload from IndoorDelayAbilitation and
 * OutdoorDelayAbilitation, in that order. Setting either field through Init or InitAsk rebuilds
 * the bytes and the checksum. Reading FieldINFO rebuilds them again, and writing it parses them
 * back into the fields.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("c1053a08-df03-4bc4-b3cd-5376cf02e3e9")]
    public class AcousticSignaling : Message, IMessage, IParse
    {
        public int IndoorDelayAbilitation;
        public int OutdoorDelayAbilitation;


        public AcousticSignaling()
        {

        }

        /// <summary>
        /// Reading sn.FieldINFO makes sn rebuild its payload first. The assignment then parses both
        /// bytes into this instance, and FieldFCS is copied after that.
        /// </summary>
        protected AcousticSignaling(AcousticSignaling sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

        public void Init(int	IndoorDelayAbilitationIN,
                         int	OutdoorDelayAbilitationIN)
        {
            IndoorDelayAbilitation	= IndoorDelayAbilitationIN;
            OutdoorDelayAbilitation	= OutdoorDelayAbilitationIN;

            UpdateFieldINFO();
        }

        public void InitAsk()
        {
            IndoorDelayAbilitation	= 0;
            OutdoorDelayAbilitation	= 0;

            UpdateFieldINFO();
        }

        public IMessage Clone()
        {
            return new AcousticSignaling(this);
        }

        public override string ToString()
        {
            return "AcousticSignaling";
        }


        public new byte[] FieldINFO
        {
            get
            {
                UpdateFieldINFO();

                return base.FieldINFO;
            }
            set
            {
                base.FieldINFO = value;

                if (value != null && value.Length >= 1)
                {
                    byte[] arrayValue = new byte[value.Length];
                    Array.Copy(value, arrayValue, value.Length);

                    IndoorDelayAbilitation = arrayValue[0];
                    // A one-byte payload updates only the indoor value and leaves
                    // OutdoorDelayAbilitation as it was.
                    if (arrayValue.Length > 1)
                    {
                        OutdoorDelayAbilitation = arrayValue[1];
                    }
                }
            }
        }


        protected void UpdateFieldINFO()
        {
            // For non-ask types FieldPD[0] records the payload length, 2. Ask messages leave INFO
            // and FieldPD as they are and only get the checksum recomputed.
            if (FieldFT != (byte)Message.Type.Ask)
            {
				FieldPD[0]         = 2;

                base.FieldINFO      = new byte[2];

				base.FieldINFO[0]   = (byte)IndoorDelayAbilitation;
				base.FieldINFO[1]   = (byte)OutdoorDelayAbilitation;
            }

            CalculateFCS();
 		}

    }
}
