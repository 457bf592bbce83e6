/*
 * Tests the IxnoTia commands. Each composed response must decode from its INFO into a fresh object
 * with equal public fields and serialize back to the same frame. Names take two bytes per letter,
 * are cut to 14 letters, and end at their declared length. Empty responses, clones and a replaced
 * INFO keep the right bytes, and every Ask, Execute and Response class must register and parse
 * back by its codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Command.IxnoTia;
using Nit.Pelsario.Comm.CommandManager;
using Xunit;

public class IxnoTiaTests
{
	// A response composed with Init, and a fresh response of the same class to decode its INFO.
	public static IEnumerable<object[]> Families()
	{
		// Each row pairs a composed response with an empty one of the same class. The names
		// include non-ASCII letters so that the two-byte letters are exercised.
		yield return new object[] { new ResponseZone(3, "Ingresso Città"), new ResponseZone() };
		yield return new object[] { new ResponseTelephonNumber(2, 1, "Nonna Gérard", "0039021234567"), new ResponseTelephonNumber() };
		yield return new object[] { new ResponseAutomation(4, 1, "Luci giardino ☀", 2, 1, "12345678", 300, "2024061512", 12, 7, "AB", "XYZ"), new ResponseAutomation() };
		yield return new object[] { new ResponsePassword(5, "pässwörd"), new ResponsePassword() };
		yield return new object[] { new ResponseScenarios(6, 1, 0x0F, "Notte über"), new ResponseScenarios() };
		yield return new object[] { new ResponseAllParameters(new byte[] { 1, 2, 3, 4 }), new ResponseAllParameters() };
		yield return new object[] { new ResponseEvents(new byte[] { 9, 8, 7 }), new ResponseEvents() };
		yield return new object[] { new ResponseCallingStructure(1, 1, 2, 3, 4, 5, 6, 0, 0, 0, 0, "Chiamata Ñ", "OP"), new ResponseCallingStructure() };
		yield return new object[] { new ResponsePeripherics(7, 1, 2, 1, 0, "Sirena ß"), new ResponsePeripherics() };
		yield return new object[] { new ResponsePortalProtocolParameters(4, "1234", 6, "ABCDEF"), new ResponsePortalProtocolParameters() };
		yield return new object[] { new ResponseTelephoneGSMParameter(1, 4, "9876"), new ResponseTelephoneGSMParameter() };
	}

	[Theory]
	[MemberData(nameof(Families))]
	public void ComposedInfoDecodesBackOnAFreshResponse(IMessage composed, IMessage fresh)
	{
		byte[] info = composed.FieldINFO;
		// Setting INFO on the fresh object decodes it. The composed object's INFO is the reference
		// for the later checks.
		fresh.FieldINFO = info;
		foreach (FieldInfo field in composed.GetType().GetFields())
			Assert.Equal(field.GetValue(composed), field.GetValue(fresh));
		// The fresh object's INFO must give the same bytes, and the whole frame, FCS included,
		// must match as well.
		Assert.Equal(info, fresh.FieldINFO); // recomposed from the decoded values
		Assert.Equal(composed.ToByteArray(), fresh.ToByteArray());
	}

	[Fact]
	public void EmptyResponsesAndEmptyNamesDecode()
	{
		ResponseZoneEmpty zone = new ResponseZoneEmpty();
		((IMessage)zone).FieldINFO = new byte[] { 9 };
		Assert.Equal(9, zone.ZoneNumber);
		Assert.Equal("", zone.ZoneName);

		ResponsePeriphericsEmpty peripheric = new ResponsePeriphericsEmpty();
		((IMessage)peripheric).FieldINFO = new byte[] { 7 };
		Assert.Equal(7, peripheric.PeriphericsNumber);
		Assert.Equal("", peripheric.PeriphericsName);

		ResponseTelephonNumber number = new ResponseTelephonNumber();
		// An empty name must decode as empty without shifting the number that follows it.
		number.FieldINFO = new ResponseTelephonNumber(1, 1, "", "112").FieldINFO;
		Assert.Equal("", number.TelephonNumberName);
		Assert.Equal("112", number.TelephonNumberData);
	}

	[Fact]
	public void NamesLongerThan14LettersAreCutBeforeTheirLengthIsWritten()
	{
		byte[] info = new ExecuteZone(1, "Ingresso Città Nord").FieldINFO;
		// Zone 1 comes first, then the length 14 rather than the 19 letters given, so INFO is 2 +
		// 14 * 2 = 30 bytes.
		Assert.Equal(new byte[] { 1, 14 }, info.Take(2));
		Assert.Equal(2 + 14 * 2, info.Length);
		ResponseZone zone = new ResponseZone();
		zone.FieldINFO = info;
		Assert.Equal("Ingresso Città", zone.ZoneName);
	}

	[Fact]
	public void ReceivedNamesEndAtTheirDeclaredLength()
	{
		// the panel may pad the INFO behind the name
		ResponseZone zone = new ResponseZone();
		// Zone 3, length 2, then 'A' and 'B' as 0x0041 and 0x0042. The three zero bytes after them
		// are ignored.
		zone.FieldINFO = new byte[] { 3, 2, 0, 0x41, 0, 0x42, 0, 0, 0 };
		Assert.Equal("AB", zone.ZoneName);
		ResponsePeripherics peripheric = new ResponsePeripherics();
		peripheric.FieldINFO = new byte[] { 7, 1, 2, 1, 0, 2, 0, 0x41, 0, 0x42, 0, 0 };
		Assert.Equal("AB", peripheric.PeriphericsName);
	}

	[Fact]
	public void AsksAndExecutesComposeTheirInfo()
	{
		Assert.Equal(new byte[] { 5 }, new AskZone(5).FieldINFO);
		// ExecuteEvents puts 0x000D ahead of the data bytes.
		Assert.Equal(new byte[] { 0, 13, 1, 2 }, new ExecuteEvents(new byte[] { 1, 2 }).FieldINFO);
		// Parz and Data_Hour shorter than their 8 and 10 characters: the rest stays 0
		ResponseAutomation automation = new ResponseAutomation();
		automation.FieldINFO = new ExecuteAutomation(4, 1, "Luci", 2, 1, "1234", 300, "20240615", 12, 7, "AB", "XYZ").FieldINFO;
		Assert.Equal("1234\0\0\0\0", automation.Parz);
		Assert.Equal("20240615\0\0", automation.Data_Hour);
		Assert.Equal(12, automation.KeyNumber);
	}

	[Fact]
	public void ClonesKeepTheIndexOrInfoTheyHold()
	{
		// The empty responses get INFO first, so their clones must carry the number they now hold.
		// AskEvents takes its index through InitAsk.
		IMessage zone = new ResponseZoneEmpty(), peripheric = new ResponsePeriphericsEmpty();
		zone.FieldINFO = new byte[] { 9 };
		peripheric.FieldINFO = new byte[] { 7 };
		AskEvents events = new AskEvents();
		events.InitAsk(3);
		foreach (IMessage message in new IMessage[] { new AskManutentionPassword(3), new AskTelephonJollyNumber(3),
			new AskDisplayParameters(3), new AskKeyCodeName(3), new AskZone(3), new AskVersionDevice(3), new AskAutomation(3),
			new AskPassword(3), new AskScenarios(3), new AskOpenFilters(3), new AskKeyCodeLimitations(3), new AskTelephonicCommand(3),
			new AskTelephonNumber(3), new AskPeripherics(3), new AskCallingStructure(3), zone, peripheric, events })
		{
			IMessage clone = message.Clone();
			Assert.IsType(message.GetType(), clone);
			Assert.Equal(message.ToByteArray(), clone.ToByteArray());
		}
	}

	[Fact]
	public void AResponseHoldingDataTakesANewlyReceivedInfo()
	{
		byte[] info = { 0, 13, 7, 8, 9 };
		// Both responses were built with data, so setting a new INFO must replace the old bytes.
		foreach (IMessage response in new IMessage[] { new ResponseAllParameters(new byte[] { 1, 2 }), new ResponseEvents(new byte[] { 1, 2 }) })
		{
			response.FieldINFO = info;
			Assert.Equal(info, response.FieldINFO);
		}
	}

	[Fact]
	public void RegisteredCommandsParseBackToTheirClass()
	{
		CommandController controller = new CommandController();
		// Takes every class of the IxnoTia namespace whose name starts with Ask, Execute or
		// Response, each built with its parameterless constructor.
		IMessage[] commands = typeof(AskZone).Assembly.GetTypes()
			.Where(t => t.Namespace == typeof(AskZone).Namespace && new[] { "Ask", "Execute", "Response" }.Any(t.Name.StartsWith))
			.Select(t => (IMessage)Activator.CreateInstance(t)).ToArray();
		try
		{
			foreach (IMessage command in commands)
				Assert.True(controller.Register(command, command.ToString()), command.ToString());
			foreach (IMessage command in commands)
			{
				IMessage parsed = CommandController.TryParse(command.FieldFT, command.FieldFC, command.FieldPD);
				Assert.IsType(command.GetType(), parsed);
				Assert.Equal(command.FieldFC, parsed.FieldFC);
			}

			// a received frame, as the serial core types and fills it
			byte[] frame = new ResponseTelephonNumber(2, 1, "Nonna Gérard", "0039021234567").ToByteArray();
			// INFO here is longer than 4 bytes, so PD takes three bytes and INFO runs from offset
			// 5 up to the two FCS bytes.
			byte[] pd = frame.Skip(2).Take(3).ToArray();
			IMessage received = CommandController.TryParse(frame[0], new[] { frame[1] }, pd);
			received.FieldPD = pd;
			received.FieldINFO = frame.Skip(5).Take(frame.Length - 7).ToArray();
			received.FieldFCS = frame.Skip(frame.Length - 2).ToArray();
			Assert.True(((Message)received).ValidateFCS());
			Assert.Equal("Nonna Gérard", Assert.IsType<ResponseTelephonNumber>(received).TelephonNumberName);
		}
		finally
		{
			// Removing every registered name in finally returns the static registry to the core
			// commands for the other tests.
			foreach (IMessage command in commands)
				CommandController.CommandsList.Remove(command.ToString());
		}
	}
}
