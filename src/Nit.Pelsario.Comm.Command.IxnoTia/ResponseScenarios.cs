/*
 * Response variant of Scenarios with FieldFT Response, FieldFC 179 and a three-byte FieldPD.
 * UpdateFieldINFO replaces the last FieldPD byte with the payload length.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("206f9d28-67d3-423e-98a1-33f80e9cb841")]
    public class ResponseScenarios : Scenarios, IMessage, IParse
    {
        public ResponseScenarios()
		{
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                5, 0, 34
            };
        }

        public ResponseScenarios(int		ScenariosNumberIN,
								int			AbilitationIN,
								int			ZoneBitmaskIN,
								string		ScenariosNameIN)
        {
            FieldFT = (byte)Message.Type.Response;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                5, 0, 34
            };

			// The header comes first because UpdateFieldINFO needs both a non-ask FieldFT and a
			// FieldPD longer than one byte to build the full payload. Names over 14 characters are
			// cut during this call.
			Init(ScenariosNumberIN, AbilitationIN, ZoneBitmaskIN, ScenariosNameIN);
        }

        ResponseScenarios(Scenarios sn) : base(sn)
        {
        }

        public new IMessage Clone()
        {
            // Clones from the four fields; by this point the name has already been truncated.
            return new ResponseScenarios(ScenariosNumber, Abilitation, ZoneBitmask, ScenariosName);
        }

        public override string ToString()
        {
            return "ResponseScenarios";
        }
    }
}
