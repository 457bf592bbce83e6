/*
 * Builds the extended erase request sent as an EXECUTE message, whose one-byte INFO field carries
 * a module index. Init and the FieldINFO setter both keep ModuleIndex equal to INFO[0]. Clone
 * makes its copy by running the default constructor and then assigning copied PD and INFO arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Summary description for ExecuteEraseEx.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("A9147B12-2BAC-4C5C-A2F2-310AFBE3F988")]
	public class ExecuteEraseEx :
		Erase,
		IMessage,
		IParse
	{
		#region Fields
		private byte moduleIndex;
		#endregion

		#region Constructors
		//
		// Constructors
		//
		public ExecuteEraseEx()
		{
			FieldFT = Message.EXECUTE;
			byte[] item1 = { 0x09 };
			FieldFC = item1;
			// PD's single byte matches the INFO length, 1.
			byte[] item2 = { 0x01 };
			FieldPD = item2;
			byte[] item3 = { 0x00 };
			FieldINFO = item3;
		}
		public ExecuteEraseEx(byte moduleIndex)
		{
			Init(moduleIndex);
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(50)]
		public void Init(byte moduleIndex)
		{
			this.FieldFT = Message.EXECUTE;		// Exec
			byte[] item1 = { 0x09 };
			FieldFC = item1;
			byte[] item2 = { 0x01 };
			FieldPD = item2;

			// INFO is written through the base property, which skips the decoding setter, so
			// ModuleIndex is assigned separately below.
			byte[] info = new byte[1];
			info[0] = moduleIndex;
			base.FieldINFO = info;

			this.ModuleIndex = moduleIndex;
		}

		[DispId(51)]
		public byte ModuleIndex
		{
			get {return moduleIndex;}
			set {moduleIndex = value;}
		}

		[DispId(52)]
		public new byte[] FieldINFO
		{
			get {return base.FieldINFO;}
			set
			{
				base.FieldINFO = value;
				// Null or empty arrays are still stored but leave ModuleIndex unchanged.
				if ((value!=null) && (value.Length >= 1))
					this.ModuleIndex = value[0];
			}
		}

		[DispId(53)]
		public new string ToString()
		{
			return "ExecuteEraseEx";
		}

		[DispId(54)]
		public new IMessage Clone()
		{
			// FT and FC come from the default constructor; only PD and INFO are copied, element by
			// element, so the clone shares neither array with this object.
			ExecuteEraseEx r = new ExecuteEraseEx();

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
