/*
 * Response variant of TelephoneLineTestParameters with FieldFT Response, FieldFC 197 and FieldPD
 * {3}, matching the three-byte StartHour, StartMinute and Frequency payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("d72680e4-20cc-432a-8bd3-e6c6b57c4842")]
    public class ResponseTelephoneLineTestParameters : TelephoneLineTestParameters, IMessage, IParse
    {
        public ResponseTelephoneLineTestParameters()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {197};
            FieldPD = new byte[]
            {
                3
            };
		}

        public ResponseTelephoneLineTestParameters(int	StartHourIN,
                                                   int	StartMinuteIN,
                                                   int	FrequencyIN)
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {197};
            FieldPD = new byte[]
            {
                3
            };

            // Runs after the header so the non-ask branch of UpdateFieldINFO writes FieldPD[0] = 3
            // and the three INFO bytes, each keeping only its low 8 bits.
            Init(StartHourIN, StartMinuteIN, FrequencyIN);
        }

        ResponseTelephoneLineTestParameters(TelephoneLineTestParameters sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            // Clones from the three public fields rather than from the stored bytes.
            return new ResponseTelephoneLineTestParameters(StartHour, StartMinute, Frequency);
        }

        public override string ToString()
        {
            return "ResponseTelephoneLineTestParameters";
        }
    }
}
