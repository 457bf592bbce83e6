using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Objet qui implemente le message AskLangAudioTrack
	/// </summary>
	[Guid("623860C1-8177-426a-A137-4138FF5B9BCB")]
  [ClassInterface(ClassInterfaceType.AutoDual)]
	public class AskLangAudioTrack : LangAudioTrack, IMessage, IParse
	{
		/// <summary>
		/// Constructeur qui initialise les champs de la trame.
		/// </summary>
		public AskLangAudioTrack(){
			// Clone relies on this constructor for the type and the 0x73 code byte; only payload
			// and info are copied.
			FieldFT = Message.ASK;
			this.FieldFC = new byte[] {0x73};
			this.FieldPD = new byte[] {0x00};
		}

		/// <summary>
		/// Debug uniquement: renvoie le nom de l'objet;
		/// </summary>
		[DispId(50)]
		public new string ToString()
		{
			return "AskLangAudioTrack";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// A null array in the source yields null in the clone, and an empty one yields a new
			// empty array.
			AskLangAudioTrack tMsg = new AskLangAudioTrack();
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
