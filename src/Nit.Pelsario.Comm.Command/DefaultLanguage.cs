/*
 * Holds one DefaultLanguageInsideGroupCode byte beside the raw FieldPD and FieldINFO arrays
 * inherited from Message; Clone copies only the raw arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the DefaultLanguage commands.
	/// </summary>
	[Guid("7D555BE7-7AB5-472F-9028-03743CDE04D1")]
	public class DefaultLanguage : Message, IMessage, IParse
	{
		#region Fields
		private byte defaultLanguageInsideGroupCode;
		#endregion

		#region Properties
		[DispId(35)]
		public byte DefaultLanguageInsideGroupCode
		{
			// Stores any byte without checks and does not update FieldINFO.
			get { return defaultLanguageInsideGroupCode; }
			set { defaultLanguageInsideGroupCode = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "DefaultLanguage";
		}

		/// <summary>
		/// Hides rather than overrides, so a call through a Message reference skips this Clone.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			DefaultLanguage r = new DefaultLanguage();

			byte[] parameterData = null;
			// Null stays null; otherwise each byte is copied, and the copy's code byte is zero.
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
