using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message Go2FwUpdate
	/// </summary>
	[Guid("3A0B90DE-0917-45f9-82C4-97B18D7D0126")]
	public class Go2FwUpdate : Message, IMessage, IParse
	{
		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(40)]
		public new string ToString()
		{
			return "Go2FwUpdate";
		}

		/// <summary>
		/// FieldPD and FieldINFO are copied byte by byte into new arrays, so the clone and this
		/// message never share a buffer.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			Go2FwUpdate tMsg = new Go2FwUpdate();
			System.Byte[] tArr = null;
			
			// Copier un tableau...
			if (FieldPD != null)
			{
				tArr = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++) tArr[i] = FieldPD[i];
			}
			tMsg.FieldPD = tArr;
			
			System.Byte[] tArrDATA = null;
			
			// Copier un tableau...
			if (FieldINFO != null)
			{
				tArrDATA = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++) tArrDATA[i] = FieldINFO[i];
			}
			// A null FieldINFO stays null; an empty one becomes a new empty array.
			tMsg.FieldINFO = tArrDATA;
			
			return tMsg;
		}
	}
}
