/*
 * Response variant of AcousticSignaling, sharing FieldFC 191 with the ask and execute forms. Its
 * FieldFT Response and FieldPD {2} match the two-byte indoor/outdoor payload.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("f3744b21-34e7-4bd5-b96e-b4cca851ab44")]
    public class ResponseAcousticSignaling : AcousticSignaling, IMessage, IParse
    {
        public ResponseAcousticSignaling()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {191};
            FieldPD = new byte[]
            {
                2
            };
		}

        public ResponseAcousticSignaling(int	IndoorDelayAbilitationIN,
                                         int	OutdoorDelayAbilitationIN)
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {191};
            FieldPD = new byte[]
            {
                2
            };

            // Init follows the header so UpdateFieldINFO treats this as non-ask. A payload parsed
            // later through the FieldINFO setter overwrites both fields.
            Init(IndoorDelayAbilitationIN, OutdoorDelayAbilitationIN);
        }

		private ResponseAcousticSignaling(AcousticSignaling sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Clones from the two fields rather than by copying bytes.
            return new ResponseAcousticSignaling(IndoorDelayAbilitation, OutdoorDelayAbilitation);
        }

        public override string ToString()
        {
            return "ResponseAcousticSignaling";
        }
    }
}
