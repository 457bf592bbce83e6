/*
 * Holds an array of diagnostic state bytes beside the raw FieldPD and FieldINFO arrays inherited
 * from Message. Init and the property store the array reference itself, and Clone copies only the
 * raw arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Diagnostic commands.
	/// </summary>
	[Guid("6B5A0F1B-C190-49CA-A2C4-E3325BCBC81C")]
	public class Diagnostic : Message, IMessage, IParse
	{
		#region Fields
		private byte[] diagnosticState;
		#endregion

		#region Properties
		/// <summary>
		/// Diagnostic state bytes
		/// </summary>
		[DispId(42)]
		public byte[] DiagnosticState
		{
			get {return diagnosticState;}
			set {diagnosticState = value;}
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		/// <summary>
		/// Set the diagnostic state
		/// </summary>
		[DispId(43)]
		public virtual void Init(ref byte[] diagnosticState)
		{
			// The reference is stored, not a copy, so later changes the caller makes to the array
			// show through DiagnosticState.
			this.DiagnosticState = diagnosticState;
		}

		[DispId(40)]
		public new string ToString()
		{
			return "Diagnostic";
		}

		/// <summary>
		/// Overrides, unlike the sibling classes, so a call through a Message reference reaches it.
		/// </summary>
		[DispId(41)]
		public override IMessage Clone()
		{
			Diagnostic r = new Diagnostic();

			byte[] parameterData = null; 
			// Raw arrays are copied byte by byte, with null kept as null; DiagnosticState stays
			// null in the copy.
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
