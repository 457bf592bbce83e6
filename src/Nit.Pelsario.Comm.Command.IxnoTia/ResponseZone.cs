using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ResponseZone.
	/// </summary>
	[Guid("8fe0a46a-4df7-4d7f-b086-756cc9000e06")]
	public class ResponseZone:Zone,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseZone():base()
		{
			FieldFT = Message.RESPONSE;
			// Shares FC 0xb1 with ResponseZoneEmpty. Only FieldPD tells them apart: three bytes
			// here, one byte there.
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x05, 0x00, 0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ZoneNumberIN"></param>
		/// <param name="ZoneNameIN"></param>
		public ResponseZone(int ZoneNumberIN,string ZoneNameIN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header is set.
			Init(ZoneNumberIN,ZoneNameIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseZone(Zone sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// The copy is rebuilt from ZoneNumber and ZoneName, through Init.
			return new ResponseZone(ZoneNumber,ZoneName);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseZone";
		}
	}
}
