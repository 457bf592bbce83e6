/*
 * Ask variant of AcousticSignaling with FieldFT Ask, FieldFC 191 and FieldPD {0}. The inherited
 * UpdateFieldINFO writes no payload for ask messages, so only the header and the checksum matter.
 */
namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	using System;
	using System.Runtime.InteropServices;

    [Serializable,
     Guid("1bb3f086-7cda-4fcf-8e50-1a92446edcc9")]
    public class AskAcousticSignaling : AcousticSignaling, IMessage, IParse
    {
        public AskAcousticSignaling()
		{
            FieldFT = (byte)Message.Type.Ask;
            FieldFC = new byte[] {191};
            FieldPD = new byte[]
            {
                0
            }; 
		}

        AskAcousticSignaling(AcousticSignaling sn) : base(sn)
        {
        }

        /// <summary>
        /// Builds a new default ask rather than copying this one.
        /// </summary>
        public new IMessage Clone()
        {
            return new AskAcousticSignaling();
        }

        public override string ToString()
        {
            return "AskAcousticSignaling";
        }
	}
}
