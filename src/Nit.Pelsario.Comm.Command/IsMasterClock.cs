/*
 * Carries one flag byte for the master-clock state plus the inherited packet fields. ToString
 * yields a fixed name, and Clone copies FieldPD and FieldINFO byte by byte into a new instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the IsMasterClock commands.
	/// </summary>
	[Guid("BF21525F-1FF0-4345-A6B2-B175D2D25E46")]
	public class IsMasterClock : Message, IMessage, IParse
	{
		#region Fields
		private byte isMaster;
		#endregion

		#region Properties
		/// <summary>
		/// If != 0 the device is the master clock
		/// </summary>
		[DispId(42)]
		public byte IsMaster
		{
			get {return isMaster;}
			set {isMaster = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "IsMasterClock";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			IsMasterClock r = new IsMasterClock();

			byte[] parameterData = null; 
			// When the source array is null, the clone's field is set to null, which replaces
			// whatever the new instance held after construction.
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
