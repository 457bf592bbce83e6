/*
 * Builds the execute form of the default-language message, whose one-byte INFO carries the
 * language code inside the group. The constructor sets function code 99, PD 1 and a zero INFO byte
 * that Init then overwrites, and Clone deep-copies PD and INFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3E6E9B3F-39CD-4ef3-84C4-0C71D3DCE03A")]
	public class ExecuteDefaultLanguage : DefaultLanguage, IMessage, IParse
	{
		#region Constructors

		public ExecuteDefaultLanguage() : base()
		{
			FieldFT = Message.EXECUTE;			
			this.FieldFC = new byte[]{99};
			this.FieldPD = new byte[]{1};
			this.FieldINFO = new byte[]{0};			
		}

		public ExecuteDefaultLanguage(byte defaultLanguageInsideGroupCode) : this()
		{
			Init(defaultLanguageInsideGroupCode);
		}

		#endregion

		#region exported methods

		[DispId(50)]
		public void Init(byte defaultLanguageInsideGroupCode)
		{			
			// Writes into the existing array in place, so INFO must still hold at least one byte;
			// if INFO was set to null or empty from outside, this throws.
			FieldINFO[0] = defaultLanguageInsideGroupCode;
			DefaultLanguageInsideGroupCode = defaultLanguageInsideGroupCode;
		}

		[DispId(51)]
		new public string ToString()
		{
			return "ExecuteDefaultLanguage";
		}

		[DispId(52)]
		new public IMessage Clone()
		{
			ExecuteDefaultLanguage msg = new ExecuteDefaultLanguage();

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
