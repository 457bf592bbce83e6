using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the MenuVoice commands.
	/// </summary>
	[Guid("7BAE1EEE-38BB-4FAB-9CD3-65CA46E0D5E2")]
	public class MenuVoice : Message, IMessage, IParse
	{
		#region Fields
		/// <summary>
		/// Indexes are single bytes, so voices, texts and icons are addressed from 0 to 255.
		/// </summary>
		private byte voiceIndex;
		private byte parentIndex;
		private byte textIndex;
		private byte iconIndex;
		private byte kO_Progr;
		private byte voiceType;
		#endregion

		#region Properties
		/// <summary>
		/// Index of the menu voice
		/// </summary>
		[DispId(42)]
		public byte VoiceIndex
		{
			get {return voiceIndex;}
			set {voiceIndex = value;}
		}

		/// <summary>
		/// Index of the parent menu voice
		/// </summary>
		[DispId(43)]
		public byte ParentIndex
		{
			get {return parentIndex;}
			set {parentIndex = value;}
		}

		/// <summary>
		/// Index of the textual message shown
		/// </summary>
		[DispId(44)]
		public byte TextIndex
		{
			get {return textIndex;}
			set {textIndex = value;}
		}

		/// <summary>
		/// Progressive index of the icon shown
		/// </summary>
		[DispId(45)]
		public byte IconIndex
		{
			get {return iconIndex;}
			set {iconIndex = value;}
		}

		/// <summary>
		/// Progressive number of the key object it runs
		/// </summary>
		[DispId(46)]
		public byte KO_Progr
		{
			get {return kO_Progr;}
			set {kO_Progr = value;}
		}

		/// <summary>
		/// Type of the menu voice
		/// </summary>
		[DispId(47)]
		public byte VoiceType
		{
			get {return voiceType;}
			set {voiceType = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			// ToString is hidden with new, so a call through an object or Message reference
			// returns "Message" instead.
			return "MenuVoice";
		}

		/// <summary>
		/// PD and INFO are copied into fresh arrays, so editing the clone's buffers leaves this
		/// message unchanged. VoiceIndex and the other typed properties stay 0 in the clone.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			MenuVoice r = new MenuVoice();

			byte[] parameterData = null; 
			if (this.FieldPD != null)
			{
				parameterData = new byte[this.FieldPD.Length];
				for (int i=0;i<this.FieldPD.Length;i++)
					parameterData[i] = this.FieldPD[i];
			}
			r.FieldPD = parameterData;

			byte[] info = null; 
			if (this.FieldINFO != null)
			{
				info = new byte[this.FieldINFO.Length];
				for (int i=0;i<this.FieldINFO.Length;i++)
					info[i] = this.FieldINFO[i];
			}
			r.FieldINFO = info;
			return r;
		}
		#endregion
	}
}
