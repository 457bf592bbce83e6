using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ExecuteTelephonePSTNTest.主机发送命令.
	/// </summary>
	[Guid("76fe6b36-0155-45b3-ac90-ea47a7753d1e")]
	public class ExecuteTelephonePSTNTest:TelephonePSTNTest,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ExecuteTelephonePSTNTest():base()
		{
			// Function code 0xc6 with a one-byte FieldPD holding 1.
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xc6};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="FrequencyIN"></param>
		public ExecuteTelephonePSTNTest(int FrequencyIN):base()
		{
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {0xc6};
			FieldPD = new byte[] {0x01};

			// Init follows the header so the frequency is encoded on the Execute frame.
			Init(FrequencyIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ExecuteTelephonePSTNTest(TelephonePSTNTest sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// Clone carries over only Frequency.
			return new ExecuteTelephonePSTNTest(this.Frequency);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ExecuteTelephonePSTNTest";
		}
	}
}
