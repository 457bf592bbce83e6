/*
 * Holds a day, a month and a signed 16-bit year beside the raw FieldPD and FieldINFO arrays
 * inherited from Message; Clone copies only the raw arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Date commands.
	/// </summary>
	[Guid("6EC314C8-6B22-4506-AA92-BEF51A250127")]
	public class Date : Message, IMessage, IParse
	{
		#region Fields
		private byte day;
		private byte month;
		/// <summary>
		/// A short, so years above 32767 cannot be held.
		/// </summary>
		private short year;
		#endregion

		#region Properties
		/// <summary>
		/// Day of the month
		/// </summary>
		[DispId(42)]
		public byte Day
		{
			// No range check: any byte, including 0 or 40, is accepted.
			get {return day;}
			set {day = value;}
		}

		/// <summary>
		/// Month
		/// </summary>
		[DispId(43)]
		public byte Month
		{
			get {return month;}
			set {month = value;}
		}

		/// <summary>
		/// Year
		/// </summary>
		[DispId(44)]
		public short Year
		{
			get {return year;}
			set {year = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "Date";
		}

		/// <summary>
		/// Hides the inherited Clone; a call through a Message reference runs the inherited one.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			Date r = new Date();

			byte[] parameterData = null; 
			// Null stays null; otherwise the bytes are copied, and the copy's Day, Month and Year
			// stay zero.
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
