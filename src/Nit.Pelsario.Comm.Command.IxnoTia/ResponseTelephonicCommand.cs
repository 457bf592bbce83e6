using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// 主机发送命令.
	/// </summary>
	[Guid("c02d372e-17aa-4aab-81ec-b313f419159c")]
	public class ResponseTelephonicCommand:TelephonicCommand,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseTelephonicCommand():base()
		{
			FieldFT = Message.RESPONSE;
			// FC 0xc1 with the three-byte FieldPD 5, 0, 0x22.
			FieldFC = new byte[] {0xc1};
			FieldPD = new byte[] {0x05, 0x00, 0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TelephonicCommandIndexIN"></param>
		/// <param name="AbilitationIN"></param>
		/// <param name="TelephonicCommandNameIN"></param>
		/// <param name="OpenIN"></param>
		public ResponseTelephonicCommand(int TelephonicCommandIndexIN,int AbilitationIN,string TelephonicCommandNameIN,string OpenIN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xc1};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header, so it sees the response FT, FC and PD.
			Init(TelephonicCommandIndexIN,AbilitationIN,TelephonicCommandNameIN,OpenIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseTelephonicCommand(TelephonicCommand sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Rebuilt from index, Abilitation, name and Open through the public constructor, so
			// the copy gets new header arrays.
			return new ResponseTelephonicCommand(this.TelephonicCommandIndex,this.Abilitation,this.TelephonicCommandName,this.Open);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseTelephonicCommand";
		}
	}
}
