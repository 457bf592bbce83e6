using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ExecuteAckCont
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("465452E9-5B45-4690-A64F-65203B888870")]
	public class ExecuteAckCont : Ack, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public ExecuteAckCont(){
			// Every field gets a one-byte default, so a fresh instance already has PD and INFO to
			// copy in Clone.
			FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] {0x01};
			this.FieldPD = new byte[] {0x01};
			this.FieldINFO = new byte[] {0x01};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteAckCont";
		}

		/// <summary>
		/// Deep copy: PD and INFO go into new arrays, so changing the clone's bytes leaves this
		/// message untouched. FT and FC keep the constructor's values.
		/// </summary>
		[DispId(51)]
		public new IMessage Clone()
		{
			ExecuteAckCont tMsg = new ExecuteAckCont();
			
			System.Byte[] tArr = null;
			
			// Copier un tableau...
			if (FieldPD != null)
			{
				tArr = new byte[FieldPD.Length];
				for (int i = 0; i < FieldPD.Length; i++) tArr[i] = FieldPD[i];
			}
			// A null PD stays null in the clone rather than keeping the constructor default.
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
