using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// AskManutentionPassword.主机响应命令.
	/// </summary>
	[Guid("81b437ea-be5c-4fc0-b112-547562588c4c")]
	public class AskManutentionPassword:ManutentionPassword,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AskManutentionPassword():base()
		{
			// Fixed ask header: FT is ASK, FC is one byte and PD is the single byte 1. The
			// numbered constructor repeats it, so change both together.
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="PasswordNumberIN"></param>
		public AskManutentionPassword(int PasswordNumberIN):base()
		{
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x01};

			// Runs after the header is set, so the request is built with FieldFT already ASK.
			InitAsk(PasswordNumberIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private AskManutentionPassword(ManutentionPassword sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Rebuilt from UserPasswordIndex alone rather than from this instance.
			return new AskManutentionPassword(this.UserPasswordIndex);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AskManutentionPassword";
		}
	}
}
