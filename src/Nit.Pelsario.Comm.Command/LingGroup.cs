/*
 * Holds a linguistic group code, a total language count and a version, release and build triple.
 * Each is an independent settable byte next to the inherited packet fields. ToString returns a
 * fixed name. Clone returns a new LingGroup with fresh copies of FieldPD and FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the LingGroup commands.
	/// </summary>
	[Guid("21E78FA7-033E-4ED1-8851-F167B2594F84")]
	public class LingGroup : Message, IMessage, IParse
	{
		#region Fields
		private byte btLinguisticGroupCode;
		/// <summary>
		/// Stored as a byte, so the count ranges from 0 to 255.
		/// </summary>
		private byte totLangNum;
		private byte version;
		private byte release;
		private byte build;
		#endregion

		#region Properties
		[DispId(35)]
		public byte BtLinguisticGroupCode
		{
			get { return btLinguisticGroupCode; }
			set { btLinguisticGroupCode = value; }
		}

		[DispId(36)]
		public byte TotLangNum
		{
			get { return totLangNum; }
			set { totLangNum = value; }
		}

		[DispId(37)]
		public byte Version
		{
			get { return version; }
			set { version = value; }
		}

		[DispId(38)]
		public byte Release
		{
			get { return release; }
			set { release = value; }
		}

		[DispId(39)]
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
			return "LingGroup";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// None of the five byte properties is transferred; only the raw packet arrays are
			// duplicated below.
			LingGroup r = new LingGroup();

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
