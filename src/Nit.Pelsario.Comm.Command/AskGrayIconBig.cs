/*
 * Describes an ask frame for the big gray icon. The constructor sets frame type ASK, frame code
 * 0x6F and a single zero payload byte on top of whatever GrayIconBig provides.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("878829E0-FF75-42a5-8E92-A371241155BD")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskGrayIconBig : GrayIconBig, IMessage, IParse
	{
		/// <summary />
		public AskGrayIconBig() : base()
		{
			//FT Frame Type
			FieldFT = Message.ASK;
			//FC Frame Code
			FieldFC = new byte[] { 0x6F };
			//PD Payload Data
			FieldPD = new byte[] { 0x00 };
		}

		/// <summary />
		[DispId(50)]
		public new string ToString()
		{
			return "AskGrayIconBig";
		}

		/// <summary />
		[DispId(51)]
		public new IMessage Clone()
		{
			// The copy takes FT and FC from a fresh constructor, then gets its own arrays for PD
			// and INFO. A null source array stays null in the copy.
			AskGrayIconBig ret = new AskGrayIconBig();

			byte[] tmpPD = null;
			if (FieldPD != null)
			{
				tmpPD = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++)
					tmpPD[i] = FieldPD[i];
			}

			ret.FieldPD = tmpPD;

			byte[] tmpInfo = null;
			if (FieldINFO != null)
			{
				tmpInfo = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++)
					tmpInfo[i] = FieldINFO[i];
			}

			ret.FieldINFO = tmpInfo;

			return ret;
		}
	}
}
