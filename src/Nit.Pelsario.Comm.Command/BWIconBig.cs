/*
 * Holds a black-and-white icon message with 16-bit width and height, a progressive index and
 * bitmap bytes, beside the raw FieldPD and FieldINFO arrays inherited from Message. Its properties
 * are plain storage.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the BWIconBig commands.
	/// </summary>
	[Guid("962DA5C9-79F4-437B-ABF5-11D634946472")]
	public class BWIconBig : Message, IMessage, IParse
	{
		#region Fields
		private Int16 iconProgressiveIndex;
		/// <summary>
		/// Int16 allows widths and heights up to 32767, beyond the 255 that BWIcon can hold.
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
			return "BWIconBig";
		}

		/// <summary>
		/// Declared new, so only a reference typed BWIconBig reaches it; through a Message
		/// reference the inherited Clone runs.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			BWIconBig r = new BWIconBig();

			byte[] parameterData = null;
			// Each array is copied byte by byte, with a null one staying null; the index, size and
			// bitmap properties are not carried over.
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
