using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ResponseOpenFilters.
	/// </summary>
	[Guid("4dfbfd89-0c79-4f02-a085-1598b5e7c52f")]
	public class ResponseOpenFilters:OpenFilters,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseOpenFilters():base()
		{
			FieldFT = Message.RESPONSE;
			// FC 0xcc with the three-byte FieldPD 5, 0, 0x22.
			FieldFC = new byte[] {0xcc};
			FieldPD = new byte[] {0x05, 0x00, 0x22};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="OpenFiltersNumberIN"></param>
		/// <param name="ActiveIN"></param>
		/// <param name="OpenFiltersNameIN"></param>
		/// <param name="Open1IN"></param>
		public ResponseOpenFilters(int OpenFiltersNumberIN,int ActiveIN,string OpenFiltersNameIN,string Open1IN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xcc};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init runs after the header, so it sees the response FT, FC and PD.
			Init(OpenFiltersNumberIN,ActiveIN,OpenFiltersNameIN,Open1IN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseOpenFilters(OpenFilters sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Acitve goes in as ActiveIN. The copy is rebuilt through Init rather than through the
			// private copy constructor.
			return new ResponseOpenFilters(this.OpenFiltersNumber,this.Acitve,this.OpenFiltersName,this.Open1);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseOpenFilters";
		}
	}
}
