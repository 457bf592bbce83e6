/*
 * Response variant of AcousticDiffusion with FieldFT Response, FieldFC 192 and FieldPD {1}. It
 * shares FieldFC 192 with AskAcousticDiffusion and ExecuteAcousticDiffusion.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("cf6ab63a-d27b-49fc-b9d6-0373f5109857")]
    public class ResponseAcousticDiffusion : AcousticDiffusion, IMessage, IParse
    {
        public ResponseAcousticDiffusion()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {192};
            FieldPD = new byte[]
            {
                1
            };
		}

        /// <summary>
        /// Sets the header before Init so that UpdateFieldINFO takes the non-ask branch and writes
        /// Abilitation as the one INFO byte.
        /// </summary>
        public ResponseAcousticDiffusion(int	AbilitationIN)
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {192};
            FieldPD = new byte[]
            {
                1
            };

            Init(AbilitationIN);
        }

		private ResponseAcousticDiffusion(AcousticDiffusion sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Rebuilds the clone from Abilitation.
            return new ResponseAcousticDiffusion(Abilitation);
        }

        public override string ToString()
        {
            return "ResponseAcousticDiffusion";
        }
    }
}
