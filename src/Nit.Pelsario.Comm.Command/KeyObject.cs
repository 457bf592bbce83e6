using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the KeyObject commands.
	/// </summary>
	[Guid("FC43C174-2822-425F-8D7E-FD1D8BFC0424")]
	public class KeyObject : Message, IMessage, IParse
	{
		#region Fields
		/// <summary>
		/// All three key object fields are single bytes, so each ranges from 0 to 255.
		/// </summary>
		private byte kO_Progr;
		private byte kO_Type;
		private byte kO_Address;
		#endregion

		#region Properties
		/// <summary>
		/// Progressive number of the key object
		/// </summary>
		[DispId(42)]
		public byte KO_Progr
		{
			get {return kO_Progr;}
			set {kO_Progr = value;}
		}

		/// <summary>
		/// Type of the key object
		/// </summary>
		[DispId(43)]
		public byte KO_Type
		{
			get {return kO_Type;}
			set {kO_Type = value;}
		}

		/// <summary>
		/// Address of the key object
		/// </summary>
		[DispId(44)]
		public byte KO_Address
		{
			get {return kO_Address;}
			set {kO_Address = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "KeyObject";
		}

		/// <summary>
		/// Unlike its sibling classes, this Clone overrides, so it also runs through a Message
		/// reference. Only PD and INFO are copied, so FT, FC and the KO_ properties keep their
		/// defaults.
		/// </summary>
		[DispId(41)]
		public override IMessage Clone()
		{
			KeyObject r = new KeyObject();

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
