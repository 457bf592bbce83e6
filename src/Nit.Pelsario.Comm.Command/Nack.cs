/*
 * Carries one error-code byte beside the packet fields inherited from Message. ToString returns a
 * fixed name. Clone copies FieldPD and FieldINFO into new arrays and, unlike the packet arrays
 * alone, also carries ErrorCode over.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Nack commands.
	/// </summary>
	[Guid("DE86236B-6F6E-42B5-81CA-EB45B5C4D314")]
	public class Nack : Message, IMessage, IParse
	{
		#region Fields
		private byte errorCode;
		#endregion

		#region Properties
		/// <summary>
		/// Error code
		/// </summary>
		[DispId(42)]
		public byte ErrorCode
		{
			get {return errorCode;}
			set {errorCode = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			return "Nack";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			Nack r = new Nack();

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
			// ErrorCode is assigned after FieldINFO, so the clone ends with this message's code
			// even if assigning FieldINFO had set it to something else.
			r.ErrorCode = this.ErrorCode;
			return r;
		}
		#endregion
	}
}
