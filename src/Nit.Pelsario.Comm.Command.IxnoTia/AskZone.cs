using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// AskZone.
	/// </summary>
	[Guid("f3203471-5d15-41ca-bd4e-ac9d26663c67")]
	public class AskZone : Zone, IMessage, IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AskZone():base()
		{
			// Fixed ask header, repeated in the numbered constructor; keep the two identical.
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ZoneNumberIN">ZoneNumberIN.</param>
		public AskZone(int ZoneNumberIN):base()
		{
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x01};

			// Runs after FieldFT is ASK, so the request is built with the ask header in place.
			InitAsk(ZoneNumberIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private AskZone(Zone sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Rebuilt from ZoneNumber alone rather than from this instance.
			return new AskZone(ZoneNumber);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AskZone";
		}
	}
}
