using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ResponseZoneEmpty.
	/// </summary>
	[Guid("1eff33da-93ff-4292-9062-a74559f0b545")]
	public class ResponseZoneEmpty:Zone,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseZoneEmpty():base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xb1};
			// The single-byte FieldPD 0x01 sets this apart from ResponseZone, which shares FC
			// 0xb1.
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ZoneNumberIN"></param>
		/// <param name="ZoneNameIN"></param>
		public ResponseZoneEmpty(int ZoneNumberIN,string ZoneNameIN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x01};

			Init(ZoneNumberIN,ZoneNameIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseZoneEmpty(Zone sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Unlike ResponseZone, this goes through the Zone copy constructor instead of Init.
			// The copy holds whatever that constructor carries over.
			return new ResponseZoneEmpty(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseZoneEmpty";
		}
	}
}
