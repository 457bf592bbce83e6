using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// AskOpenFilters主机响应命令.
	/// </summary>
	[Guid("fd722e90-9a82-4009-888a-3d207ef6733e")]
	public class AskOpenFilters:OpenFilters,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AskOpenFilters():base()
		{
			// Fixed ask header, repeated in the numbered constructor; keep the two identical.
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xcc};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="OpenFiltersNumberIN"></param>
		public AskOpenFilters(int OpenFiltersNumberIN):base()
		{
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xcc};
			FieldPD = new byte[] {0x01};

			// Runs after FieldFT is ASK, so the request is built with the ask header in place.
			InitAsk(OpenFiltersNumberIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private AskOpenFilters(OpenFilters sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Rebuilt from OpenFiltersNumber alone rather than from this instance.
			return new AskOpenFilters(this.OpenFiltersNumber);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AskOpenFilters";
		}
	}
}
