// Jobs 6, 7 and 8: sessions (SessionController), XML sessions and macros (MacroController)
// run over socat against the panel stand-in (see SerialLine).
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Core;
using Nit.Pelsario.Comm.MacroManager;
using Nit.Pelsario.Comm.SessionManager;
using Xunit;

[Collection(SerialLine.Name)]
public class SessionTests : IDisposable
{
	const SessionItem.DirectionType Out = SessionItem.DirectionType.Output, In = SessionItem.DirectionType.Input;
	readonly SerialLine line;
	/// <summary>
	/// xUnit builds a new instance for each test, so the constructor opens the core's port once per
	/// test and Dispose closes it.
	/// </summary>
	readonly Core core = CoreFactory.GetCore();
	readonly SessionController controller = new SessionController();
	/// <summary>
	/// Results and errors both land in this queue, so End&lt;T&gt; waits for whichever comes first
	/// and then checks its type.
	/// </summary>
	readonly BlockingCollection<object> ends = new BlockingCollection<object>();

	public SessionTests(SerialLine line)
	{
		this.line = line;
		core.SendRetryCount = 1;
		core.SetupConfiguration(SerialLine.ConfigXml);
		Assert.True(core.Open(line.Port, false));
		// Both handlers are attached before any Execute, so no session's end can be missed.
		controller.OnSessionResult += ends.Add;
		controller.OnSessionError += e => ends.Add(e);
	}

	public void Dispose() { core.Close(); }

	// how the session ended (bounded wait): a Session or a Core.Error
	T End<T>()
	{
		object end;
		// The wait is bounded at 5000 ms, so a session that never ends fails the test instead of
		// hanging it.
		Assert.True(ends.TryTake(out end, 5000), "the session did not end");
		Assert.IsType<T>(end);
		return (T)end;
	}

	static IMessage[] Messages(Session s) { return s.CommandsQueue.Select(i => i.Message).ToArray(); }
	static string Names(Session s) { return string.Join(" ", Messages(s).Select(m => m.ToString())); }

	[Fact]
	public void SessionSendsExpectsAndDecodesInOrder()
	{
		Session s = controller.CreateSession("several");
		s.AddCommand(new ExecuteAddress(5), Out);
		s.AddCommandFromType("AskAddress", Out);
		Session seen = null;
		// Validate receives the session as it runs; returning true lets it go on, while false ends
		// it, as ValidateFalseEndsSessionEarly shows.
		s.AddCommand(new ResponseAddress(0), In).Validate = r => { seen = r; return true; };
		s.AddCommandFromType("AskHwVersion", Out);
		s.AddCommandFromType("ResponseHwVersion", In);
		Assert.True(controller.Execute(s));
		Session result = End<Session>();
		Assert.Equal("ExecuteAddress AskAddress ResponseAddress AskHwVersion ResponseHwVersion", Names(result));
		Assert.Same(result, seen);
		// The ResponseAddress was queued with 0 and is replaced by the decoded answer, which
		// carries the 5 set by the first command.
		Assert.Equal(5, ((ResponseAddress)Messages(result)[2]).DeviceAddress);
		Assert.Equal(new byte[] { 1, 2, 3 }, Messages(result)[4].FieldINFO);
	}

	[Fact]
	public void OneSessionAtATimeOnAnOpenCoreOfKnownCommands()
	{
		Session s = controller.CreateSession("one");
		Assert.Equal("Unknown command type", Assert.Throws<Exception>(() => s.AddCommandFromType("NoSuchCommand", Out)).Message);
		s.AddCommand(new ExecuteLanguage(1), Out);
		// Handlers run in the order they were added, so ends gets the Session first and then
		// SessionInExecution as read during the result event.
		controller.OnSessionResult += r => ends.Add(controller.SessionInExecution);
		Assert.True(controller.Execute(s));
		// A second Execute while the first session is still running throws instead of returning
		// false.
		Assert.Equal("Another session is already running", Assert.Throws<Exception>(() => controller.Execute(s)).Message);
		Assert.Equal("ExecuteLanguage", Names(End<Session>()));
		Assert.False(End<bool>()); // free again when its end reaches the subscribers
	}

	[Fact]
	public void SessionOrMacroThatCannotStartLeavesItsControllerFree()
	{
		Session s = controller.CreateSession("closed core");
		s.AddCommand(new ExecuteLanguage(1), Out);
		var macros = new MacroController();
		macros.OnMacroResult += ends.Add;
		Macro macro = macros.CreateMacro("closed core");
		macro.AddSession(s);
		// With the core closed, both Execute calls return false; the later successful runs show
		// that neither controller was left marked busy.
		core.Close();
		Assert.False(controller.Execute(s));
		Assert.False(macros.Execute(macro));
		Assert.True(core.Open(line.Port, false));
		Assert.True(controller.Execute(s));
		Assert.Equal("ExecuteLanguage", Names(End<Session>()));
		Assert.True(macros.Execute(macro));
		Assert.Equal("ExecuteLanguage", Names(End<Session>()));
	}

	[Fact]
	public void WrongOrUnexpectedAnswerEndsInParseMessageFail()
	{
		Session wrong = controller.CreateSession("wrong");
		wrong.AddCommand(new AskHwVersion(), Out);
		wrong.AddCommand(new ResponseFwVersion(), In);
		Assert.True(controller.Execute(wrong));
		// An answer of another type than the expected In item ends the session through
		// OnSessionError.
		Assert.Equal(Core.Error.ParseMessageFail, End<Core.Error>());
		Session unexpected = controller.CreateSession("nothing expected");
		unexpected.AddCommand(new AskHwVersion(), Out);
		Assert.True(controller.Execute(unexpected));
		// An answer when no In item is queued fails the same way.
		Assert.Equal(Core.Error.ParseMessageFail, End<Core.Error>());
	}

	[Fact]
	public void ValidateFalseEndsSessionEarly()
	{
		Session s = controller.CreateSession("validate");
		s.AddCommand(new AskFwVersion(), Out);
		s.AddCommand(new ResponseFwVersion(), In).Validate = r => false;
		s.AddCommand(new ExecuteAddress(1), Out);
		Assert.True(controller.Execute(s));
		// Validate returned false, so the result holds only the first two items and ExecuteAddress
		// is never sent.
		Assert.Equal("AskFwVersion ResponseFwVersion", Names(End<Session>()));
	}

	[Fact]
	public void XmlSessionRuns()
	{
		// The XML file is found from the repository root that SerialLine locates.
		Session s = controller.CreateSessionFromXml(File.ReadAllText(Path.Combine(SerialLine.Root, "example", "session.xml")));
		Assert.Equal("SetAndAskTime", s.Name);
		Assert.True(controller.Execute(s));
		Session result = End<Session>();
		Assert.Equal("ExecuteTime AskTime ResponseTime", Names(result));
		Assert.Equal(new byte[] { 10, 30, 0, 1 }, Messages(result)[2].FieldINFO);
		// an empty <ft> leaves a plain Message its own frame type (none), not the one of the command before
		Session emptyFt = controller.CreateSessionFromXml("<p><frames><frame name='AskTime'><id>1</id><ft>7E</ft><fc>66</fc><pd val='00'/></frame></frames>"
			+ "<answers><frame name='Message'><id>2</id><ft/><fc>66</fc><pd val='04'/></frame></answers>"
			+ "<session name='t'><frame direction='OUT'>1</frame><frame direction='IN'>2</frame></session></p>");
		Assert.Equal(0, Messages(emptyFt)[1].FieldFT);
	}

	[Fact]
	public void MacroRunsItsSessionsAsOne()
	{
		Session set = controller.CreateSession("set"), ask = controller.CreateSession("ask");
		set.AddCommand(new ExecuteAddress(3), Out);
		ask.AddCommand(new AskAddress(), Out);
		ask.AddCommand(new ResponseAddress(0), In);
		var macros = new MacroController();
		macros.OnMacroResult += ends.Add;
		macros.OnMacroError += e => ends.Add(e);
		Macro macro = macros.CreateMacro("set and ask");
		macro.AddSession(set);
		macro.AddSession(ask);
		Assert.True(macros.Execute(macro));
		// A macro's result is a single Session whose queue holds all its sessions' items in the
		// order they were added.
		Session result = End<Session>();
		Assert.Equal("ExecuteAddress AskAddress ResponseAddress", Names(result));
		// The address written by the first session is read back by the second.
		Assert.Equal(3, ((ResponseAddress)Messages(result)[2]).DeviceAddress);
	}
}
