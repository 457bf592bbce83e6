using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message ExecuteResetLanguage2Default
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("495BB86D-50BE-4572-9076-5E2BC8262BB7")]
	public class ExecuteResetLanguage2Default : ResetLanguage2Default, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public ExecuteResetLanguage2Default(){
			FieldFT = Message.EXECUTE;
			// FC 0x07 with a zero PD: the frame carries no INFO, and none is assigned here.
			this.FieldFC = new byte[] {0x07};
			this.FieldPD = new byte[] {0x00};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteResetLanguage2Default";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// FT and FC come from the new instance's constructor. Only PD and INFO are copied, and
			// a null stays null.
			ExecuteResetLanguage2Default tMsg = new ExecuteResetLanguage2Default();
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
