/*
 * Builds the execute form of the reboot frame: type EXECUTE, code 0x0B and one payload byte 0x00,
 * with no INFO of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("664ACE77-351F-4908-ADDF-5050A0EC7D3D")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ExecuteReboot : Reboot, IMessage, IParse
	{
		/// <summary />
		public ExecuteReboot() : base()
		{
			//FT Frame Type
			FieldFT = Message.EXECUTE;
			//FC Frame Code
			FieldFC = new byte[] { 0x0B };
			//PD Payload Data
			FieldPD = new byte[] { 0x00 };
		}

		/// <summary />
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteReboot";
		}

		/// <summary />
		[DispId(51)]
		public new IMessage Clone()
		{
			// FT and FC come from the new instance's constructor. PD and INFO are copied into
			// fresh arrays, with null kept as null, so a changed PD in this instance carries over.
			ExecuteReboot ret = new ExecuteReboot();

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
