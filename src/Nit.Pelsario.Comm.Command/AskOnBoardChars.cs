/*
 * Builds the ASK form of the on-board-characters message for COM callers, with function code 0x76
 * and a single zero PD byte; the execute and response forms add a 33-byte INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("F1E1ABAE-0A1A-42d1-A9B2-D63853B845D7")]
	public class AskOnBoardChars : OnBoardChars, IMessage, IParse
	{
		#region Constructors

		public AskOnBoardChars()
		{
			FieldFT = Message.ASK;
			this.FieldFC = new byte[] { 0x76 };
			this.FieldPD = new byte[] { 0x00 };
		}

		#endregion

		#region exported members

		/// <summary>
		/// Declared new, so it hides Object.ToString; only calls made through this type or through
		/// COM dispatch ID 50 return this name.
		/// </summary>
		[DispId(50)]
		new public string ToString()
		{
			return "AskOnBoardChars";
		}

		[DispId(51)]
		new public IMessage Clone()
		{
			AskOnBoardChars msg = new AskOnBoardChars();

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
