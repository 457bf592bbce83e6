using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ResetLanguage2Default
	/// </summary>
	[Guid("33E04E9F-1FF2-424f-BB1B-905377F9060D")]
	public class ResetLanguage2Default : Message, IMessage, IParse
	{
		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(40)]
		public new string ToString()
		{
			return "ResetLanguage2Default";
		}

		/// <summary>
		/// Dispatch ids 40 and 41 are the same in every message class shown, and COM clients call
		/// by these numbers, so keep them fixed.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			ResetLanguage2Default tMsg = new ResetLanguage2Default();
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
			// The clone's FieldINFO is a separate array, or null when the source has none.
			tMsg.FieldINFO = tArrDATA;
			
			return tMsg;
		}
	}
}
