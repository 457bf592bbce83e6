using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the KeyPar commands.
	/// </summary>
	[Guid("815C0569-DC74-4A75-9F3D-D00D83A9ED85")]
	public class KeyPar : Message, IMessage, IParse
	{
		#region Fields
		private byte kO_Progr;
		private byte kPar;
		/// <summary>
		/// KVal is a single byte, so parameter values are limited to 0 to 255.
		/// </summary>
		private byte kVal;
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
		/// Parameter of the key object
		/// </summary>
		[DispId(43)]
		public byte KPar
		{
			get {return kPar;}
			set {kPar = value;}
		}

		/// <summary>
		/// Value of the parameter
		/// </summary>
		[DispId(44)]
		public byte KVal
		{
			get {return kVal;}
			set {kVal = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "KeyPar";
		}

		/// <summary>
		/// Hides Message.Clone, so through a Message reference the base version runs instead. Only
		/// PD and INFO are copied, so KO_Progr, KPar and KVal stay 0 in the clone.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			KeyPar r = new KeyPar();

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
