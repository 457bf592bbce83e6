/*
 * Execute variant of AcousticDiffusion that sets FieldFT Execute, FieldFC 192 and FieldPD {1}
 * before any payload is built.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("10d83463-957f-4151-8e6d-77d6f7e3c3e8")]
    public class ExecuteAcousticDiffusion : AcousticDiffusion, IMessage, IParse
    {
        public ExecuteAcousticDiffusion()
		{
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {192};
            FieldPD = new byte[]
            {
                1
            };
		}

        public ExecuteAcousticDiffusion(int	AbilitationIN)
        {
            FieldFT = (byte)Message.Type.Execute;
            FieldFC = new byte[] {192};
            FieldPD = new byte[]
            {
                1
            };

            // Must follow the header assignments, since UpdateFieldINFO tests FieldFT and writes
            // FieldPD[0]. Abilitation then becomes the single INFO byte.
            Init(AbilitationIN);
        }

		private ExecuteAcousticDiffusion(AcousticDiffusion sn) : base(sn)
		{
		}

        public new IMessage Clone()
        {
            // Clones by rebuilding from Abilitation rather than through the copy constructor.
            return new ExecuteAcousticDiffusion(Abilitation);
        }

        public override string ToString()
        {
            return "ExecuteAcousticDiffusion";
        }
    }
}
