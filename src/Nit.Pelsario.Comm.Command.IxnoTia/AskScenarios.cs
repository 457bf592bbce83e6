/*
 * Ask variant of Scenarios with FieldFT Ask, FieldFC 179 and FieldPD {1}. Its payload is the
 * single ScenariosNumber byte that Scenarios builds for asks.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("cc01468c-ee71-4e33-8181-aaf36a3a2f7b")]
    public class AskScenarios : Scenarios, IMessage, IParse
    {
        public AskScenarios()
        {
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                1
            };
		}

        public AskScenarios(int	ScenariosNumberIN)
        {
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] {179};
            FieldPD = new byte[]
            {
                1
            };

            // InitAsk clears the other fields and, with FieldFT already Ask, writes INFO as one
            // byte holding ScenariosNumber.
            InitAsk(ScenariosNumberIN);
        }

		private AskScenarios(Scenarios sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Only ScenariosNumber is carried, the sole value in an ask payload.
            return new AskScenarios(ScenariosNumber);
        }

        public override string ToString()
        {
            return "AskScenarios";
        }
    }
}
