/*
 * Holds the BTSkinCode, version, release and build bytes shared by the Skin commands, on top of
 * Message's frame fields. The properties are plain byte holders with no link to FieldINFO in this
 * class. Clone duplicates only the FieldPD and FieldINFO arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Skin commands.
	/// </summary>
	[Guid("0BC5B512-111A-48D7-9F20-EAD2D7578D55")]
	public class Skin : Message, IMessage, IParse
	{
		#region Fields
		private byte btSkinCode;
		private byte version;
		private byte release;
		private byte build;
		#endregion

		#region Properties
		[DispId(35)]
		public byte BTSkinCode
		{
			get { return btSkinCode; }
			set { btSkinCode = value; }
		}

		[DispId(36)]
		public byte Version
		{
			get { return version; }
			set { version = value; }
		}

		[DispId(37)]
		public byte Release
		{
			get { return release; }
			set { release = value; }
		}

		[DispId(38)]
		public byte Build
		{
			get { return build; }
			set { build = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "Skin";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// The copy's BTSkinCode and version bytes are not set here. Only the arrays below are
			// carried over, each into a new array, so later edits to either object do not reach
			// the other.
			Skin r = new Skin();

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
