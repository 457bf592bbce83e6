/*
 * Builds the extended execute end-of-configuration frame. It differs from ExecuteEndOfCfg by
 * payload byte 0x01 and an INFO block that the caller supplies. The FieldINFO property only
 * forwards to the base one, which gives it a dispatch id of its own; Init and the second
 * constructor both route the caller's bytes into it.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("F3D27BC1-3B95-4a7b-B803-C4F4DD6FBE27")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteEndOfCfgEx : EndOfCfg, IMessage, IParse
	{
		/// <summary />
		[DispId(50)]
		public new byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set { base.FieldINFO = value; }
		}

		/// <summary />
		public ExecuteEndOfCfgEx() : base()
		{
			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x04 };
			//PD Payload Data
			FieldPD = new byte[] { 0x01 };

			// Default INFO is one zero byte until Init replaces it.
			FieldINFO = new byte[1];
		}

		/// <summary />
		public ExecuteEndOfCfgEx(
			byte[] info
		) : this()
		{
			// this() runs first, so FT, FC and PD are already set when info replaces the default
			// INFO.
			Init(ref info);
		}

		/// <summary />
		[DispId(51)]
		public void Init(ref byte[] info)
		{
			FieldINFO = info;
		}

		/// <summary />
		[DispId(52)]
		public new string ToString()
		{
			return "ExecuteEndOfCfgEx";
		}

		/// <summary />
		[DispId(53)]
		public new IMessage Clone()
		{
			ExecuteEndOfCfgEx ret = new ExecuteEndOfCfgEx();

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
