/*
 * Adds a settable byte, ProgrInsideGroupCode, to Message, and a Clone that builds a new Language
 * and copies only PD and INFO into it, element by element.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the Language commands.
	/// </summary>
	[Guid("FE29A230-D6F6-434B-8C80-706E3282AF96")]
	public class Language : Message, IMessage, IParse
	{
		#region Fields
		private byte progrInsideGroupCode;
		#endregion

		#region Properties
		[DispId(35)]
		public byte ProgrInsideGroupCode
		{
			get { return progrInsideGroupCode; }
			set { progrInsideGroupCode = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public override string ToString()
		{
			return "Language";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// FT and FC are not copied, so the copy keeps FT at 0 and FC at null, and
			// ProgrInsideGroupCode stays 0. The setters below recompute FCS from the copied PD and
			// INFO.
			Language r = new Language();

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
