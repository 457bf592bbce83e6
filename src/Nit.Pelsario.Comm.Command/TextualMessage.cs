/*
 * Holds the index, language index, character length and raw text shared by the TextualMessage
 * commands, on top of Message's frame fields. Clone duplicates FieldPD and FieldINFO into new
 * arrays but does not set the four properties on the copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the TextualMessage commands.
	/// </summary>
	[Guid("BBF9E42B-E4CB-439B-8F8D-F14F18798F62")]
	public class TextualMessage : Message, IMessage, IParse
	{
		#region Fields
		private Int16 index;
		private byte languageIndex;
		/// <summary>
		/// MsgCharLength is kept separately from Text, and nothing in this class checks that the
		/// two agree.
		/// </summary>
		private byte msgCharLength;
		/// <summary>
		/// Text returns and stores the caller's array itself, so changes to that array show through
		/// this object.
		/// </summary>
		private byte[] text;
		#endregion

		#region Properties
		[DispId(35)]
		public Int16 Index
		{
			get { return index; }
			set { index = value; }
		}

		[DispId(36)]
		public byte LanguageIndex
		{
			get { return languageIndex; }
			set { languageIndex = value; }
		}

		[DispId(37)]
		public byte MsgCharLength
		{
			get { return msgCharLength; }
			set { msgCharLength = value; }
		}

		[DispId(38)]
		public byte[] Text
		{
			get { return text; }
			set { text = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "TextualMessage";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			TextualMessage r = new TextualMessage();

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
