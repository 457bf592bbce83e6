/*
 * Builds the response form of the on-board-characters message, laid out like the execute form:
 * frame type RESPONSE, function code 0x76, PD {0x05, 0x00, 0x21} and a 33-byte INFO made of one
 * table byte followed by bytes from bitwiseCharPresence.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("14AC1C21-2FF9-49ca-BD6F-904854687856")]
	public class ResponseOnBoardChars : OnBoardChars, IMessage, IParse
	{
		#region Constructors

		public ResponseOnBoardChars()
		{
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] { 0x76 };
			FieldPD = new byte[] { 0x05, 0x00, 0x21 };

			FieldINFO = new byte[33];
		}

		public ResponseOnBoardChars(byte table, byte[] bitwiseCharPresence) : this()
		{
			Init(table, bitwiseCharPresence);
		}

		#endregion

		#region exported members

		[DispId(50)]
		public void Init(byte table, byte[] bitwiseCharPresence)
		{
			// Resetting FC and PD here restores them even if a caller replaced them after
			// construction, keeping the frame consistent with the 33-byte INFO built below.
			FieldFC = new byte[] { 0x76 };
			FieldPD = new byte[] { 0x05, 0x00, 0x21 };

			byte[] info = new byte[33];

			info[0] = table;
			for (int i = 0; i < bitwiseCharPresence.Length; i++)
				info[i + 1] = bitwiseCharPresence[i];

			FieldINFO = info;
		}

		[DispId(51)]
		new public string ToString()
		{
			return "ResponseOnBoardChars";
		}

		[DispId(52)]
		new public IMessage Clone()
		{
			// The new instance starts with a zeroed 33-byte INFO, which the copied array then
			// replaces.
			ResponseOnBoardChars msg = new ResponseOnBoardChars();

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
