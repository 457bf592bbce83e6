/*
 * Holds the version, release and build bytes shared by the FwVersion commands, on top of the
 * Message fields. Clone copies only PD and INFO into a new FwVersion, so the copy's Version,
 * Release and Build stay 0.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the FwVersion commands.
	/// </summary>
	[Guid("F3E35014-0BF5-43CD-BCC9-460007B843D5")]
	public class FwVersion : Message, IMessage, IParse
	{
		#region Fields
		private byte version;
		private byte release;
		private byte build;
		#endregion

		#region Properties
		/// <summary>
		/// Version
		/// </summary>
		[DispId(42)]
		public byte Version
		{
			get {return version;}
			set {version = value;}
		}

		/// <summary>
		/// Release
		/// </summary>
		[DispId(43)]
		public byte Release
		{
			get {return release;}
			set {release = value;}
		}

		/// <summary>
		/// Build
		/// </summary>
		[DispId(44)]
		public byte Build
		{
			get {return build;}
			set {build = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "FwVersion";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// PD and INFO are copied into new arrays so the copy shares neither with this object;
			// a null array stays null.
			FwVersion r = new FwVersion();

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
