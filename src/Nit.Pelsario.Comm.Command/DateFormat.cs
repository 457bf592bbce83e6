/*
 * Holds a default date format byte beside the raw FieldPD and FieldINFO arrays inherited from
 * Message; Clone copies only those arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the DateFormat commands.
	/// </summary>
	[Guid("70BA51BF-2B08-4CAF-9FB8-2A67548AD72A")]
	public class DateFormat : Message, IMessage, IParse
	{
		#region Fields
		private byte defaultDateFormat;
		#endregion

		#region Properties
		/// <summary>
		/// Default date format
		/// </summary>
		[DispId(42)]
		public byte DefaultDateFormat
		{
			// Plain storage that accepts any byte and leaves FieldINFO unchanged.
			get {return defaultDateFormat;}
			set {defaultDateFormat = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "DateFormat";
		}

		/// <summary>
		/// Declared new, so only a reference typed DateFormat reaches it.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			DateFormat r = new DateFormat();

			byte[] parameterData = null; 
			// Each array is copied byte by byte, with null kept as null; DefaultDateFormat starts
			// at zero in the copy.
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
