/*
 * Base for the end-of-configuration frames. It sets no frame fields of its own, so a plain
 * instance keeps whatever Message assigns.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("97C6D481-EA33-4252-BD23-930C7889ABD6")]
	public class EndOfCfg : Message, IMessage, IParse
	{
		/// <summary />
		[DispId(40)]
		public new string ToString()
		{
			return "EndOfCfg";
		}

		/// <summary />
		[DispId(41)]
		public new IMessage Clone()
		{
			// Copies only PD and INFO, element by element into new arrays, so the clone shares
			// neither buffer with this instance.
			EndOfCfg ret = new EndOfCfg();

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
