/*
 * Base of a command family that adds one settable byte, IncreasingValues, to the frame fields of
 * Message. Because the class restates IMessage and IParse, its hiding ToString and Clone are the
 * members reached through those interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the UsedFontDimension commands.
	/// </summary>
	[Guid("AE5B5934-E79B-4E76-988D-17EE44F9021C")]
	public class UsedFontDimension : Message, IMessage, IParse
	{
		#region Fields
		private byte increasingValues;
		#endregion

		#region Properties
		[DispId(35)]
		public byte IncreasingValues
		{
			get { return increasingValues; }
			set { increasingValues = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "UsedFontDimension";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			UsedFontDimension r = new UsedFontDimension();

			// Each array is copied element by element, so the clone can be changed without
			// touching this message; a null field stays null.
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
