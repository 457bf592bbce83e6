/*
 * Holds a single DeviceState byte shared by the State commands, on top of Message's frame fields.
 * Clone copies only FieldPD and FieldINFO, each into a new array, and leaves DeviceState
 * unassigned on the copy.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the State commands.
	/// </summary>
	[Guid("5CC0E10B-4690-4F90-B5A4-F03441DEFFE7")]
	public class State : Message, IMessage, IParse
	{
		#region Fields
		private byte deviceState;
		#endregion

		#region Properties
		/// <summary>
		/// State of the device
		/// </summary>
		[DispId(42)]
		public byte DeviceState
		{
			get {return deviceState;}
			set {deviceState = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "State";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			State r = new State();

			byte[] parameterData = null; 
			// A null FieldPD stays null on the copy rather than becoming an empty array; FieldINFO
			// below is handled the same way.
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
