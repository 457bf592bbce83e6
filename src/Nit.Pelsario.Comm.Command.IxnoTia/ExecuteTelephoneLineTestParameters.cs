/*
 * Execute variant of TelephoneLineTestParameters with FieldFT Execute, FieldFC 197 and FieldPD
 * {3}, the byte count of its StartHour, StartMinute and Frequency payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("621eca95-fbc1-4b64-85d2-de956bc356c8")]
    public class ExecuteTelephoneLineTestParameters : TelephoneLineTestParameters, IMessage, IParse
    {
        public ExecuteTelephoneLineTestParameters()
		{
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {197};
            FieldPD = new byte[]
            {
                3
            };
		}

        public ExecuteTelephoneLineTestParameters(int	StartHourIN,
                                                  int	StartMinuteIN,
                                                  int	FrequencyIN)
        {
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {197};
            FieldPD = new byte[]
            {
                3
            };

            // Header first, then Init: UpdateFieldINFO writes FieldPD[0] and, for non-ask types,
            // INFO {hour, minute, frequency}. Values above 255 keep only their low byte, so 300
            // becomes 44.
            Init(StartHourIN, StartMinuteIN, FrequencyIN);
        }

        ExecuteTelephoneLineTestParameters(TelephoneLineTestParameters sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            // Clones from the three public fields, which regenerate the payload.
            return new ExecuteTelephoneLineTestParameters(StartHour, StartMinute, Frequency);
        }

        public override string ToString()
        {
            return "ExecuteTelephoneLineTestParameters";
        }
    }
}
