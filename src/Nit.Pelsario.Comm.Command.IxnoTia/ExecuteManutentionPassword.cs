using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ExecuteManutentionPassword.主机发送命令.
	/// </summary>
	[Guid("d5b66db7-d3a9-4e27-b32e-5d2b100496ba")]
	public class ExecuteManutentionPassword:ManutentionPassword,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExecuteManutentionPassword():base()
		{
			// Function code 0xb9 with the same {5, 0, 0x22} header as the other Execute messages.
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x05, 0x00, 0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="UserPasswordIndexIN"></param>
		/// <param name="PasswordIN"></param>
		public ExecuteManutentionPassword(int UserPasswordIndexIN, string PasswordIN):base()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header with the index and the password text.
			Init(UserPasswordIndexIN,PasswordIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ExecuteManutentionPassword(ManutentionPassword sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone carries over only UserPasswordIndex and PasswordValue. Any other state on this
			// frame is dropped.
			return new ExecuteManutentionPassword(this.UserPasswordIndex,this.PasswordValue);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ExecuteManutentionPassword";
		}
	}
}
