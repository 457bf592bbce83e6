/*
 * Builds and parses language audio track messages, in a response form and an execute form that
 * differ only in FieldFT. Init packs FieldINFO with a 16-bit index (high byte first), then three
 * single-byte fields, then the sample bytes. It writes the total INFO length into FieldPD and sets
 * the matching properties. The FieldINFO setter does the reverse, splitting any array of five or
 * more bytes back into those properties. Clone depends on that setter: assigning the copied bytes
 * to the clone re-parses them.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

using Nit.Pelsario.ByteArrayEditor;

#endregion // Using Directives

namespace Nit.Pelsario.Comm.Command {
	#region Response Lang Audio Track

	[
	ClassInterface(ClassInterfaceType.AutoDual),
	Guid("1A91C3D5-E4E9-41aa-92BC-E42494E80A41")
	]
	public class ResponseLangAudioTrack : LangAudioTrack, IMessage {
		#region Constructors

		/// <summary>
		/// FieldPD starts in the same three-byte form Init writes, with both length bytes zero
		/// until Init runs; FieldINFO is not set here.
		/// </summary>
		public ResponseLangAudioTrack() {
			FieldFT = Message.RESPONSE;
			FieldFC = new byte[] {115};
			FieldPD = new byte[] {0x05, 0x00, 0x00};
		}
		
		/// <summary>
		/// The ushort index is cast to short without changing its bits, so 40000 arrives as -25536
		/// and still packs as 0x9C, 0x40.
		/// </summary>
		public ResponseLangAudioTrack(
			ushort index, byte languageIndex, byte audioFlagsAndSampleBits, byte sampleFrequency, byte[] samples
			):
			this()
		{
			Init(
				(short) index, languageIndex, audioFlagsAndSampleBits, sampleFrequency, samples
				);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		[DispId(51)]
		public void Init(
			short index, byte languageIndex, byte audioFlagsAndSampleBits, byte sampleFrequency, byte[] samples
			)
		{
			// A null samples array counts as length zero, which gives a five-byte FieldINFO with
			// no sample bytes.
			uint samplesLength = 0;

			if (samples != null) samplesLength = (uint) samples.Length;

			// dataLen is the whole FieldINFO length, header included. FieldPD keeps only its low
			// 16 bits, high byte first, so a length above 65535 wraps. For 300 samples, dataLen is
			// 305 = 0x0131 and FieldPD becomes {0x05, 0x01, 0x31}.
			uint dataLen = samplesLength + 5;

			FieldFC = new byte[] {115};
			FieldPD = new byte[] {0x05, (byte) (dataLen >> 8), (byte) (dataLen)};

			byte[] info = new byte[5 + samplesLength];
			
			// For an index of 0x0102, info[0] = 0x01 and info[1] = 0x02.
			info[0] = (byte) (index >> 8);
			info[1] = (byte) (index);
			info[2] = languageIndex;
			info[3] = audioFlagsAndSampleBits;
			info[4] = sampleFrequency;

			for (int i = 0; i < samplesLength; i++) {
				info[5+i] = samples[i];
			}

			// Assigned through base so the parsing setter below does not run; the properties are
			// set directly afterwards instead.
			base.FieldINFO = info;

			this.Index = index;
			this.LanguageIndex = languageIndex;
			this.AudioFlagsAndSampleBits = audioFlagsAndSampleBits;
			this.SampleFrequency = sampleFrequency;
			this.Samples = samples;
		}

		#endregion // Public methods

		#region Public properties

		/// <summary>
		/// FieldINFO
		/// </summary>
		[DispId(52)]
		public new byte[] FieldINFO {
			get {return base.FieldINFO;}

			// The raw array is stored whatever its length, but properties are parsed only from
			// arrays of five bytes or more. A null or shorter array leaves the properties at their
			// earlier values.
			set {
				base.FieldINFO = value;
				if (value != null && value.Length >= 5) {
					// The two index bytes are swapped because BitConverter reads in the machine's
					// byte order. On a little-endian machine that is the reverse of the
					// high-byte-first order Init writes.
					byte[] temp = new byte[2];
				
					temp[1] = FieldINFO[0];
					temp[0] = FieldINFO[1];
				
					Index = BitConverter.ToInt16(temp, 0);
					LanguageIndex = FieldINFO[2];
					AudioFlagsAndSampleBits = FieldINFO[3];
					SampleFrequency = FieldINFO[4];

					// Every byte after the five-byte header goes into Samples, so an array of
					// exactly five bytes gives an empty, non-null Samples.
					temp = new byte[FieldINFO.Length - 5];

					for (int i = 5; i < FieldINFO.Length; i++) {
						temp[i-5] = FieldINFO[i];
					}

					Samples = temp;
				}
			}
		}
		
		#endregion // Public properties

		#region Overridden methods
		[DispId(53)]
		public new string ToString() {
			return "ResponseLangAudioTrack";
		}

		[DispId(54)]
		public new IMessage Clone() {
			// Assigning the copied FieldINFO to the clone goes through the setter above, which
			// rebuilds Index, LanguageIndex, AudioFlagsAndSampleBits, SampleFrequency and Samples.
			// The copied FieldPD carries the length bytes over unchanged.
			ResponseLangAudioTrack clone = new ResponseLangAudioTrack();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			temp = null;
			
			if (this.FieldINFO != null) {
				temp = new byte[this.FieldINFO.Length];
				
				for (int i = 0; i < this.FieldINFO.Length; i++) {
					temp[i] = this.FieldINFO[i];
				}
			}

			clone.FieldINFO = temp;

			return clone;
		}
		#endregion // Overridden methods

		#endregion // Methods
	}
		
	#endregion // Response Lang Audio Track
	
	#region Execute Lang Audio Track

	[
	// AutoDual is better than AutoDispatch for VBScript
	// AutoDispatch give more control over which interfaces, methods, and properties are exposed.
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpcondefininginterfacecontainingproperties.asp?frame=true
	// http://www.codeproject.com/dotnet/TypeLib_CookBook.asp
	ClassInterface(ClassInterfaceType.AutoDual),
	// The ExecuteLangAudioTrack interface is assigned a GUID by using the GuidAttribute
	// http://msdn.microsoft.com/library/en-us/cpguide/html/cpconprogrammaticidentifiers.asp?frame=true	
	Guid("3713604A-EF84-41db-9C24-BB2D0A1DCCDD")
	]	
	public class ExecuteLangAudioTrack : LangAudioTrack, IMessage {
		#region Constructors

		/// <summary>
		/// Same starting state as ResponseLangAudioTrack except that FieldFT is EXECUTE.
		/// </summary>
		public ExecuteLangAudioTrack() {
			FieldFT = Message.EXECUTE;
			FieldFC = new byte[] {115};
			FieldPD = new byte[] {0x05, 0x00, 0x00};
		}

		public ExecuteLangAudioTrack(
			ushort index, byte languageIndex, byte audioFlagsAndSampleBits, byte sampleFrequency, byte[] samples
			):
			this()
		{
			Init(
				(short) index, languageIndex, audioFlagsAndSampleBits, sampleFrequency, ref samples
				);
		}

		#endregion // Constructors

		#region Methods

		#region Public methods

		/// <summary>
		/// Packs exactly like ResponseLangAudioTrack.Init. samples is passed by ref but never
		/// reassigned, so the caller's variable still points to the same array afterwards.
		/// </summary>
		[DispId(50)]
		public void Init(
			short index, byte languageIndex, byte audioFlagsAndSampleBits, byte sampleFrequency, ref byte[] samples
			)
		{
			uint samplesLength = 0;

			if (samples != null) samplesLength = (uint) samples.Length;

			uint dataLen = samplesLength + 5;

			FieldFC = new byte[] {115};
			FieldPD = new byte[] {0x05, (byte) (dataLen >> 8), (byte) (dataLen)};

			byte[] info = new byte[5 + samplesLength];
			
			info[0] = (byte) (index >> 8);
			info[1] = (byte) (index);
			info[2] = languageIndex;
			info[3] = audioFlagsAndSampleBits;
			info[4] = sampleFrequency;

			for (int i = 0; i < samplesLength; i++) {
				info[5+i] = samples[i];
			}

			base.FieldINFO = info;

			this.Index = index;
			this.LanguageIndex = languageIndex;
			this.AudioFlagsAndSampleBits = audioFlagsAndSampleBits;
			this.SampleFrequency = sampleFrequency;
			this.Samples = samples;
		}

		#endregion // Public methods

		#region Public properties

		/// <summary>
		/// FieldINFO
		/// </summary>
		[DispId(51)]
		public new byte[] FieldINFO {
			// Shares the parsing rules of ResponseLangAudioTrack.FieldINFO: the array is always
			// stored, but properties are refreshed only from arrays of five or more bytes.
			get {return base.FieldINFO;}

			set {
				base.FieldINFO = value;
				if (value != null && value.Length >= 5) {
					byte[] temp = new byte[2];
				
					temp[1] = FieldINFO[0];
					temp[0] = FieldINFO[1];
				
					Index = BitConverter.ToInt16(temp, 0);
					LanguageIndex = FieldINFO[2];
					AudioFlagsAndSampleBits = FieldINFO[3];
					SampleFrequency = FieldINFO[4];

					temp = new byte[FieldINFO.Length - 5];

					for (int i = 5; i < FieldINFO.Length; i++) {
						temp[i-5] = FieldINFO[i];
					}

					Samples = temp;
				}
			}
		}
		
		#endregion // Public properties

		#region Overridden methods
		[DispId(52)]
		public new string ToString() {
			return "ExecuteLangAudioTrack";
		}

		[DispId(53)]
		public new IMessage Clone() {
			// The clone's properties come from re-parsing the copied FieldINFO in the setter
			// above, not from copying the properties themselves.
			ExecuteLangAudioTrack clone = new ExecuteLangAudioTrack();

			byte[] temp = null;

			if (this.FieldPD != null) {
				temp = new byte[this.FieldPD.Length];
				for (int i = 0; i < this.FieldPD.Length; i++) {
					temp[i] = this.FieldPD[i];
				}
			}

			clone.FieldPD = temp;

			temp = null;
			
			if (this.FieldINFO != null) {
				temp = new byte[this.FieldINFO.Length];
				
				for (int i = 0; i < this.FieldINFO.Length; i++) {
					temp[i] = this.FieldINFO[i];
				}
			}

			clone.FieldINFO = temp;

			return clone;
		}

		#endregion // Overridden methods

		#endregion // Methods
	}
		
	#endregion // Execute Lang Audio Track
}
