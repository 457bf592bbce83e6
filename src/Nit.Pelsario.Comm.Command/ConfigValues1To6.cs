/*
 * Holds three configuration bytes, Cfg2_1, Cfg4_3 and Cfg6_5, beside the raw FieldPD and FieldINFO
 * arrays inherited from Message. The properties only store values and are not tied to FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ConfigValues1To6 commands.
	/// </summary>
	[Guid("DE8FFCD9-5576-414D-8326-64A2A5B294C7")]
	public class ConfigValues1To6 : Message, IMessage, IParse
	{
		#region Fields
		private byte cfg2_1;
		private byte cfg4_3;
		private byte cfg6_5;
		#endregion

		#region Properties
		/// <summary>
		/// Configuration values 2-1
		/// </summary>
		[DispId(42)]
		public byte Cfg2_1
		{
			// Plain storage, so any value from 0 to 255 is accepted.
			get {return cfg2_1;}
			set {cfg2_1 = value;}
		}

		/// <summary>
		/// Configuration values 4-3
		/// </summary>
		[DispId(43)]
		public byte Cfg4_3
		{
			get {return cfg4_3;}
			set {cfg4_3 = value;}
		}

		/// <summary>
		/// Configuration values 6-5
		/// </summary>
		[DispId(44)]
		public byte Cfg6_5
		{
			get {return cfg6_5;}
			set {cfg6_5 = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			// Declared new, so it is chosen only when the reference is typed ConfigValues1To6.
			return "ConfigValues1To6";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// The copy comes from the default constructor, so its three configuration bytes start
			// at zero.
			ConfigValues1To6 r = new ConfigValues1To6();

			byte[] parameterData = null; 
			// Null stays null; otherwise the bytes are copied, so the two messages never share a
			// raw array.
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
