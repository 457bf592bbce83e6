using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// 主机发送命令.
	/// </summary>
	[Guid("875a264c-7636-4aed-9c43-0ac9a7ab5a32")]
	public class ExecuteTelephonicCommand:TelephonicCommand,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExecuteTelephonicCommand():base()
		{
			// Function code 0xc1 with FieldPD {5, 0, 0x22}.
			FieldFT = Message.EXECUTE;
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
		public ExecuteTelephonicCommand(int TelephonicCommandIndexIN,int AbilitationIN,string TelephonicCommandNameIN,string OpenIN):base()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xc1};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header with all four values.
			Init(TelephonicCommandIndexIN,AbilitationIN,TelephonicCommandNameIN,OpenIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ExecuteTelephonicCommand(TelephonicCommand sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone rebuilds from index, abilitation, name and Open only, rather than copying
			// frame bytes.
			return new ExecuteTelephonicCommand(this.TelephonicCommandIndex,this.Abilitation,this.TelephonicCommandName,this.Open);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ExecuteTelephonicCommand";
		}
	}
}
