/*
 * Describes one audio track entry: a 16-bit index, three single-byte values and a byte array of
 * samples, each a plain settable property next to the inherited packet fields. ToString returns a
 * fixed name. Clone copies only the FieldPD and FieldINFO arrays into a fresh instance.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the LangAudioTrack commands.
	/// </summary>
	[Guid("103037DC-050F-457C-931A-486DB969E175")]
	public class LangAudioTrack : Message, IMessage, IParse
	{
		#region Fields
		private Int16 index;
		private byte languageIndex;
		private byte audioFlagsAndSampleBits;
		private byte sampleFrequency;
		/// <summary>
		/// Samples is stored and returned by reference, so a sample buffer is not copied when it is
		/// set or read.
		/// </summary>
		private byte[] samples;
		#endregion

		#region Properties
		[DispId(35)]
		public Int16 Index
		{
			get { return index; }
			set { index = value; }
		}

		[DispId(36)]
		public byte LanguageIndex
		{
			get { return languageIndex; }
			set { languageIndex = value; }
		}

		[DispId(37)]
		public byte AudioFlagsAndSampleBits
		{
			get { return audioFlagsAndSampleBits; }
			set { audioFlagsAndSampleBits = value; }
		}

		[DispId(38)]
		public byte SampleFrequency
		{
			get { return sampleFrequency; }
			set { sampleFrequency = value; }
		}

		[DispId(39)]
		public byte[] Samples
		{
			get { return samples; }
			set { samples = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "LangAudioTrack";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// Index, LanguageIndex and the other byte values are not set here; the clone carries
			// only the copied FieldPD and FieldINFO.
			LangAudioTrack r = new LangAudioTrack();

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
