using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ExecuteGo2FwUpdate
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("426A791E-7566-4e76-91A2-21FC2E3C7F08")]
	public class ExecuteGo2FwUpdate : Go2FwUpdate, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public ExecuteGo2FwUpdate(){
			// This message sets no INFO of its own.
			FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] {0x03};
			this.FieldPD = new byte[] {0x00};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteGo2FwUpdate";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// Deep copy: PD and INFO are copied into new arrays, so the clone shares no buffer
			// with this message. Null fields stay null.
			ExecuteGo2FwUpdate tMsg = new ExecuteGo2FwUpdate();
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
