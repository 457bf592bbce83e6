/*
 * Ask variant of TelephoneLineTestParameters with FieldFT Ask, FieldFC 197 and FieldPD {0}. The
 * inherited UpdateFieldINFO writes no INFO bytes for asks, so StartHour, StartMinute and Frequency
 * never reach the payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("4dee7de5-38da-4ad2-9442-20390946d923")]
    public class AskTelephoneLineTestParameters : TelephoneLineTestParameters, IMessage, IParse
    {
        public AskTelephoneLineTestParameters()
		{
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] {197};
            FieldPD = new byte[]
            {
                0
            }; 
		}

        AskTelephoneLineTestParameters(TelephoneLineTestParameters sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            // Returns a fresh default ask instead of a copy.
            return new AskTelephoneLineTestParameters();
        }

        public override string ToString()
        {
            return "AskTelephoneLineTestParameters";
        }
	}
}
