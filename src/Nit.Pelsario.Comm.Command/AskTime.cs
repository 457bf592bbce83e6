using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message AskTime
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("44F6BCD0-88D3-4f24-978D-57EB1FC2FADC")]
	public class AskTime : Time, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public AskTime(){
			// Clone relies on this constructor for the type and the 0x66 code byte; only payload
			// and info are copied.
			FieldFT = Message.ASK;
			this.FieldFC = new byte[] {0x66};
			this.FieldPD = new byte[] {0x00};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "AskTime";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// Null arrays stay null in the clone; others are copied into new buffers, never
			// shared.
			AskTime tMsg = new AskTime();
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
			tMsg.FieldINFO = tArrDATA;
			
			return tMsg;
		}
	}
}
