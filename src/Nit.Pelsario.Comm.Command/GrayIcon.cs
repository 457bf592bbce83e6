/*
 * Holds the fields shared by the GrayIcon commands, on top of the Message fields: a 16-bit icon
 * index, width and height in pixels, and a bitmap byte array. Clone builds a new GrayIcon and
 * copies only PD and INFO into it, so the copy's icon properties keep their defaults.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the GrayIcon commands.
	/// </summary>
	[Guid("209B2E6B-2F98-407E-A92E-E63CBA5A3A8F")]
	public class GrayIcon : Message, IMessage, IParse
	{
		#region Fields
		private Int16 iconProgressiveIndex;
		private byte widthPixel;
		private byte heightPixel;
		private byte[] bitmapArray;
		#endregion

		#region Properties
		[DispId(35)]
		public Int16 IconProgressiveIndex
		{
			get { return iconProgressiveIndex; }
			set { iconProgressiveIndex = value; }
		}

		[DispId(36)]
		public byte WidthPixel
		{
			get { return widthPixel; }
			set { widthPixel = value; }
		}

		[DispId(37)]
		public byte HeightPixel
		{
			get { return heightPixel; }
			set { heightPixel = value; }
		}

		[DispId(38)]
		public byte[] BitmapArray
		{
			get { return bitmapArray; }
			set { bitmapArray = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public override string ToString()
		{
			// Unlike the name methods declared with new, this one overrides object.ToString, so
			// the name is returned even through an object reference.
			return "GrayIcon";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			GrayIcon r = new GrayIcon();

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
