// Example: a PC program using the Pelsario library over a serial line (see README).
// Usage: mono example/bin/Debug/net48/Example.exe DEVICE   (DEVICE: the PC end of the line)
// Runs a session, the XML session of session.xml and a macro of two sessions; prints what comes back.
using System;
using System.Collections.Concurrent;
using System.IO;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Core;
using Nit.Pelsario.Comm.MacroManager;
using Nit.Pelsario.Comm.SessionManager;

static class Program
{
	const SessionItem.DirectionType Out = SessionItem.DirectionType.Output, In = SessionItem.DirectionType.Input;
	/// <summary>
	/// Results and errors from both controllers land here. Show takes one item per run, so each
	/// successful Execute is paired with one Show.
	/// </summary>
	static readonly BlockingCollection<object> ends = new BlockingCollection<object>();

	static int Main(string[] args)
	{
		Core core = CoreFactory.GetCore();
		core.SetupConfiguration("<SerialConfiguration><BaudRate>115200</BaudRate></SerialConfiguration>");
		// Open is tried only when exactly one argument is given. Exit code 2 marks a usage or open
		// failure, kept apart from 1 for a failed run.
		if (args.Length != 1 || !core.Open(args[0], false))
		{
			Console.Error.WriteLine("usage: Example.exe DEVICE (a serial line that opens)");
			return 2;
		}
		var sessions = new SessionController();
		sessions.OnSessionResult += ends.Add;
		// An error is queued as-is; Show tells it from a result because only a Session passes the
		// cast.
		sessions.OnSessionError += e => ends.Add(e);

		// A session: set the date, ask the firmware version, expect its Response
		Session session = sessions.CreateSession("date and firmware version");
		DateTime today = DateTime.Today;
		session.AddCommand(new ExecuteDate((byte)today.Day, (byte)today.Month, (ushort)today.Year), Out);
		session.AddCommand(new AskFwVersion(), Out);
		session.AddCommand(new ResponseFwVersion(), In);
		// Show runs only when Execute returns true, so nothing is taken from the queue after a
		// refused run.
		bool ok = sessions.Execute(session) && Show(session.Name);

		// The same from XML
		Session xml = sessions.CreateSessionFromXml(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "session.xml")));
		ok &= sessions.Execute(xml) && Show("XML session " + xml.Name);

		// A macro of two sessions: set the device address, ask it back
		Session set = sessions.CreateSession("set address"), ask = sessions.CreateSession("ask address");
		set.AddCommand(new ExecuteAddress(5), Out);
		ask.AddCommand(new AskAddress(), Out);
		ask.AddCommand(new ResponseAddress(0), In);
		var macros = new MacroController();
		macros.OnMacroResult += ends.Add;
		macros.OnMacroError += e => ends.Add(e);
		Macro macro = macros.CreateMacro("address");
		macro.AddSession(set);
		macro.AddSession(ask);
		ok &= macros.Execute(macro) && Show("macro " + macro.Name);

		core.Close();
		return ok ? 0 : 1;
	}

	// Waits for the end of what runs and prints every message exchanged, or the error
	static bool Show(string what)
	{
		object end;
		// Waits at most 5000 ms; on timeout the text "no answer" is printed as the error.
		if (!ends.TryTake(out end, 5000))
			end = "no answer";
		Session result = end as Session;
		Console.WriteLine(what + (result == null ? ": error " + end : ":"));
		if (result == null)
			return false;
		// INFO prints as spaced hex pairs, e.g. { 0x01, 0xA0 } as "01 A0"; a null INFO prints "-".
		foreach (SessionItem item in result.CommandsQueue)
			Console.WriteLine("  {0} {1,-18} INFO {2}", item.Direction == Out ? "sent    " : "received", item.Message.ToString(),
				item.Message.FieldINFO == null ? "-" : BitConverter.ToString(item.Message.FieldINFO).Replace('-', ' '));
		return true;
	}
}
