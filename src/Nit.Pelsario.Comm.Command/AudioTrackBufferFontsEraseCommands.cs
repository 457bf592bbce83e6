/*
 * Builds the request and response messages for audio track, buffer size, available fonts, erase
 * and diagnostic commands. Each message holds a frame type (FieldFT), a one-byte command code
 * (FieldFC), a parameter block (FieldPD) and a payload (FieldINFO). Fixed messages set these in
 * the default constructor, while the audio track, buffer and font classes fill them from typed
 * values in Init. The audio track classes also decode an assigned FieldINFO back into Index,
 * AudioFlagsAndSampleBits, SampleFrequency and Samples, so building and parsing share one byte
 * layout. Clone makes a fresh default instance, which supplies FieldFT and FieldFC, then copies
 * FieldPD and FieldINFO byte by byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Command
{
	/// <summary>
	/// Summary description for ResponseAudioTrack.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("D704352A-7F00-4b76-8ED1-9F685664BDD7")]
	public class ResponseAudioTrack :
		AudioTrack,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ResponseAudioTrack()
		{
			// The default response declares a zero-length payload: PD is 0x05 followed by a
			// big-endian length of 0x0000. Init rewrites that length once the samples are known.
			FieldFT = Message.RESPONSE;
			byte[] item1 = { 0x74 };
			FieldFC = item1;
			byte[] item2 = { 0x05, 0x00, 0x00 };
			FieldPD = item2;
		}

		public ResponseAudioTrack(ushort index, byte audioFlagsAndSampleBits, byte sampleFrequency, byte[] samples)
		{
			// Casting ushort to Int16 makes values above 32767 negative, but Init still writes the
			// same two bytes. For example, 0xABCD becomes -21555; -21555>>8 is -85, whose low byte
			// is 0xAB, and the low byte of -21555 is 0xCD.
			Init((Int16)index, audioFlagsAndSampleBits, sampleFrequency, ref samples);
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(50)]
		public void Init(
			Int16	index,
			byte	audioFlagsAndSampleBits,
			byte	sampleFrequency,
			ref byte[]	samples)
		{
			// Null samples count as zero length, so INFO then holds only the four header bytes.
			// The copy loop below never touches the null array.
			long samplesLength = 0;
			if (samples != null) samplesLength = samples.Length;

			// The length covers the four header bytes plus the samples. For 100 samples, l is 104,
			// so PD becomes {0x05, 0x00, 0x68}.
			long l = samplesLength + 4;

			// we have here
			// FT  0x7F ( RESP )
			// FC  0x74
			// PD: BYTE: 5
			// LENGTH: sampleLength + 4
			// DATA: Info byte array

			// FT
			this.FieldFT = Message.RESPONSE;	// Response

			// FC
			byte[] commandCode = new byte[1];
			commandCode[0] = 0x74;
			this.FieldFC = commandCode;

			// PD
			byte[] parameterData = new byte[3];
			parameterData[0] = 0x05;
			// The length is stored big-endian in two bytes, and only its low 16 bits are written.
			parameterData[1] = (byte)(l>>8);
			parameterData[2] = (byte)(l);
			this.FieldPD = parameterData;

			// INFO
			byte[] info = new byte[4 + samplesLength];
			// The index is written high byte first. The FieldINFO setter reads it back in the same
			// order.
			info[0] = (byte)(index>>8);
			info[1] = (byte)(index);
			info[2] = audioFlagsAndSampleBits;
			info[3] = sampleFrequency;
			for (int i=0;i<samplesLength;i++) info[4 + i] = samples[i];
			// Writing base.FieldINFO skips this class's decoding setter, because the typed
			// properties are assigned directly from the arguments just below.
			base.FieldINFO = info;

			this.Index = index;
			this.AudioFlagsAndSampleBits = audioFlagsAndSampleBits;
			this.SampleFrequency = sampleFrequency;
			this.Samples = samples;
		}

		[DispId(51)]
		public new byte[] FieldINFO
		{
			get {return base.FieldINFO;}
			// The value is stored first and decoded afterwards. A null value, or one shorter than
			// four bytes, is kept but leaves Index, flags, frequency and Samples unchanged.
			set
			{
				base.FieldINFO = value;
				if ((value!=null) && (value.Length >= 4))
				{
					// The first two byte are the Index, the third is
					// AudioFlagsAndSampleBits and the fourth is
					// SampleFrequency
					byte[] uShort = new byte[2];
					// The two bytes are swapped so that BitConverter.ToUInt16 on a little-endian
					// host reads INFO[0] as the high byte, matching Init. For example, {0x01,
					// 0x02} gives 258.
					uShort[1] = FieldINFO[0];
					uShort[0] = FieldINFO[1];
					this.Index = (Int16)BitConverter.ToUInt16(
						uShort,
						0);
					this.AudioFlagsAndSampleBits = FieldINFO[2];
					this.SampleFrequency = FieldINFO[3];

					// A payload of exactly four bytes yields an empty Samples array rather than
					// null.
					byte[] samples = new byte[FieldINFO.Length - 4];
					for (int i=4;i<FieldINFO.Length;i++)
						samples[i-4] = FieldINFO[i];
					this.Samples = samples;
				}
			}
		}

		[DispId(52)]
		public new string ToString()
		{
			// The name is hidden with new rather than overridden, so a call through an object
			// reference still uses Object.ToString.
			return "ResponseAudioTrack";
		}

		[DispId(53)]
		public new IMessage Clone()
		{
			// The default constructor supplies FieldFT and FieldFC. Only PD and INFO are taken
			// from this instance, and a null array stays null in the copy.
			ResponseAudioTrack r = new ResponseAudioTrack();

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
			// Assigning through the FieldINFO setter makes the clone decode its typed properties
			// from the copied bytes.
			r.FieldINFO = info;
			return r;
		}
		#endregion 
	}

	/// <summary>
	/// Summary description for ExecuteAudioTrack.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("CADC6996-F9CB-4121-A3D3-B56ADE81B35B")]
	public class ExecuteAudioTrack :
		AudioTrack,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ExecuteAudioTrack()
		{
			// This class mirrors ResponseAudioTrack with the EXECUTE frame type. PD again starts
			// at 0x05 with a zero length until Init runs.
			FieldFT = Message.EXECUTE;
			byte[] item1 = { 0x74 };
			FieldFC = item1;
			byte[] item2 = { 0x05, 0x00, 0x00 };
			FieldPD = item2;
		}

		public ExecuteAudioTrack(ushort index, byte audioFlagsAndSampleBits, byte sampleFrequency, byte[] samples)
		{
			// As in the response class, the ushort-to-Int16 cast keeps both index bytes intact for
			// the shifts in Init.
			Init((Int16)index, audioFlagsAndSampleBits, sampleFrequency, ref samples);
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(50)]
		public void Init(
			Int16	index,
			byte	audioFlagsAndSampleBits,
			byte	sampleFrequency,
			ref byte[]	samples)
		{
			// Null samples give a four-byte INFO holding only index, flags and frequency.
			long samplesLength = 0;
			if (samples != null) samplesLength = samples.Length;

			// For 10 samples, l is 14 and PD becomes {0x05, 0x00, 0x0E}.
			long l = samplesLength + 4;

			// we have here
			// FT  0x7D ( EXEC )
			// FC  0x74
			// PD: BYTE: 5
			// LENGTH: sampleLength + 4
			// DATA: Info byte array

			// FT
			this.FieldFT = Message.EXECUTE;	// Exec

			// FC
			byte[] commandCode = new byte[1];
			commandCode[0] = 0x74;
			this.FieldFC = commandCode;

			// PD
			byte[] parameterData = new byte[3];
			parameterData[0] = 0x05;
			// The length goes big-endian into two bytes, so only its low 16 bits are kept.
			parameterData[1] = (byte)(l>>8);
			parameterData[2] = (byte)(l);
			this.FieldPD = parameterData;

			// INFO
			byte[] info = new byte[4 + samplesLength];
			// The index is written high byte first, the same order the setter below expects.
			info[0] = (byte)(index>>8);
			info[1] = (byte)(index);
			info[2] = audioFlagsAndSampleBits;
			info[3] = sampleFrequency;
			for (int i=0;i<samplesLength;i++) info[4 + i] = samples[i];
			// This bypasses the decoding setter, since the typed fields are set from the arguments
			// right after.
			base.FieldINFO = info;

			this.Index = index;
			this.AudioFlagsAndSampleBits = audioFlagsAndSampleBits;
			this.SampleFrequency = sampleFrequency;
			this.Samples = samples;
		}

		[DispId(51)]
		public new byte[] FieldINFO
		{
			get {return base.FieldINFO;}
			set
			{
				// The raw bytes are always stored, and decoding happens only when at least four
				// bytes are present.
				base.FieldINFO = value;
				if ((value!=null) && (value.Length >= 4))
				{
					// The first two byte are the Index, the third is
					// AudioFlagsAndSampleBits and the fourth is
					// SampleFrequency
					byte[] uShort = new byte[2];
					// The bytes are reversed so the little-endian BitConverter read treats INFO[0]
					// as the high byte.
					uShort[1] = FieldINFO[0];
					uShort[0] = FieldINFO[1];
					this.Index = (Int16)BitConverter.ToUInt16(
						uShort,
						0);
					this.AudioFlagsAndSampleBits = FieldINFO[2];
					this.SampleFrequency = FieldINFO[3];

					// Everything after the four-byte header becomes Samples, which is empty when
					// no sample bytes follow.
					byte[] samples = new byte[FieldINFO.Length - 4];
					for (int i=4;i<FieldINFO.Length;i++)
						samples[i-4] = FieldINFO[i];
					this.Samples = samples;
				}
			}
		}

		[DispId(52)]
		public new string ToString()
		{
			return "ExecuteAudioTrack";
		}

		[DispId(53)]
		public new IMessage Clone()
		{
			// The new instance already carries the EXECUTE frame type and command 0x74 from its
			// default constructor.
			ExecuteAudioTrack r = new ExecuteAudioTrack();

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
			// The setter re-derives Index, flags, frequency and Samples on the clone from the
			// copied payload.
			r.FieldINFO = info;
			return r;
		}
		#endregion 
	}

	/// <summary>
	/// Summary description for AskBuffer.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("75C3129A-AFF0-4713-AD31-61565590C3DB")]
	public class AskBuffer :
		Buffer,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public AskBuffer()
		{
			// The ASK request carries no payload. Its parameter block is a single zero byte.
			FieldFT = Message.ASK;
			byte[] item1 = { 0x60 };
			FieldFC = item1;
			byte[] item2 = { 0x00 };
			FieldPD = item2;
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(45)]
		public new string ToString()
		{
			return "AskBuffer";
		}

		[DispId(46)]
		public new IMessage Clone()
		{
			// Clone copies only PD and INFO. FieldFT and FieldFC come from the default
			// constructor.
			AskBuffer r = new AskBuffer();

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

	/// <summary>
	/// Summary description for ResponseBuffer.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("861A0555-83FD-4ef5-A4F6-FA97DB1A8D86")]
	public class ResponseBuffer :
		Buffer,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ResponseBuffer()
		{
			// The response always carries a two-byte size payload, so PD is 0x02.
			FieldFT = Message.RESPONSE;
			byte[] item1 = { 0x60 };
			FieldFC = item1;
			byte[] item2 = { 0x02 };
			FieldPD = item2;

			// 2 bytes of FieldINFO
			byte[] item3 = {0, 0};
			// The default instance starts with a zero size of {0, 0}.
			FieldINFO = item3;
		}
		public ResponseBuffer(ushort size)
		{
			// The ushort size becomes Int16, and the shifts in Init still emit its original two
			// bytes.
			Init((Int16)size);
		}
		#endregion 

		#region Methods
		//
		// Methods
		//
		[DispId(45)]
		public void Init(Int16 size)
		{
			this.FieldFT = Message.RESPONSE;		// Response
			byte[] item1 = { 0x60 };
			FieldFC = item1;
			byte[] item2 = { 0x02 };
			FieldPD = item2;


			// Fill the info array with the data.
			byte[] info;
			info = new byte[2];
			// The size is stored high byte first. For example, 1024 gives {0x04, 0x00}.
			info[0] = (byte)(size>>8);
			info[1] = (byte)(size);

			FieldINFO = info;

			// Size is assigned after INFO, so the typed property ends up holding the argument
			// value.
			this.Size = size;
		}


		[DispId(46)]
		public new string ToString()
		{
			return "ResponseBuffer";
		}

		[DispId(47)]
		public new IMessage Clone()
		{
			// A fresh ResponseBuffer starts with zeroed INFO, which the copy below then replaces.
			ResponseBuffer r = new ResponseBuffer();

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

	/// <summary>
	/// Summary description for AskAvailableFonts.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("DF25F1C1-C4F5-4b8c-AD31-244F7075CAAA")]
	public class AskAvailableFonts :
		AvailableFonts,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public AskAvailableFonts()
		{
			// The ASK request for available fonts carries no payload, with PD being a single zero
			// byte.
			FieldFT = Message.ASK;
			byte[] item1 = { 0x78 };
			FieldFC = item1;
			byte[] item2 = { 0x00 };
			FieldPD = item2;
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(45)]
		public new string ToString()
		{
			return "AskAvailableFonts";
		}

		[DispId(46)]
		public new IMessage Clone()
		{
			// The default constructor gives the clone its ASK frame type and command 0x78.
			AskAvailableFonts r = new AskAvailableFonts();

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

	/// <summary>
	/// Summary description for ResponseAvailableFonts.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("C7E052DB-0EA3-44b0-98B6-3B3723514F70")]
	public class ResponseAvailableFonts :
		AvailableFonts,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ResponseAvailableFonts()
		{
			// FieldPD is left unset here. Init sets it once the number of font heights is known.
			FieldFT = Message.RESPONSE;
			byte[] item1 = { 0x78 };
			FieldFC = item1;
			// The Length of the message is unknown until here
		}
		public ResponseAvailableFonts(byte[] availableFontsHeight)
		{
			// Init takes the array by reference but does not replace it. It copies its contents
			// into a new INFO array.
			Init(ref availableFontsHeight);
		}
		#endregion 

		#region Methods
		//
		// Methods
		//
		[DispId(45)]
		public void Init(ref byte[] availableFontsHeight)
		{
			this.FieldFT = Message.RESPONSE;		// Response
			byte[] item1 = { 0x78 };
			FieldFC = item1;


			// With a null argument, FieldPD keeps whatever value it already had.
			if (availableFontsHeight != null)
			{
				// Fill the PD array with the data length.
				byte[] parameterData;
				// BitConverter.GetBytes on an int yields four bytes in host byte order, unlike the
				// two big-endian length bytes used by the audio track messages. For example, three
				// heights give {0x03, 0, 0, 0} on a little-endian host.
				parameterData = BitConverter.GetBytes(availableFontsHeight.Length);
				FieldPD = parameterData;

				// Fill the info array with the data.
				byte[] info = new byte[availableFontsHeight.Length];
				// The payload is a byte-for-byte copy, so later changes to the caller's array do
				// not alter FieldINFO.
				for (int i=0;i<availableFontsHeight.Length;i++) info[i] = availableFontsHeight[i];
				FieldINFO = info;
			}
			else
			{
				// The null path clears both the typed heights and the payload.
				AvailableFontsHeight = null;
				FieldINFO = null;
			}
		}

		[DispId(46)]
		public new string ToString()
		{
			return "ResponseAvailableFonts";
		}
		[DispId(47)]
		public new IMessage Clone()
		{
			// A clone of an instance built without Init has a null FieldPD, and the copy keeps
			// that null.
			ResponseAvailableFonts r = new ResponseAvailableFonts();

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

	/// <summary>
	/// Summary description for ExecuteAvailableFonts.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("4B4C339F-6966-4ed4-A843-4C11D1DF391C")]
	public class ExecuteAvailableFonts :
		AvailableFonts,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ExecuteAvailableFonts()
		{
			// As with the response, no parameter block is set until Init supplies the length.
			FieldFT = Message.EXECUTE;
			byte[] item1 = { 0x78 };
			FieldFC = item1;
			// The Length of the message is unknown until here
		}
		public ExecuteAvailableFonts(byte[] availableFontsHeight)
		{
			Init(ref availableFontsHeight);
		}
		#endregion 

		#region Methods
		//
		// Methods
		//
		[DispId(45)]
		public void Init(ref byte[] availableFontsHeight)
		{
			this.FieldFT = Message.EXECUTE;		// Exec
			byte[] item1 = { 0x78 };
			FieldFC = item1;


			if (availableFontsHeight != null)
			{
				// Fill the PD array with the data length.
				byte[] parameterData;
				// The count is encoded as a four-byte host-order int, one byte per font height
				// held in INFO.
				parameterData = BitConverter.GetBytes(availableFontsHeight.Length);
				FieldPD = parameterData;

				// Fill the info array with the data.
				byte[] info = new byte[availableFontsHeight.Length];
				for (int i=0;i<availableFontsHeight.Length;i++) info[i] = availableFontsHeight[i];
				FieldINFO = info;
			}
			else
			{
				// The null path clears the heights and INFO but leaves FieldPD unchanged.
				AvailableFontsHeight = null;
				FieldINFO = null;
			}
		}

		[DispId(46)]
		public new string ToString()
		{
			return "ExecuteAvailableFonts";
		}
		[DispId(47)]
		public new IMessage Clone()
		{
			// The default constructor supplies the EXECUTE frame type and command 0x78. PD and
			// INFO are copied below.
			ExecuteAvailableFonts r = new ExecuteAvailableFonts();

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


	/// <summary>
	/// Summary description for Erase.
	/// </summary>
	[Guid("528C4180-382C-4507-BDCD-1D0DB3EC7899")]
	public class Erase : Message, IMessage, IParse
	{
		#region Methods
		//
		// Methods
		//
		[DispId(40)]
		public new string ToString()
		{
			// Erase declares no constructor, so its frame fields start at whatever a new Message
			// holds.
			return "Erase";
		}

		[DispId(41)]
		public new IMessage Clone()
		{
			// A clone of a plain Erase copies only PD and INFO. Its FieldFT and FieldFC are those
			// of a new Erase.
			Erase r = new Erase();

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

	/// <summary>
	/// Summary description for ExecuteErase.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("2215222E-4653-44df-9534-F89A7194540C")]
	public class ExecuteErase :
		Erase,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public ExecuteErase()
		{
			// The erase command is EXECUTE with code 0x09 and a single zero parameter byte.
			FieldFT = Message.EXECUTE;
			byte[] item1 = { 0x09 };
			FieldFC = item1;
			byte[] item2 = { 0x00 };
			FieldPD = item2;
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(50)]
		public new string ToString()
		{
			return "ExecuteErase";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// The new instance supplies the EXECUTE frame type and code 0x09. PD and INFO are
			// copied from this instance.
			ExecuteErase r = new ExecuteErase();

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

	/// <summary>
	/// Summary description for AskDiagnostic.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual), Guid("9C9CFC0B-8B62-45cf-93EA-C3DBD67AF9B7")]
	public class AskDiagnostic :
		Diagnostic,
		IMessage,
		IParse
	{
		#region Constructors
		//
		// Constructors
		//
		public AskDiagnostic()
		{
			// The diagnostic request is ASK with code 0x86 and a single zero parameter byte.
			FieldFT = Message.ASK;
			byte[] item1 = { 0x86 };
			FieldFC = item1;
			byte[] item2 = { 0 };
			FieldPD = item2;
		}
		#endregion

		#region Methods
		//
		// Methods
		//
		[DispId(50)]
		public new string ToString()
		{
			return "AskDiagnostic";
		}

		[DispId(51)]
		public new IMessage Clone()
		{
			// Clone copies the parameter and payload arrays onto a fresh AskDiagnostic, with null
			// arrays staying null.
			AskDiagnostic r = new AskDiagnostic();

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
