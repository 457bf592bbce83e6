/*
 * Builds and parses a three-byte INFO payload of StartHour, StartMinute and Frequency. Init and
 * InitAsk set the fields and rebuild. Non-ask types also record 3 in FieldPD[0], while ask types
 * write no payload bytes and only refresh the checksum. Reading FieldINFO rebuilds first, and
 * writing it parses the bytes back into the fields.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("02206936-95f1-408c-ac9a-c355ea9ac425")]
    public class TelephoneLineTestParameters : Message, IMessage, IParse
    {
        public int	StartHour;
        public int	StartMinute;
        public int	Frequency;


        public TelephoneLineTestParameters()
        {

        }

        /// <summary>
        /// Reading sn.FieldINFO triggers sn's rebuild, and the assignment parses the three bytes
        /// into this copy's fields before FieldFCS is copied.
        /// </summary>
        protected TelephoneLineTestParameters(TelephoneLineTestParameters sn)
        {
            FieldFT = sn.FieldFT;
            FieldFC = sn.FieldFC;
            FieldPD = sn.FieldPD;
            FieldINFO = sn.FieldINFO;
            FieldFCS = sn.FieldFCS;
        }

        public void Init(int	StartHourIN,
						 int	StartMinuteIN,
						 int	FrequencyIN)
        {
			StartHour	= StartHourIN;
			StartMinute	= StartMinuteIN;
			Frequency	= FrequencyIN;

			UpdateFieldINFO();
		}

        public void InitAsk()
        {
			StartHour	= 0;
			StartMinute	= 0;
			Frequency	= 0;

			UpdateFieldINFO();
		}

        public IMessage Clone()
        {
            return new TelephoneLineTestParameters(this);
        }

        public override string ToString()
        {
            return "TelephoneLineTestParameters";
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

					StartHour	= arrayValue[0];
					// Shorter payloads update only the leading fields: {8, 15} sets StartHour to 8
					// and StartMinute to 15 and leaves Frequency as it was.
					if (arrayValue.Length > 1)
					{
						StartMinute	= arrayValue[1];
					}
					if (arrayValue.Length > 2)
					{
						Frequency	= arrayValue[2];
					}
                }
            }
        }

        protected void UpdateFieldINFO()
        {
            if (FieldFT != (byte)Message.Type.Ask)
            {
				FieldPD[0]		= 3;

				base.FieldINFO		= new byte[3];

				// Each int is cast to a byte, so values above 255 lose their high bits.
				base.FieldINFO[0]	= (byte)StartHour;
				base.FieldINFO[1]	= (byte)StartMinute;
				base.FieldINFO[2]	= (byte)Frequency;
            }

            CalculateFCS();
 		}
    }
}
