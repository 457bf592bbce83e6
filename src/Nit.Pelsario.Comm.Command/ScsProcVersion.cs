/*
 * Holds the version, release and build bytes shared by the ScsProcVersion commands, on top of the
 * frame fields from Message. Nothing in this class moves data between FieldINFO and these
 * properties. Clone copies FieldPD and FieldINFO into fresh arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ScsProcVersion commands.
	/// </summary>
	[Guid("893E24A5-FB2E-4200-B023-EFACCD84D009")]
	public class ScsProcVersion : Message, IMessage, IParse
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
			return "ScsProcVersion";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// Only the two byte arrays are copied. Version, Release and Build are not assigned on
			// the copy in this method, and a null array stays null.
			ScsProcVersion r = new ScsProcVersion();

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
