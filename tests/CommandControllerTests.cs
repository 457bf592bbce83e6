/*
 * Tests CommandController's static registry. Every core command must be registered and found again
 * by its FT, FC and PD. Frames built by the commands must parse back to their class and decode.
 * Register must accept new codes but refuse a command whose codes another command already holds.
 * Receive repeats what the serial side does with a frame, and several tests use it.
 */
using System;
using System.Linq;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.CommandManager;
using Xunit;

// Register changes the one static registry that every TryParse reads: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CommandControllerTests
{
	// A panel's own command as 007 writes them: any Message with a command code the core does not use.
	class AskPanelThing : Message, IMessage, IParse
	{
		/// <summary>
		/// PD is the single byte 0, meaning an empty INFO. FC is a parameter so that one test can
		/// pick a free code and another a taken one.
		/// </summary>
		public AskPanelThing(byte fc) { FieldFT = Message.ASK; FieldFC = new byte[] { fc }; FieldPD = new byte[] { 0 }; }
		public new string ToString() { return "AskPanelThing"; }
		public new IMessage Clone() { return new AskPanelThing(FieldFC[0]); }
	}

	// What the serial core does with a received frame: type it by FT/FC/PD, then fill INFO and FCS.
	static IMessage Receive(byte[] frame, int pdLength)
	{
		byte[] fc = { frame[1] };
		byte[] pd = frame.Skip(2).Take(pdLength).ToArray();
		IMessage message = CommandController.TryParse(frame[0], fc, pd);
		Assert.NotNull(message);
		message.FieldPD = pd;
		// INFO is what lies between PD and the two FCS bytes. For a 12-byte frame with a 3-byte
		// PD, that is 12 - 4 - 3 = 5 bytes starting at offset 5.
		message.FieldINFO = frame.Skip(2 + pdLength).Take(frame.Length - 4 - pdLength).ToArray();
		message.FieldFCS = frame.Skip(frame.Length - 2).ToArray();
		return message;
	}

	[Fact]
	public void StaticInitializerRegistersEveryCommandOfInitEachFoundBackByItsOwnCodes()
	{
		object[] list = new CommandController().GetCommandList();
		IMessage[] core = list.Cast<IMessage>().Where(m => m.GetType().Namespace == "Nit.Pelsario.Comm.Command").ToArray();
		Assert.Equal(133, core.Length);
		foreach (IMessage m in core.Where(m => m.FieldFC != null)) // all but the bases Message and Ack
		{
			Assert.Equal(m.GetType().Name, m.ToString());
			Assert.IsType(m.GetType(), CommandController.TryParse(m.FieldFT, m.FieldFC, m.FieldPD));
			// the serial line cuts frames by PD: {INFO length} below 5, else {5 or 6, length high, low}
			int info = m.FieldINFO == null ? 0 : m.FieldINFO.Length;
			// A one-byte PD must equal the INFO length and stay below 5, since 5 and 6 open a
			// three-byte PD. For example, PD {5, 0, 6} means 0 * 256 + 6 = 6 INFO bytes.
			Assert.True(m.FieldPD.Length == 1 ? m.FieldPD[0] == info && info < 5 : m.FieldPD[0] >= 5 && m.FieldPD[1] * 256 + m.FieldPD[2] == info, m.ToString());
		}
	}

	[Fact]
	public void ReceivedFramesOfPlainAndExCommandsParseToTheirClassAndDecode()
	{
		ResponseKeyObject plain = Assert.IsType<ResponseKeyObject>(Receive(new ResponseKeyObject(1, 2, 3).ToByteArray(), 1));
		Assert.Equal(new byte[] { 1, 2, 3 }, new[] { plain.KO_Progr, plain.KO_Type, plain.KO_Address });
		ResponseKeyObjectEx ex = Assert.IsType<ResponseKeyObjectEx>(Receive(new ResponseKeyObjectEx(9, 1, 2, 3).ToByteArray(), 1));
		Assert.Equal(new byte[] { 9, 1, 2, 3 }, new[] { ex.ModuleIndex, ex.KO_Progr, ex.KO_Type, ex.KO_Address });
		Assert.True(ex.ValidateFCS());

		// This frame is built by hand. PD {5, 0, 5} gives five INFO bytes: module 7, then the
		// 32-bit Id high byte first. The FCS bytes are zero, so ValidateFCS must return false.
		ExecuteIDEx id = Assert.IsType<ExecuteIDEx>(Receive(new byte[] { 0x7D, 0x8F, 5, 0, 5, 7, 0x12, 0x34, 0x56, 0x78, 0, 0 }, 3));
		Assert.Equal(7, id.ModuleIndex);
		Assert.Equal(0x12345678u, id.Id);
		Assert.False(id.ValidateFCS());

		ResponseObjectModelEx model = Assert.IsType<ResponseObjectModelEx>(Receive(new ResponseObjectModelEx(2, 0x0102, 5).ToByteArray(), 1));
		Assert.Equal(0x0102, model.ModObj);
		Assert.Equal(5, model.BrandLine);

		ResponseAudioTrack track = Assert.IsType<ResponseAudioTrack>(Receive(new ResponseAudioTrack(3, 1, 2, new byte[] { 0xAA, 0xBB }).ToByteArray(), 3));
		Assert.Equal(3, track.Index);
		Assert.Equal(new byte[] { 0xAA, 0xBB }, track.Samples);
	}

	[Fact]
	public void RegisterAddsANewCommandAndRefusesOneWithTheCodesOfAnother()
	{
		CommandController controller = new CommandController();
		try
		{
			// Before registering, nothing answers to ASK with FC 0xF3, so the later success comes
			// from Register.
			Assert.Null(CommandController.TryParse(Message.ASK, new byte[] { 0xF3 }, new byte[] { 0 }));
			Assert.True(controller.Register(new AskPanelThing(0xF3), "AskPanelThing"));
			Assert.IsType<AskPanelThing>(CommandController.TryParse(Message.ASK, new byte[] { 0xF3 }, new byte[] { 0 }));
			// ASK with FC 0x8B and PD 0 is already held by a core command, so Register returns
			// false and adds nothing under the new name.
			Assert.False(controller.Register(new AskPanelThing(0x8B), "AskPanelThingClash"));
			Assert.False(CommandController.CommandsList.ContainsKey("AskPanelThingClash"));
		}
		finally
		{
			// Removing the key in finally keeps the static registry as the other tests expect it,
			// even when an assertion throws.
			CommandController.CommandsList.Remove("AskPanelThing");
		}
	}
}
