/*
 * Pairs a brand line byte with a signed 16-bit object model number, both plain properties beside
 * the packet fields from Message. ToString gives a fixed name. Clone copies FieldPD and FieldINFO
 * element by element into a new instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ObjectModel commands.
	/// </summary>
	[Guid("574D3613-9838-454B-8DBE-1A32DFFB301E")]
	public class ObjectModel : Message, IMessage, IParse
	{
		#region Fields
		private byte brandLine;
		/// <summary>
		/// This is a signed 16-bit value, so it holds -32768 to 32767.
		/// </summary>
		private short modObj;
		#endregion

		#region Properties
		/// <summary>
		/// Brand line
		/// </summary>
		[DispId(42)]
		public byte BrandLine
		{
			get {return brandLine;}
			set {brandLine = value;}
		}

		/// <summary>
		/// Object model
		/// </summary>
		[DispId(43)]
		public short ModObj
		{
			get {return modObj;}
			set {modObj = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "ObjectModel";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// BrandLine and ModObj are not set on the clone; only the two packet arrays are
			// copied.
			ObjectModel r = new ObjectModel();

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
