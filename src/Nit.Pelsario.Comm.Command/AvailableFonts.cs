/*
 * Holds an array of available font heights beside the raw FieldPD and FieldINFO arrays inherited
 * from Message, and its Clone copies only the raw arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the AvailableFonts commands.
	/// </summary>
	[Guid("84DEDFFA-0B89-42CE-AFB9-057C143599F8")]
	public class AvailableFonts : Message, IMessage, IParse
	{
		#region Fields
		private byte[] availableFontsHeight;
		#endregion

		#region Properties
		[DispId(35)]
		public byte[] AvailableFontsHeight
		{
			// The stored array itself is returned, so edits through it change this message.
			get { return availableFontsHeight; }
			set { availableFontsHeight = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "AvailableFonts";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			AvailableFonts r = new AvailableFonts();

			// Null stays null; otherwise the bytes are copied one by one, so the copy shares no
			// raw array, and its AvailableFontsHeight stays null.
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
