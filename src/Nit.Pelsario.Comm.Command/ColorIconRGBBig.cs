/*
 * Holds an RGB colour icon message whose width and height are 16-bit, plus a progressive index and
 * bitmap bytes, beside the raw FieldPD and FieldINFO arrays inherited from Message. Setting a
 * property does not change FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ColorIconRGBBig commands.
	/// </summary>
	[Guid("D50B3E85-58F7-4CEC-8AFB-E5CA0969ED0A")]
	public class ColorIconRGBBig : Message, IMessage, IParse
	{
		#region Fields
		private Int16 iconProgressiveIndex;
		/// <summary>
		/// Int16 dimensions reach 32767, against 255 for ColorIconRGB.
		/// </summary>
		private Int16 widthPixel;
		private Int16 heightPixel;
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
		public Int16 WidthPixel
		{
			get { return widthPixel; }
			set { widthPixel = value; }
		}

		[DispId(37)]
		public Int16 HeightPixel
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
		public new string ToString()
		{
			return "ColorIconRGBBig";
		}

		/// <summary>
		/// Declared new: a call through a Message reference runs the inherited Clone instead of
		/// this one.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			ColorIconRGBBig r = new ColorIconRGBBig();

			byte[] parameterData = null;
			// Arrays are copied element by element, with null kept as null; the decoded properties
			// of the copy stay zero or null.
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
