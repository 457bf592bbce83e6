/*
 * Fixes the ask form with FieldFT Ask, FieldFC 192 and FieldPD {0}. The inherited UpdateFieldINFO
 * skips ask messages, so Abilitation never reaches the INFO bytes.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("252a96e9-0383-43e4-929c-4899ee408672")]
    public class AskAcousticDiffusion : AcousticDiffusion, IMessage, IParse
    {
        public AskAcousticDiffusion()
		{
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] { 192 };
            FieldPD = new byte[] 
		            {
		                0
		            };
		}

        AskAcousticDiffusion(AcousticDiffusion sn) : base(sn)
        {
        }

        /// <summary>
        /// Returns a fresh default ask; no field of an ask reaches the payload, so there is nothing
        /// to carry over.
        /// </summary>
        public new IMessage Clone()
        {
            return new AskAcousticDiffusion();
        }

        public override string ToString()
        {
            return "AskAcousticDiffusion";
        }
	}
}
