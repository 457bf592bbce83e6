/*
 * Base of the try-connection messages. It gives them a fixed name and a Clone that deep-copies PD
 * and INFO, and sets no frame type, function code or payload of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[Guid("6D3960B2-5A69-43b4-81BD-FAC7178CC140")]
	public class TryConnection : Message, IMessage, IParse
	{
		#region exported members

		[DispId(40)]
		new public string ToString()
		{
			return "TryConnection";
		}		

		[DispId(41)]
		new public IMessage Clone()
		{
			// A plain TryConnection is created here, so each subclass provides its own Clone to
			// keep its type.
			TryConnection msg = new TryConnection();

			byte[] fieldPD = null;  //Cloned Field_PD
			if (FieldPD != null)
			{
				fieldPD = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++)
					fieldPD[i] = FieldPD[i];
			}
			msg.FieldPD = fieldPD;

			byte[] fieldINFO = null;  //Cloned Field_INFO
			if (FieldINFO != null)
			{
				fieldINFO = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++)
					fieldINFO[i] = FieldINFO[i];
			}
			msg.FieldINFO = fieldINFO;

			return msg;
		}

		#endregion
	}
}
