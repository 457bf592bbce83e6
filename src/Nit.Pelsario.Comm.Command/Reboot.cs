/*
 * Base for the reboot frames. It sets no frame fields itself and adds only its name and a copying
 * Clone.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary />
	[Guid("224989B5-1B92-4a7a-9523-FF445FAB1BEB")]
	public class Reboot : Message, IMessage, IParse
	{
		/// <summary />
		[DispId(40)]
		public new string ToString()
		{
			return "Reboot";
		}

		/// <summary />
		[DispId(41)]
		public new IMessage Clone()
		{
			// The clone gets new PD and INFO arrays holding the same bytes, so the two instances
			// do not share those buffers.
			Reboot ret = new Reboot();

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
