/*
 * Builds the execute form of the try-connection message, with frame type EXECUTE, function code
 * 0x08 and a single zero PD byte; no INFO is set here.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("F530CD24-6C16-4fe3-BA5A-321273C74CDC")]
	public class ExecuteTryConnection : TryConnection, IMessage, IParse
	{
		#region Constructors

		public ExecuteTryConnection()
		{
			FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] { 0x08 };
			this.FieldPD = new byte[] { 0x00 };
		}

		#endregion

		#region exported members

		[DispId(50)]
		new public string ToString()
		{
			return "ExecuteTryConnection";
		}

		/// <summary>
		/// Returns an ExecuteTryConnection rather than the plain TryConnection the base Clone
		/// builds. PD and INFO are copied into new arrays, so edits to the copy never reach this
		/// message.
		/// </summary>
		[DispId(51)]
		new public IMessage Clone()
		{
			ExecuteTryConnection msg = new ExecuteTryConnection();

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
