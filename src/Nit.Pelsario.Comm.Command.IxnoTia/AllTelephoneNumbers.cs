using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command.IxnoTia
{
	/// <summary>
	/// AllTelephoneNumbers.所有
	/// </summary>
	[Guid("2df59dd4-737c-4a53-9070-b6f896b341f1")]
	public class AllTelephoneNumbers:Message,IMessage,IParse
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public AllTelephoneNumbers():base()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="sn"></param>
		protected AllTelephoneNumbers(AllTelephoneNumbers sn)
		{
			FieldFT = sn.FieldFT;
			FieldFC = sn.FieldFC;
			FieldPD = sn.FieldPD;
			FieldINFO  = sn.FieldINFO ;
			FieldFCS  = sn.FieldFCS ;
		}
		/// <summary>
		/// 用byte[]初始化.
		/// </summary>
		/// <param name="AllTelephoneNumbersIN"></param>
		public void Init(byte[] AllTelephoneNumbersIN)
		{
		}
		/// <summary>
		/// 询问初始化.
		/// </summary>
		public void InitAsk()
		{
			UpdateFieldINFO();
		}
		/// <summary>
		/// Clone.
		/// </summary>
		/// <returns></returns>
		public IMessage Clone()
		{
			return new AllTelephoneNumbers(this);
		}
		/// <summary>
		/// ToString.
		/// </summary>
		/// <returns></returns>
		public new string ToString()
		{
			return "AllTelephoneNumbers";
		}
		/// <summary>
		/// 信息区.
		/// </summary>
		public new byte[] FieldINFO 
		{ 
			get 
			{ 
				// Every read rebuilds INFO for Ask frames and recalculates FCS.
				UpdateFieldINFO();

				return base.FieldINFO; 
			} 
			set 
			{ 
				base.FieldINFO = value;
			} 
		}

		/// <summary>
		/// 所有电话号.
		/// </summary>
		public byte[] AllTelephoneNumbersData
		{
			get
			{
				// Reads the stored INFO directly, without the rebuild done by FieldINFO's getter.
				return base.FieldINFO;
			}
		}
		/// <summary>
		/// 获得电话总数.
		/// </summary>
		/// <returns></returns>
		public int NumTelephoneNumbers
		{
			get
			{
				if (base.FieldINFO == null)
				{
					return 0;
				}
				
				// Every INFO byte counts, so an Ask's single zero byte gives 1.
				return base.FieldINFO.Length;
			}
		}

		/// <summary>
		/// UpdateFieldINFO.
		/// </summary>
		protected void UpdateFieldINFO()
		{
			// An Ask sends a single zero byte.
			if (FieldFT == Message.ASK)
			{
				base.FieldINFO = new byte[1];
				base.FieldINFO[0] = 0;
			}
			else
			{
				// Other frames keep the INFO they were given; only FCS is recomputed below.
				if (FieldPD.Length > 1)
				{
				}
			}

			CalculateFCS();
		}
	}
}
