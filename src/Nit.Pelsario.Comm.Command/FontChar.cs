/*
 * Holds the decoded parts of a font character message on top of the framing byte arrays inherited
 * from Message: a 16-bit Unicode code, a dimension byte, pixel width and height, and the raw
 * bitmap bytes. The Ask, Response and Execute font commands derive from it, and the data-carrying
 * ones fill these properties.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the FontChar commands.
	/// </summary>
	[Guid("D68A8836-70E3-4F45-8D1A-585739FC4883")]
	public class FontChar : Message, IMessage, IParse
	{
		#region Fields
		private Int16 unicodeCodification;
		private byte fontDimension;
		private byte widthPixel;
		private byte heightPixel;
		private byte[] bitmapArray;
		#endregion

		#region Properties
		[DispId(35)]
		public Int16 UnicodeCodification
		{
			get { return unicodeCodification; }
			set { unicodeCodification = value; }
		}

		[DispId(36)]
		public byte FontDimension
		{
			get { return fontDimension; }
			set { fontDimension = value; }
		}

		[DispId(37)]
		public byte WidthPixel
		{
			get { return widthPixel; }
			set { widthPixel = value; }
		}

		[DispId(38)]
		public byte HeightPixel
		{
			get { return heightPixel; }
			set { heightPixel = value; }
		}

		[DispId(39)]
		public byte[] BitmapArray
		{
			get { return bitmapArray; }
			set { bitmapArray = value; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Declared with new, so it hides object.ToString, and a call through an object reference
		/// does not reach it.
		/// </summary>
		[DispId(40)]
		public new string ToString()
		{
			return "FontChar";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			FontChar r = new FontChar();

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
