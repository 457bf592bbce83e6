/*
 * Checks the core commands below the serial line. Composed commands must serialize to exact frame
 * bytes, and INFO set on a fresh object must decode into its properties and survive Clone. The
 * plain and Ex variants of a family differ at PD's first byte. The FCS follows changes to the
 * bytes it covers, and an INFO too short for a command's header is stored without being decoded.
 */
using System;
using System.Linq;
using Nit.Pelsario.Comm.Command;
using Xunit;

// Job 1: compose and serialize the core commands (003), decode INFO, Clone; the FCS rule.
public class CommandTests
{
	/// <summary>
	/// ExecuteAudioTrack's INFO is index 0x0102, the bytes 0x33 and 0x44, then the samples, 6 bytes
	/// in all. The icon's INFO is 0x0003 as two bytes, the bytes 2 and 1, then the four data bytes:
	/// 2 * 1 * 2 + 4 = 8.
	/// </summary>
	[Fact]
	public void ComposedCommandsSerializeToFrameBytes()
	{
		// short command: FT FC PD INFO(size) FCS
		Assert.Equal(new byte[] { 0x7F, 0x60, 0x02, 0x12, 0x34, 0xA9, 0xE2 },
			new ResponseBuffer(0x1234).ToByteArray());
		// long PD: 0x05 and the INFO length (4 + samples)
		Assert.Equal(new byte[] { 0x7D, 0x74, 0x05, 0x00, 0x06, 0x01, 0x02, 0x33, 0x44, 0xAA, 0xBB, 0x5F, 0xA0 },
			new ExecuteAudioTrack(0x0102, 0x33, 0x44, new byte[] { 0xAA, 0xBB }).ToByteArray());
		// icon: PD length is width * height * 2 + 4
		Assert.Equal(new byte[] { 0x7D, 0x6D, 0x05, 0x00, 0x08, 0x00, 0x03, 0x02, 0x01, 0x01, 0x02, 0x03, 0x04, 0x8B, 0xE1 },
			new ExecuteColorIconYCbCr422(3, 2, 1, new byte[] { 1, 2, 3, 4 }).ToByteArray());
	}

	/// <summary>
	/// Raw INFO is given to new objects and their properties are read back. The Big icon reads its
	/// width and height as two bytes each (0x01, 0x03 gives 259). Clone must put equal bytes into a
	/// new INFO array.
	/// </summary>
	[Fact]
	public void FieldINFODecodesOnAFreshObjectAndCloneKeepsIt()
	{
		ExecuteTextualMessage m = new ExecuteTextualMessage();
		m.FieldINFO = new byte[] { 0x01, 0x02, 3, 4, 0x41 };
		Assert.Equal((short)0x0102, m.Index);
		Assert.Equal(3, m.LanguageIndex);
		Assert.Equal(4, m.MsgCharLength);
		Assert.Equal(new byte[] { 0x41 }, m.Text);

		ResponseColorIconYCbCr422Big big = new ResponseColorIconYCbCr422Big();
		big.FieldINFO = new byte[] { 0, 1, 0x01, 0x03, 0, 2, 9 };
		Assert.Equal((short)259, big.WidthPixel);
		Assert.Equal((short)2, big.HeightPixel);
		Assert.Equal(new byte[] { 9 }, big.BitmapArray);

		ExecuteAudioTrack a = new ExecuteAudioTrack(0x0102, 0x33, 0x44, new byte[] { 0xAA, 0xBB });
		ExecuteAudioTrack c = (ExecuteAudioTrack)((IMessage)a).Clone();
		Assert.Equal(a.ToByteArray(), c.ToByteArray());
		Assert.Equal((short)0x0102, c.Index);
		Assert.Equal(0x44, c.SampleFrequency);
		Assert.Equal(new byte[] { 0xAA, 0xBB }, c.Samples);
		Assert.NotSame(a.FieldINFO, c.FieldINFO);
		Assert.Equal(5, ((ExecuteNack)((IMessage)new ExecuteNack(5)).Clone()).ErrorCode);
	}

	/// <summary>
	/// ExecuteTextualMessageEx matches the plain frame from PD's length bytes through INFO and
	/// differs only at PD[0], 6 against 5. Each class derived from a listed family is then built
	/// empty and yields an FT/FC/PD[0] key, and no key may repeat, since received frames are typed
	/// by those codes.
	/// </summary>
	[Fact]
	public void PlainAndExDifferInPD0AndNoTwoCommandsShareFtFcPd0()
	{
		byte[] plain = new ExecuteTextualMessage(7, 1, 2, new byte[] { 0x41, 0x42 }).ToByteArray();
		byte[] ex = new ExecuteTextualMessageEx(7, 1, 2, new byte[] { 0x41, 0x42 }).ToByteArray();
		Assert.Equal(new byte[] { 0x7D, 0x72, 0x05, 0x00, 0x06, 0x00, 0x07, 0x01, 0x02, 0x41, 0x42, 0x0B, 0xC6 }, plain);
		Assert.Equal(0x06, ex[2]);
		Assert.Equal(plain.Skip(3).Take(8), ex.Skip(3).Take(8));

		string[] families = { "AudioTrack", "Buffer", "BWIcon", "BWIconBig", "GrayIcon", "GrayIconBig", "ColorIconRGB",
			"ColorIconRGBBig", "ColorIconYCbCr422", "ColorIconYCbCr422Big", "DefaultLanguage", "FontChar", "LangAudioTrack",
			"Language", "LingGroup", "OnBoardChars", "Skin", "TextualMessage", "UsedFontDimension" };
		var keys = typeof(Message).Assembly.GetTypes()
			.Where(t => t.BaseType != null && families.Contains(t.BaseType.Name))
			.Select(t => (Message)Activator.CreateInstance(t))
			.Select(m => m.FieldFT + "/" + BitConverter.ToString(m.FieldFC) + "/" + m.FieldPD[0]).ToList();
		Assert.True(keys.Count > 50);
		Assert.Equal(keys.Count, keys.Distinct().Count());
	}

	/// <summary>
	/// Changing FT must leave the FCS as it was. Changing INFO in place must make validation fail
	/// until CalculateFCS recomputes the FCS.
	/// </summary>
	[Fact]
	public void FcsSumsEveryByteAfterFTAndValidateFCSSeesAChangedByte()
	{
		ResponseBuffer m = new ResponseBuffer(0x1234);
		m.FieldFT = 0x7D;	// FT is not in the sums
		Assert.Equal(new byte[] { 0xA9, 0xE2 }, m.FieldFCS);
		Assert.True(m.ValidateFCS());
		m.FieldINFO[1] ^= 0x01;	// changed in place: the FCS is not recalculated
		Assert.False(m.ValidateFCS());
		m.CalculateFCS();
		Assert.True(m.ValidateFCS());
	}

	/// <summary>
	/// A 3-byte INFO is stored but leaves Index and Text from the constructor, and null leaves them
	/// as well. Four bytes hold the whole header and decode to index 5 with an empty text.
	/// </summary>
	[Fact]
	public void FieldINFOShorterThanTheHeaderIsKeptButNotDecoded()
	{
		ExecuteTextualMessage m = new ExecuteTextualMessage(7, 1, 2, new byte[] { 0x41 });
		m.FieldINFO = new byte[] { 9, 9, 9 };
		Assert.Equal(3, m.FieldINFO.Length);
		Assert.Equal((short)7, m.Index);
		Assert.Equal(new byte[] { 0x41 }, m.Text);
		m.FieldINFO = null;
		Assert.Equal((short)7, m.Index);
		Assert.Equal(new byte[] { 0x7D, 0x72, 0x05, 0x00, 0x05, 0x7D, 0xE0 }, m.ToByteArray());
		m.FieldINFO = new byte[] { 0, 5, 1, 2 };	// header only: empty text
		Assert.Equal((short)5, m.Index);
		Assert.Empty(m.Text);
	}
}
