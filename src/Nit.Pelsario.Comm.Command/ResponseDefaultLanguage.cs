/*
 * Builds the response form of the default-language message, with function code 0x63 (the execute
 * form's 99), PD 1 and a one-byte INFO. Init replaces INFO with a new array holding the code and
 * records the code in DefaultLanguageInsideGroupCode.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	[Guid("993FE315-C0D7-41c8-A129-E3DBE2DBBB7C")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ResponseDefaultLanguage : DefaultLanguage, IMessage, IParse
	{
		#region Constructors

		public ResponseDefaultLanguage() : base()
		{			
			FieldFT = Message.RESPONSE;
			FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x63 };
			this.FieldPD = new byte[] { 0x01 };
			this.FieldINFO = new byte[] { 0x00 };
		}

		public ResponseDefaultLanguage(byte defaultLanguageInsideGroupCode) : this()
		{
			Init(defaultLanguageInsideGroupCode);
		}

		#endregion

		#region exported members

		[DispId(50)]
		new public void Init(byte defaultLanguageInsideGroupCode)
		{
			// Allocating a new array, unlike the execute form's in-place write, works even after
			// INFO was set to null or emptied.
			this.FieldINFO = new byte[]{defaultLanguageInsideGroupCode};
			DefaultLanguageInsideGroupCode = defaultLanguageInsideGroupCode;
		}

		/// <summary>
		/// Hides Object.ToString instead of overriding it, so only calls through this type return
		/// the name.
		/// </summary>
		[DispId(51)]
		new public string ToString()
		{
			return "ResponseDefaultLanguage";
		}

		[DispId(52)]
		new public IMessage Clone()
		{
			ResponseDefaultLanguage msg = new ResponseDefaultLanguage();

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
