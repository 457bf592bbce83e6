/*
 * Password message sent as a RESPONSE frame with FC 0xb9 and a three-byte PD. With this header,
 * UpdateFieldINFO takes the non-ASK branch and writes the information length into PD byte 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ResponseManutentionPassword.
	/// </summary>
	[Guid("6cee7480-f306-40d4-befd-1bf6872726fe")]
	public class ResponseManutentionPassword:ManutentionPassword,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseManutentionPassword():base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x05, 0x00, 0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="UserPasswordIndexIN"></param>
		public ResponseManutentionPassword(int UserPasswordIndexIN, string PasswordIN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xb9};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header is set, because the layout it builds depends on FieldFT
			// and FieldPD.
			Init(UserPasswordIndexIN,PasswordIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseManutentionPassword(ManutentionPassword sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone builds a new message from the index and password, so its information area is
			// re-encoded rather than copied.
			return new ResponseManutentionPassword(this.UserPasswordIndex,this.PasswordValue);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseManutentionPassword";
		}
	}
}
