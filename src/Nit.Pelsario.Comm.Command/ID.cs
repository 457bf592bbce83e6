/*
 * Wraps a single unsigned 32-bit device identifier alongside the packet fields from Message.
 * ToString gives a fixed command name, and Clone duplicates the FieldPD and FieldINFO byte arrays
 * into a new ID.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ID commands.
	/// </summary>
	[Guid("59C5D6C4-E32D-4F06-AB8F-C9E3AC447FA7")]
	public class ID : Message, IMessage, IParse
	{
		#region Fields
		private uint id;
		#endregion

		#region Properties
		/// <summary>
		/// Identifier of the device
		/// </summary>
		[DispId(42)]
		public uint Id
		{
			get {return id;}
			set {id = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "ID";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// Id is not assigned here; the clone receives only the copied FieldPD and FieldINFO
			// arrays.
			ID r = new ID();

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
