using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// TelephonePSTNTest.
	/// </summary>
	[Guid("36048bbd-9652-4ed9-99c0-7c738371cea2")]
	public class TelephonePSTNTest:Message,IMessage,IParse
	{
		/// <summary>
		/// 频率值.
		/// </summary>
		public int Frequency;

		/// <summary>
		/// Constructor.
		/// </summary>
		public TelephonePSTNTest():base()
		{
		}
		/// <summary>
		/// TelephonePSTNTest.
		/// </summary>
		/// <param name="sn"></param>
		protected TelephonePSTNTest(TelephonePSTNTest sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			// Assigning through this class's FieldINFO sets Frequency on the copy from sn's
			// rebuilt INFO.
			FieldINFO  = sn.FieldINFO ;
			FieldFCS  = sn.FieldFCS ;
		}
		/// <summary>
		/// 初始化.
		/// </summary>
		/// <param name="FrequencyIN">频率值.</param>
		public void Init(int FrequencyIN)
		{
			Frequency = FrequencyIN;

			UpdateFieldINFO();
		}
		/// <summary>
		/// 询问初始化.
		/// </summary>
		public void InitAsk()
		{
			Frequency = 0;

			UpdateFieldINFO();
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			return new TelephonePSTNTest(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "TelephonePSTNTest";
		}
		/// <summary>
		/// 信息区.
		/// </summary>
		public new byte[] FieldINFO 
		{ 
			get 
			{ 
				UpdateFieldINFO();

				return base.FieldINFO; 
			} 
			set 
			{ 
				base.FieldINFO = value;

				if (value != null && value.Length >= 1) 
				{
					byte[] bytes = new byte[value.Length];
					Array.Copy(value, bytes, value.Length);

					// Only the first byte is parsed. Any extra bytes are still kept in
					// base.FieldINFO.
					Frequency = bytes[0];					

				}
 
			} 
		}
		/// <summary>
		/// UpdateFieldINFO.
		/// </summary>
		protected void UpdateFieldINFO()
		{
			if (FieldFT != Message.ASK)
			{
				// PD byte 0 holds the INFO length, which is always 1, so PD must not be empty.
				base.FieldPD[0] = 0x01;
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = (byte)Frequency;
			}
			

			CalculateFCS();
		}
	}
}
