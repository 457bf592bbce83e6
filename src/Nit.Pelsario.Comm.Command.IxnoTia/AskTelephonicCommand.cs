using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// AskTelephonicCommand主机响应命令.
	/// </summary>
	[Guid("1fc08f68-90d6-49c9-93f5-5a3a34c0210e")]
	public class AskTelephonicCommand:TelephonicCommand,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AskTelephonicCommand():base()
		{
			// Fixed ask header, repeated in the numbered constructor; keep the two identical.
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xc1};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TelephonicCommandIndexIN"></param>
		public AskTelephonicCommand(int TelephonicCommandIndexIN):base()
		{
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xc1};
			FieldPD = new byte[] {0x01};

			// Runs after FieldFT is ASK, so the request is built with the ask header in place.
			InitAsk(TelephonicCommandIndexIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private AskTelephonicCommand(TelephonicCommand sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Rebuilt from TelephonicCommandIndex alone rather than from this instance.
			return new AskTelephonicCommand(this.TelephonicCommandIndex);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AskTelephonicCommand";
		}
	}
}
