using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ExecuteAck, sans PARAM donc.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0BCEF91E-C79E-4778-9208-07DABEEF0A5D")]
	public class ExecuteAck : Ack, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public ExecuteAck(){
      // Acknowledgement frame: function code 0x01 with a zero parameter byte and no INFO.
      FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] {0x01};
			this.FieldPD = new byte[] {0x00};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteAck";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// The new instance restores FieldFT and FieldFC. The arrays are copied so the clone
			// shares no buffer with this frame.
			ExecuteAck tMsg = new ExecuteAck();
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
