using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// ResponseTelephonePSTNTest.
	/// </summary>
	[Guid("ecf2b2cf-6d48-4f41-b410-8fe3873f61ca")]
	public class ResponseTelephonePSTNTest:TelephonePSTNTest,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public ResponseTelephonePSTNTest():base()
		{
			FieldFT = Message.RESPONSE;
			// FC 0xc6 with a one-byte FieldPD of 1.
			FieldFC = new byte[] {0xc6};
			FieldPD = new byte[] {0x01};
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="FrequencyIN"></param>
		public ResponseTelephonePSTNTest(int FrequencyIN):base()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {0xc6};
			FieldPD = new byte[] {0x01};

			// Init comes last, after the response header is set.
			Init(FrequencyIN);
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		private ResponseTelephonePSTNTest(TelephonePSTNTest sn)
			: base(sn)
		{
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			// The copy is rebuilt from Frequency alone.
			return new ResponseTelephonePSTNTest(this.Frequency);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "ResponseTelephonePSTNTest";
		}
	}
}
