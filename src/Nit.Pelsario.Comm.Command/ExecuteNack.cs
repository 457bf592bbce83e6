/*
 * Builds the execute-type negative acknowledge frame, whose one-byte FieldINFO holds an error code
 * that is also kept in ErrorCode; Init rewrites the function code, PD and payload, and Clone
 * deep-copies PD and INFO and then ErrorCode.
 */
using System;


namespace Nit.Pelsario.Comm.Command
{
//CommandExecute session 
	/// <summary>
	/// Negative acknowledge
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("318E6C18-BADD-49f4-ADAE-390A8F34E284")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
	public class ExecuteNack : Comm.Command.Nack ,Comm.Command.IMessage, Comm.Command.IParse
	{
		/// <summary>
		/// Function code 0, PD 1 and a single zero INFO byte, so an instance not yet given an error
		/// code already has the one-byte payload layout.
		/// </summary>
		public ExecuteNack() : base ()
		{
			FieldFT=Message.EXECUTE;
			byte[] auxFieldFC = {0};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {1};
			FieldPD=auxFieldPD;
			byte[] auxFieldINFO=new byte[1];
			FieldINFO=auxFieldINFO;
		}
		public ExecuteNack(byte errorCode) : this ()
		{
			Init(errorCode);
		}
		[System.Runtime.InteropServices.DispIdAttribute(50)]
		public void Init(byte errorCode)
		{
			// Init resets FC and PD as well, so calling it restores the one-byte layout even if
			// those fields were changed; error code 7 gives INFO {7}.
			byte[] auxFieldFC = {0};
			FieldFC=auxFieldFC;
			byte[] auxFieldPD = {1};
			FieldPD=auxFieldPD;
			byte[] auxFieldINFO=new byte[1];
			auxFieldINFO[0] = errorCode;
			FieldINFO=auxFieldINFO;
	
			ErrorCode=errorCode;
		}
		[System.Runtime.InteropServices.DispIdAttribute(51)]
		public new  String ToString()
		{
			return "ExecuteNack";
		}
		[System.Runtime.InteropServices.DispIdAttribute(52)]
		public new  Comm.Command.IMessage Clone()
		{
			ExecuteNack thClone = new ExecuteNack(); ;
			byte[] auxclone_FieldPD;
			auxclone_FieldPD = null;
			if(FieldPD != null)
			{
				auxclone_FieldPD = new byte[FieldPD.Length];
				for (int auxclone_i=0; auxclone_i < FieldPD.Length; auxclone_i++)
				{
					auxclone_FieldPD[auxclone_i] = FieldPD[auxclone_i];
				}
			}
			thClone.FieldPD=auxclone_FieldPD;
			byte[] auxclone_FieldINFO;
			auxclone_FieldINFO = null;
			if(FieldINFO != null)
			{
				auxclone_FieldINFO = new byte[FieldINFO.Length];
				for (int auxclone_i=0; auxclone_i < FieldINFO.Length; auxclone_i++)
				{
					auxclone_FieldINFO[auxclone_i] = FieldINFO[auxclone_i];
				}
			}
			thClone.FieldINFO=auxclone_FieldINFO;
			// ErrorCode is assigned directly after the byte arrays, so the clone's ErrorCode
			// matches the source's even if it differs from the INFO byte.
			thClone.ErrorCode=ErrorCode;
			return thClone;
		}
	}
}
