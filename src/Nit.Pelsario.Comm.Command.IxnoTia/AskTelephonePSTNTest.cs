using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// 电话线频率测试ASK.
	/// </summary>
	[Guid("c1aff301-57b6-421d-ac23-521a9ca60b1f")]
	public class AskTelephonePSTNTest:TelephonePSTNTest,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AskTelephonePSTNTest():base()
		{
			// Fixed header with PD 0: this request takes no selector and has no numbered
			// constructor.
			FieldFT = Message.ASK;
			FieldFC = new byte[] {0xc6};
			FieldPD = new byte[] {0x00};
			
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private AskTelephonePSTNTest(TelephonePSTNTest sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Returns a fresh default request, not a copy of this instance.
			return new AskTelephonePSTNTest();
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AskTelephonePSTNTest";
		}
	}
	
}
