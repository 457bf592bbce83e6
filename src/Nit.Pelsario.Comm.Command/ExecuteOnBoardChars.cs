/*
 * Builds the execute form of the on-board-characters message, whose INFO holds a table byte
 * followed by up to 32 bytes copied from bitwiseCharPresence, 33 bytes in all. Init rebuilds FC,
 * PD and INFO from its arguments, and Clone deep-copies PD and INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("0577F77B-5724-49f8-A67D-A0102FD35204")]
	public class ExecuteOnBoardChars : OnBoardChars, IMessage, IParse
	{
		#region Constructors

		public ExecuteOnBoardChars()
		{
			FieldFT = Message.EXECUTE;
			this.FieldFC = new byte[] { 0x76 };
			// The last two PD bytes, 0x0021, equal 33, the INFO length used throughout this class.
			this.FieldPD = new byte[] { 0x05, 0x00, 0x21 };

			FieldINFO = new byte[33];
		}

		public ExecuteOnBoardChars(byte table, byte[] bitwiseCharPresence) : this()
		{
			Init(table, bitwiseCharPresence);
		}

		#endregion

		#region exported members

		[DispId(50)]
		public void Init(byte table, byte[] bitwiseCharPresence)
		{
			FieldFC = new byte[] { 0x76 };
			FieldPD = new byte[] { 0x05, 0x00, 0x21 };

			byte[] info = new byte[33];
			info[0] = table;
			// An array shorter than 32 bytes leaves the remaining INFO bytes zero. A longer one
			// throws IndexOutOfRangeException, and a null one throws before INFO is replaced.
			for (int i = 0; i < bitwiseCharPresence.Length; i++)
				info[i + 1] = bitwiseCharPresence[i];

			FieldINFO = info;
		}

		[DispId(51)]
		new public string ToString()
		{
			return "ExecuteOnBoardChars";
		}

		[DispId(52)]
		new public IMessage Clone()
		{
			ExecuteOnBoardChars msg = new ExecuteOnBoardChars();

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
