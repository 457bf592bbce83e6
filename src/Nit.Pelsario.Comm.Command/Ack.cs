using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message Ack, sans PARAM donc.
	/// </summary>
  [Guid("3A31E417-72E7-48dd-9300-816B75FBA0C4")]
	public class Ack : Message, IMessage, IParse
	{
		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(40)]
		public new string ToString()
		{
			return "Ack";
		}

		/// <summary>
		/// The clone gets its own copies of FieldPD and FieldINFO, so later changes to one
		/// message's bytes never reach the other.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			Ack tMsg = new Ack();
			System.Byte[] tArr = null;
			
			// Copier un tableau...
			if (FieldPD != null)
			{
				tArr = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++) tArr[i] = FieldPD[i];
			}
			// A null FieldPD stays null in the clone.
			tMsg.FieldPD = tArr;
			
			System.Byte[] tArrDATA = null;
			
			// Copier un tableau...
			if (FieldINFO != null)
			{
				tArrDATA = new byte[FieldINFO.Length];
				for (int i = 0; i < FieldINFO.Length; i++) tArrDATA[i] = FieldINFO[i];
			}
			tMsg.FieldINFO = tArrDATA;
			
			return tMsg;
		}
	}
}
