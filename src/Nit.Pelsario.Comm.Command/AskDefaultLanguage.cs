/*
 * Builds the ASK form of the default-language message for COM callers. The constructor fixes the
 * frame type, function code 0x63 and one zero PD byte, and leaves INFO unset.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7FC7D38E-4C1E-40c3-9FEA-3B550F7E140A")]
	public class AskDefaultLanguage : DefaultLanguage, IMessage, IParse
	{
		#region Constructors

		public AskDefaultLanguage()
		{
			FieldFT = Message.ASK;
			this.FieldFC = new byte[] { 0x63 };
			this.FieldPD = new byte[] { 0x00 };            
		}

		#endregion

		#region exported members

		[DispId(50)]
		new public string ToString()
		{
			return "AskDefaultLanguage";
		}

		/// <summary>
		/// Copies only PD and INFO, element by element, so the clone shares no arrays with this
		/// message; a null field stays null. Frame type and function code come from the new
		/// instance's constructor.
		/// </summary>
		[DispId(51)]
		new public IMessage Clone()
		{
			AskDefaultLanguage msg = new AskDefaultLanguage();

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
