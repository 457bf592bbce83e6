/*
 * Tests reading .NFZ fonts into ExecuteFontChar messages and sending them to the panel. MakeNfz
 * draws each glyph given as text into a BMP and stores it in a zip under the glyph's name, inside
 * a folder that the constructor creates and Dispose deletes with its contents. The tests check
 * each message's INFO, the errors for bad names and extensions, and the number of frames sent in
 * blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Threading;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Core;
using Xunit;
using Graphics = Nit.Pelsario.MultimediaHelper.Graphics;

// Job 9: .NFZ fonts (the sending test talks to the panel stand-in over tests/SerialLine.cs).
[Collection(SerialLine.Name)]
public class GraphicsTests : IDisposable
{
	readonly string dir = Path.Combine(Path.GetTempPath(), "nfz" + Guid.NewGuid().ToString("N"));
	readonly SerialLine line;

	public GraphicsTests(SerialLine line) { this.line = line; Directory.CreateDirectory(dir); }
	public void Dispose() { Directory.Delete(dir, true); }

	// Writes an .nfz: each glyph is "name:row/row/...", 'X' a black pixel, any other a white one.
	string MakeNfz(params string[] glyphs)
	{
		string path = Path.Combine(dir, "font.nfz");
		using (ZipArchive zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			foreach (string glyph in glyphs)
			{
				// The text after the colon is split into rows. The first row sets the width and
				// the row count sets the height.
				string[] rows = glyph.Split(':')[1].Split('/');
				using (Bitmap image = new Bitmap(rows[0].Length, rows.Length))
				using (MemoryStream bmp = new MemoryStream())
				using (Stream entry = zip.CreateEntry(glyph.Split(':')[0] + ".bmp").Open())
				{
					for (int y = 0; y < rows.Length; y++)
						for (int x = 0; x < rows[y].Length; x++)
							image.SetPixel(x, y, rows[y][x] == 'X' ? Color.Black : Color.White);
					image.Save(bmp, ImageFormat.Bmp);
					bmp.WriteTo(entry);
				}
			}
		return path;
	}

	[Fact]
	public void NfzGivesOneExecuteFontCharPerGlyph()
	{
		IMessage[] messages = new Graphics().GetExecuteFontCharMessagesFromNFZ(MakeNfz("0041:X...X/.X.X./..X..", "00e9:XXXXXXXX/........"));

		Assert.Equal(2, messages.Length);
		ExecuteFontChar a = Assert.IsType<ExecuteFontChar>(messages[0]);
		// PD {5, 0, 7} means seven INFO bytes: 2 for the code, 3 for the sizes, and 2 bitmap bytes
		// for 15 pixels.
		Assert.Equal(new byte[] { 5, 0, 7 }, a.FieldPD);
		// code, height, width, height, then 15 bits 10001 01010 00100 and a padding bit
		Assert.Equal(new byte[] { 0x00, 0x41, 3, 5, 3, 0x8A, 0x88 }, a.FieldINFO);
		Assert.True(a.ValidateFCS());
		// Glyph 00e9 is 8 wide and 2 high. The dark first row gives 0xFF and the light second row
		// gives 0x00, and lower-case hex digits are accepted.
		Assert.Equal(new byte[] { 0x00, 0xE9, 2, 8, 2, 0xFF, 0x00 }, messages[1].FieldINFO);
	}

	[Fact]
	public void OtherExtensionGivesNullAndAFileThatCannotBeReadThrows()
	{
		// Another extension returns null even though the file does not exist. A missing .nfz
		// throws FileNotFoundException.
		Assert.Null(new Graphics().GetExecuteFontCharMessagesFromNFZ(Path.Combine(dir, "font.txt")));
		Assert.Throws<FileNotFoundException>(() => new Graphics().GetExecuteFontCharMessagesFromNFZ(Path.Combine(dir, "missing.nfz")));
	}

	[Theory]
	[InlineData("zz41", "The font name: 'zz41' is not in unicode codification.")]
	[InlineData("41", "The font name. '41' is not valid, it is must be four characters long.")]
	public void GlyphNameNotFourHexDigitsThrows(string name, string error)
	{
		string path = MakeNfz(name + ":X");
		Assert.Equal(error, Assert.Throws<Exception>(() => new Graphics().GetExecuteFontCharMessagesFromNFZ(path)).Message);
	}

	[Fact]
	public void NfzFontsAreSentBlockByBlockAndThePanelHoldsTheLast()
	{
		string path = MakeNfz("0041:X...X/.X.X./..X..", "0042:XX/XX");
		Core core = CoreFactory.GetCore();
		Graphics graphics = new Graphics();
		BlockingCollection<bool> ends = new BlockingCollection<bool>();
		BlockingCollection<object> received = new BlockingCollection<object>();
		int sended = 0;
		Core.OnDataSendedEventHandler onSended = m => Interlocked.Increment(ref sended);
		Core.OnDataReceivedEventHandler onReceived = received.Add;
		graphics.OnNFZBlockedMessagesEndSending += ends.Add;
		core.OnDataSended += onSended;
		core.OnDataReceived += onReceived;
		core.SetupConfiguration(SerialLine.ConfigXml);
		Assert.True(core.Open(line.Port, false));
		try
		{
			// The fonts go through the given core in blocks of at most 12 bytes, and Graphics must
			// raise its end event with true.
			graphics.SendNFZFontCharBlockedMessages(path, 12, ref core);
			bool sending;
			Assert.True(ends.TryTake(out sending, 5000) && sending);
			// INFO of 7 then 6 bytes, in blocks of at most 12 - 9 (overhead) = 3 bytes
			Assert.Equal(3 + 2, sended);
			Assert.True(core.SendMessage(new AskFontChar()));
			object answer;
			// Messages received before the ResponseFontChar are skipped, and each wait is limited
			// to five seconds.
			do Assert.True(received.TryTake(out answer, 5000)); while (!(answer is ResponseFontChar));
			// The panel holds the last font sent: 0x0042, 2 by 2, with four dark pixels giving
			// 0xF0.
			Assert.Equal(new byte[] { 0x00, 0x42, 2, 2, 2, 0xF0 }, ((ResponseFontChar)answer).FieldINFO);
		}
		finally
		{
			// Cleaning up in finally frees the shared line for the next test even after an
			// assertion throws.
			graphics.Close();
			core.OnDataSended -= onSended;
			core.OnDataReceived -= onReceived;
			core.Close();
		}
	}
}
