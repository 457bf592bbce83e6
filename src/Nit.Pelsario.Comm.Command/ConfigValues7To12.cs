/*
 * Holds three configuration bytes, Cfg8_7, Cfg10_9 and Cfg12_11, beside the raw FieldPD and
 * FieldINFO arrays inherited from Message. Setting one does not touch FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the ConfigValues7To12 commands.
	/// </summary>
	[Guid("4E20739B-D48B-4F3E-BDA1-F009E2C7A336")]
	public class ConfigValues7To12 : Message, IMessage, IParse
	{
		#region Fields
		private byte cfg8_7;
		private byte cfg10_9;
		private byte cfg12_11;
		#endregion

		#region Properties
		/// <summary>
		/// Configuration values 8-7
		/// </summary>
		[DispId(42)]
		public byte Cfg8_7
		{
			// Stores any byte without checks.
			get {return cfg8_7;}
			set {cfg8_7 = value;}
		}

		/// <summary>
		/// Configuration values 10-9
		/// </summary>
		[DispId(43)]
		public byte Cfg10_9
		{
			get {return cfg10_9;}
			set {cfg10_9 = value;}
		}

		/// <summary>
		/// Configuration values 12-11
		/// </summary>
		[DispId(44)]
		public byte Cfg12_11
		{
			get {return cfg12_11;}
			set {cfg12_11 = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			// Declared new, not override, so it runs only through a reference typed
			// ConfigValues7To12.
			return "ConfigValues7To12";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// A fresh instance, so the copy's configuration bytes are zero until set.
			ConfigValues7To12 r = new ConfigValues7To12();

			byte[] parameterData = null; 
			// Each raw array is copied element by element, with null kept as null, so the copy
			// owns its arrays.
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
