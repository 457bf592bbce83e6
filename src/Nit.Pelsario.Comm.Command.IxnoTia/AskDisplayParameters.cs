/*
 * Ask variant of DisplayParameters with FieldFT Ask, FieldFC 190 and FieldPD {1}. The single
 * FieldPD entry matches the one-byte INFO that DisplayParameters builds for asks, which carries
 * only DisplayParametersIndex.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("65be6865-6513-4216-bfc0-62c04000c09f")]
    public class AskDisplayParameters : DisplayParameters, IMessage, IParse
    {
        public AskDisplayParameters()
		{
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
		                1
		            };
        }

        public AskDisplayParameters(int DisplayParametersIndexIN):
        base()
        {
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] { 190 };
            FieldPD = new byte[] 
		            {
		                1
		            };

			// Runs after the header is set, because UpdateFieldINFO must see FieldFT Ask to emit
			// the one-byte form.
			InitAsk(DisplayParametersIndexIN);
		}

		private AskDisplayParameters(DisplayParameters sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Carries the index over, the only value an ask puts in its payload.
            return new AskDisplayParameters(DisplayParametersIndex);
        }

        public override string ToString()
        {
            return "AskDisplayParameters";
        }
    }
}
