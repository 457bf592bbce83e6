/*
 * Declares no fields of its own. It names the command through ToString and clones by copying the
 * inherited FieldPD and FieldINFO into new arrays on a fresh OnBoardChars, so the copy shares no
 * array with the source.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the OnBoardChars commands.
	/// </summary>
	[Guid("F27B2E69-DE8F-4E6D-BCAE-BBCE82A0FFC8")]
	public class OnBoardChars : Message, IMessage, IParse
	{
		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "OnBoardChars";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			OnBoardChars r = new OnBoardChars();

			// A null FieldPD or FieldINFO stays null on the clone.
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
