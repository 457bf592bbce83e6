/*
 * Execute variant of AcousticSignaling with FieldFT Execute, FieldFC 191 and FieldPD {2}, the
 * length of its two-byte payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("3202ca39-1a31-42df-83cd-b2728dd08d6f")]
    public class ExecuteAcousticSignaling : AcousticSignaling, IMessage, IParse
    {
        public ExecuteAcousticSignaling()
		{
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {191};
            FieldPD = new byte[]
            {
                2
            };
		}

        public ExecuteAcousticSignaling(int	IndoorDelayAbilitationIN,
                                        int	OutdoorDelayAbilitationIN)
        {
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {191};
            FieldPD = new byte[]
            {
                2
            };

            // Comes after the header so UpdateFieldINFO sees a non-ask type and writes the indoor
            // value, then the outdoor value, as INFO bytes 0 and 1.
            Init(IndoorDelayAbilitationIN, OutdoorDelayAbilitationIN);
        }

		private ExecuteAcousticSignaling(AcousticSignaling sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Rebuilds the clone from the two public fields, which are what the payload is
            // regenerated from.
            return new ExecuteAcousticSignaling(IndoorDelayAbilitation, OutdoorDelayAbilitation);
        }

        public override string ToString()
        {
            return "ExecuteAcousticSignaling";
        }
    }
}
