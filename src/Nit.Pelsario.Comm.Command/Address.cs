/*
 * Stores a device address byte beside the raw FieldPD and FieldINFO arrays inherited from Message;
 * Clone returns a copy that owns its arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Address commands.
	/// </summary>
	[Guid("A254A870-9E32-4FE6-B138-45B2E20165A5")]
	public class Address : Message, IMessage, IParse
	{
		#region Fields
		private byte deviceAddress;
		#endregion

		#region Properties
		/// <summary>
		/// Address of the device on the line
		/// </summary>
		[DispId(42)]
		public byte DeviceAddress
		{
			get {return deviceAddress;}
			set {deviceAddress = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			// Declared new, not override, so it runs only through a reference typed Address;
			// through an object reference Object.ToString runs.
			return "Address";
		}

		[DispId(41)]
		public override IMessage Clone()
		{
			// Clone itself sets only the two raw arrays on the copy.
			Address r = new Address();

			byte[] parameterData = null; 
			// A null array stays null; otherwise each byte is copied, so later edits to one
			// message never reach the other.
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
