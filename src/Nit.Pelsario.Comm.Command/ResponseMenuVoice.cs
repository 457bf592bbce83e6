/*
 * Builds and parses a menu-voice response whose six-byte FieldINFO lists voiceIndex, parentIndex,
 * textIndex, iconIndex, KO_Progr and voiceType in that order. There is no module-index byte, so
 * voiceIndex sits at position 0. Init writes the header fields and packs the six bytes, then sets
 * the matching properties. The hiding FieldINFO setter does the reverse mapping, and Clone uses it
 * to rebuild the copy's properties from the copied bytes.
 */
namespace Nit.Pelsario.Comm.Command
{
	using System;

	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("60662B9E-8EB0-481F-85C3-6AEA9909471F")]
	public class ResponseMenuVoice : MenuVoice,  IMessage, IParse
	{
		public ResponseMenuVoice()
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x75 };
			this.FieldPD = new byte[] { 0x5, 0x0, 0x6 };
			// Passes through the decoding setter, so all six properties start at 0.
			this.FieldINFO = new byte[ 0x6 ]; 
		}
		public ResponseMenuVoice( byte voiceIndex, byte parentIndex, byte textIndex, byte iconIndex, byte ko_Progr, byte voiceType ) : this()
		{
			this.Init( voiceIndex, parentIndex, textIndex, iconIndex, ko_Progr, voiceType );
		}
		[DispId(50)]
		public void Init( byte voiceIndex, byte parentIndex, byte textIndex, byte iconIndex, byte ko_Progr, byte voiceType )
		{
			this.FieldFT = Message.RESPONSE;
			this.FieldFC = new byte[] { 0x75 };
			this.FieldPD = new byte[] { 0x5, 0x0, 0x6 };
			byte[] info = new byte[ 0x6 ];
			info[0] = voiceIndex;
			info[1] = parentIndex;
			info[2] = textIndex;
			info[3] = iconIndex;
			info[4] = ko_Progr;
			info[5] = voiceType;
			// The base setter is used so the bytes are not decoded again; the properties are
			// assigned from the arguments instead.
			base.FieldINFO = info;

			this.VoiceIndex = voiceIndex;
			this.ParentIndex = parentIndex;
			this.TextIndex = textIndex;
			this.IconIndex = iconIndex;
			this.KO_Progr = ko_Progr;
			this.VoiceType = voiceType;
		}
		[DispId(53)]
		public new byte[] FieldINFO
		{
			get { return base.FieldINFO; }
			set
			{
				base.FieldINFO = value;
				// A null array or one shorter than six bytes is stored as given, while the
				// properties keep their old values.
				if( value != null && value.Length >= 0x6 )
				{
					this.VoiceIndex = value[0];
					this.ParentIndex = value[1];
					this.TextIndex = value[2];
					this.IconIndex = value[3];
					this.KO_Progr = value[4];
					this.VoiceType = value[5];
				}
			}
		}
		[DispId(51)]
		public new string ToString()
		{
			return "ResponseMenuVoice";
		}
		#region Imessage membres
		[DispId(52)]
		public new IMessage Clone()
		{
			// The copy's frame type and function code come from this constructor. FieldPD and
			// FieldINFO are duplicated into new arrays, so later edits to either object do not
			// reach the other.
			ResponseMenuVoice obResponseMenuVoice = new ResponseMenuVoice();
			byte[] byteArray = null;
			
			if(this.FieldPD != null)
			{
				byteArray = new byte[this.FieldPD.Length];
				for(int i = 0; i < this.FieldPD.Length; i++)
					byteArray[i] = this.FieldPD[i];
			}
			obResponseMenuVoice.FieldPD = byteArray;
			
							
			byte[] byteArray2 = null;
			
			if(this.FieldINFO != null)
			{
				byteArray2 = new byte[this.FieldINFO.Length];
				for(int i = 0; i < this.FieldINFO.Length; i++)
					byteArray2[i] = this.FieldINFO[i];
			}
	
			obResponseMenuVoice.FieldINFO = byteArray2;

			return obResponseMenuVoice;
		}
		#endregion
	}
}
