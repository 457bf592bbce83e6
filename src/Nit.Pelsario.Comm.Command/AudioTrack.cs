/*
 * Holds the fields of an audio track message (an index, a flags and sample-bits byte, a frequency
 * byte and the samples) beside the raw FieldPD and FieldINFO arrays inherited from Message. The
 * properties only store values, and nothing in this class keeps them in step with FieldINFO.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Base class of the AudioTrack commands.
	/// </summary>
	[Guid("4795E212-1B05-433A-8B37-6DC52D2A9C0E")]
	public class AudioTrack : Message, IMessage, IParse
	{
		#region Fields
		private Int16 index;
		private byte audioFlagsAndSampleBits;
		private byte sampleFrequency;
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
		public byte AudioFlagsAndSampleBits
		{
			get { return audioFlagsAndSampleBits; }
			set { audioFlagsAndSampleBits = value; }
		}

		[DispId(37)]
		public byte SampleFrequency
		{
			get { return sampleFrequency; }
			set { sampleFrequency = value; }
		}

		[DispId(38)]
		public byte[] Samples
		{
			// Returns the stored array itself, so a caller that edits it changes this message.
			get { return samples; }
			set { samples = value; }
		}
		#endregion

		#region Methods
		[DispId(40)]
		public new string ToString()
		{
			return "AudioTrack";
		}

		/// <summary>
		/// Hides rather than overrides the inherited Clone, so a call through a Message reference
		/// does not reach it.
		/// </summary>
		[DispId(41)]
		public new IMessage Clone()
		{
			AudioTrack r = new AudioTrack();

			byte[] parameterData = null;
			// Only the raw arrays are copied, with null kept as null; Index, the flags, the
			// frequency and Samples keep their defaults in the copy.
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
