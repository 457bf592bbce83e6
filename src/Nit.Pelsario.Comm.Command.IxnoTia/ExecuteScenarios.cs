/*
 * Execute variant of Scenarios with FieldFT Execute, FieldFC 179 and a three-byte FieldPD. The
 * three-element FieldPD is what lets Scenarios build the full payload, and its last byte is
 * overwritten with the payload length on each rebuild.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("71494286-7707-411f-a1ef-9f8a7db6bb98")]
    public class ExecuteScenarios : Scenarios, IMessage, IParse
    {
        public ExecuteScenarios()
		{
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                5, 0, 34
            };
        }

        public ExecuteScenarios(int		ScenariosNumberIN,
								int		AbilitationIN,
								int		ZoneBitmaskIN,
								string	ScenariosNameIN)
        {
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                5, 0, 34
            };

			// Init truncates the name to 14 characters and writes the number, Abilitation, the
			// bitmask, the name length and the big-endian name bytes.
			Init(ScenariosNumberIN, AbilitationIN, ZoneBitmaskIN, ScenariosNameIN);
        }

		private ExecuteScenarios(Scenarios sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            return new ExecuteScenarios(ScenariosNumber, Abilitation, ZoneBitmask, ScenariosName);
        }

        public override string ToString()
        {
            return "ExecuteScenarios";
        }
    }
}
