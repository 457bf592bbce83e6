/*
 * Holds a signed 16-bit size beside the raw FieldPD and FieldINFO arrays inherited from Message;
 * Clone copies only those arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Buffer commands.
	/// </summary>
	[Guid("AAD4BA91-8927-49EE-9584-7EC63F5BCB00")]
	public class Buffer : Message, IMessage, IParse
	{
		#region Fields
		/// <summary>
		/// Int16, so sizes run from -32768 to 32767.
		/// </summary>
		private Int16 size;
		#endregion

		#region Properties
		[DispId(35)]
		public Int16 Size
		{
			get { return size; }
			set { size = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "Buffer";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// The copy starts with Size zero and receives its own copies of the two arrays, with
			// null kept as null.
			Buffer r = new Buffer();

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
