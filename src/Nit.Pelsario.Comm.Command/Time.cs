/*
 * Holds the hours, minutes, seconds and time-zone bytes shared by the Time commands, on top of
 * Message's frame fields. No code here converts between these properties and FieldINFO, and
 * nothing checks their range, so any byte from 0 to 255 is accepted. Clone copies only FieldPD and
 * FieldINFO into fresh arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Time commands.
	/// </summary>
	[Guid("5E024C49-D2EE-47A1-B95A-059687AD1D75")]
	public class Time : Message, IMessage, IParse
	{
		#region Fields
		private byte hours;
		private byte minutes;
		private byte seconds;
		private byte timeZone;
		#endregion

		#region Properties
		/// <summary>
		/// Hours
		/// </summary>
		[DispId(42)]
		public byte Hours
		{
			get {return hours;}
			set {hours = value;}
		}

		/// <summary>
		/// Minutes
		/// </summary>
		[DispId(43)]
		public byte Minutes
		{
			get {return minutes;}
			set {minutes = value;}
		}

		/// <summary>
		/// Seconds
		/// </summary>
		[DispId(44)]
		public byte Seconds
		{
			get {return seconds;}
			set {seconds = value;}
		}

		/// <summary>
		/// Time zone
		/// </summary>
		[DispId(45)]
		public byte TimeZone
		{
			get {return timeZone;}
			set {timeZone = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "Time";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// The copy's Hours, Minutes, Seconds and TimeZone are left unset by this method. Only
			// the two arrays are carried over, and null arrays stay null.
			Time r = new Time();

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
