/*
 * Builds the execute form of the end-of-configuration frame: type EXECUTE, code 0x04 and one
 * payload byte 0x00. No INFO is set here.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("0BC9AD91-74AD-4fe9-A514-A2E84CFD1471")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteEndOfCfg : EndOfCfg, IMessage, IParse
	{
		/// <summary />
		public ExecuteEndOfCfg() : base()
		{
			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x04 };
			//PD Payload Data
			FieldPD = new byte[] { 0x00 };
		}

		/// <summary />
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteEndOfCfg";
		}

		/// <summary />
		[DispId(51)]
		public new IMessage Clone()
		{
			// The constructor restores FT, FC and the default PD, and the copied PD then replaces
			// that default. INFO is copied, or left null if the source has none.
			ExecuteEndOfCfg ret = new ExecuteEndOfCfg();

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
