// Test helper: the serial line for the tests that talk to the panel stand-in. socat links two
// pseudo-terminals; stubs/panel.py answers on one end (--noise 0x67: its answers to command code
// 0x67 leave with a wrong FCS); the library opens the other end (SerialLine.Port). Mono opens a
// pseudo-terminal only with LD_PRELOAD=stubs/libptymodem.so in the environment of the test run.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

/// <summary>
/// All classes in this collection share one socat and panel pair. xUnit runs a collection's tests
/// one at a time, so they never use the line together.
/// </summary>
[CollectionDefinition(SerialLine.Name)]
public class SerialLineCollection : ICollectionFixture<SerialLine> { }

public class SerialLine : IDisposable
{
	public const string Name = "SerialLine";
	public const byte NoisyCode = 0x67;
	public const string ConfigXml = "<SerialConfiguration><BaudRate>115200</BaudRate><AnswerTimeout>500</AnswerTimeout></SerialConfiguration>";
	public readonly string Port;
	// the repository's root folder (above the test binaries)
	public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
	readonly string dir;
	readonly Process socat, panel;

	public SerialLine()
	{
		// This is checked up front, so a missing preload fails with this message rather than later
		// at Open.
		string preload = Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "";
		if (!preload.Contains("libptymodem.so"))
			throw new InvalidOperationException("run the tests with LD_PRELOAD=<repo>/stubs/libptymodem.so (see README)");
		string stubs = Path.Combine(Root, "stubs");
		dir = Path.Combine(Path.GetTempPath(), "pelsario-line-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Port = Path.Combine(dir, "pc");
		string panelEnd = Path.Combine(dir, "panel");
		socat = Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + panelEnd);
		// socat creates the links on its own schedule. This polls up to 250 x 20 ms = 5 s and goes
		// on even if they never appear.
		for (int i = 0; i < 250 && !(File.Exists(Port) && File.Exists(panelEnd)); i++)
			Thread.Sleep(20);
		panel = Start("python3", Path.Combine(stubs, "panel.py") + " " + panelEnd + " --noise " + NoisyCode);
		// The panel script prints a line once it listens. A null line means its output closed
		// before that.
		var ready = panel.StandardOutput.ReadLineAsync();
		if (!ready.Wait(5000) || ready.Result == null)
			throw new InvalidOperationException("the panel stand-in did not start");
	}

	static string FindRoot(string dir)
	{
		while (!File.Exists(Path.Combine(dir, "stubs", "panel.py")))
			dir = Path.GetDirectoryName(dir.TrimEnd('/'));
		return dir;
	}

	static Process Start(string file, string args)
	{
		var info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
		return Process.Start(info);
	}

	public void Dispose()
	{
		foreach (var p in new[] { panel, socat })
		{
			// InvalidOperationException here means the process is already gone.
			try { if (!p.HasExited) { p.Kill(); p.WaitForExit(2000); } } catch (InvalidOperationException) { }
		}
		try { Directory.Delete(dir, true); } catch (IOException) { }
	}
}
