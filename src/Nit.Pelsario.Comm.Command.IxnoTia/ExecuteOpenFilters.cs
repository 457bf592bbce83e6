using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ExecuteOpenFilters.主机发送命令.
	/// </summary>
	[Guid("6921b777-03ee-4fae-8105-a4845aa20c0b")]
	public class ExecuteOpenFilters:OpenFilters,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExecuteOpenFilters():base()
		{
			// Function code 0xcc with FieldPD {5, 0, 0x22}.
			FieldFT = Message.EXECUTE;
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
		public ExecuteOpenFilters(int OpenFiltersNumberIN,int ActiveIN,string OpenFiltersNameIN,string Open1IN):base()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xcc};
			FieldPD = new byte[] {0x05, 0x00, 0x22};

			// Init is called only after the Execute header is set.
			Init(OpenFiltersNumberIN,ActiveIN,OpenFiltersNameIN,Open1IN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ExecuteOpenFilters(OpenFilters sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone rebuilds from number, Acitve, name and Open1. Anything else on this frame is
			// not carried over.
			return new ExecuteOpenFilters(this.OpenFiltersNumber,this.Acitve,this.OpenFiltersName,this.Open1);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ExecuteOpenFilters";
		}
	}
}
