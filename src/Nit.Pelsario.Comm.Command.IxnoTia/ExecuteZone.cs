using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ExecuteZone.
	/// </summary>
	[Guid("be988cc5-3c62-4b31-ba40-ca0b89bccaef")]
	public class ExecuteZone:Zone,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExecuteZone():base()
		{
			// Function code 0xb1 with FieldPD {5, 0, 0x22}.
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x05,0x00,0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ZoneNumberIN"></param>
		/// <param name="ZoneNameIN"></param>
		public ExecuteZone(int ZoneNumberIN,string ZoneNameIN):base()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xb1};
			FieldPD = new byte[] {0x05,0x00,0x22};

			Init(ZoneNumberIN,ZoneNameIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ExecuteZone(Zone sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone carries over only ZoneNumber and ZoneName.
			return new ExecuteZone(ZoneNumber,ZoneName);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ExecuteZone";
		}
	}
}
