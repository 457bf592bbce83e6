// Jobs 4 and 5: the serial core (CoreFactory.GetCore()) over socat to the panel stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.Core;
using Xunit;

/// <summary>
/// Classes in this collection share one serial line and run one after another.
/// </summary>
[Collection(SerialLine.Name)]
public class CoreTests : IDisposable
{
	readonly SerialLine line;
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own Core, opened in the
	/// constructor and closed in Dispose.
	/// </summary>
	readonly Core core = CoreFactory.GetCore();
	readonly List<object> events = new List<object>();
	int sended;

	public CoreTests(SerialLine line)
	{
		this.line = line;
		core.OnDataReceived += Add;
		core.OnError += OnError;
		core.OnBlockedMessagesEndSending += OnEnd;
		core.OnDataSended += OnSended;
		// With 1, each message goes out once, so the OnDataSended count equals frames sent. The
		// retry tests raise it.
		core.SendRetryCount = 1;
		core.SetupConfiguration(SerialLine.ConfigXml);
		Assert.True(core.Open(line.Port, false));
	}

	public void Dispose()
	{
		core.Close();
		core.OnDataReceived -= Add;
		core.OnError -= OnError;
		core.OnBlockedMessagesEndSending -= OnEnd;
		core.OnDataSended -= OnSended;
	}

	/// <summary>
	/// Events of every type go into one list under its lock, and PulseAll wakes any Next that is
	/// waiting.
	/// </summary>
	void Add(object e) { lock (events) { events.Add(e); Monitor.PulseAll(events); } }
	void OnError(Core.Error e) { Add(e); }
	void OnEnd(bool sending) { Add(sending); }
	void OnSended(object m) { Interlocked.Increment(ref sended); }

	// the first event of type T (bounded wait)
	T Next<T>()
	{
		DateTime end = DateTime.Now.AddSeconds(5);
		lock (events)
		{
			while (true)
			{
				// Takes the oldest event of type T and leaves other events for later Next calls.
				// It fails after five seconds and lists what did arrive.
				object e = events.FirstOrDefault(x => x is T);
				if (e != null) { events.Remove(e); return (T)e; }
				Assert.True(DateTime.Now < end, "no " + typeof(T).Name + "; got: " + string.Join(", ", events));
				// Wait releases the lock so the core's handlers can add events, and it wakes every
				// 100 ms to recheck the deadline.
				Monitor.Wait(events, 100);
			}
		}
	}

	[Fact]
	public void ExecuteGetsAckAndAskGetsTypedResponse()
	{
		Assert.True(core.SendMessage(new ExecuteAddress(9)));
		Next<ExecuteAck>();
		Assert.True(core.SendMessage(new AskAddress()));
		Assert.Equal(9, Next<ResponseAddress>().DeviceAddress);
		lock (events) Assert.Empty(events.OfType<Core.Error>());
	}

	[Fact]
	public void LongMessageSentBlockedArrivesWhole()
	{
		byte[] text = Enumerable.Range(0, 40).Select(i => (byte)('A' + i % 26)).ToArray();
		// INFO is the two-byte index, 1, 40, then the 40 text bytes. Next<bool> takes the
		// end-of-blocked-sending event, which must be true.
		Assert.True(core.SendBlockedMessage(new ExecuteTextualMessage(3, 1, 40, text), 25));
		Assert.True(Next<bool>());
		Assert.Equal(3, sended); // 44 INFO bytes, 25 - 9 overhead = 16 a block
		Assert.True(core.SendMessage(new AskTextualMessage()));
		ResponseTextualMessage r = Next<ResponseTextualMessage>();
		Assert.Equal(3, r.Index);
		Assert.Equal(text, r.Text);
	}

	[Fact]
	public void BlockNotAboveOverheadThrows()
	{
		var m = new ExecuteTextualMessage(3, 1, 40, new byte[40]);
		// overhead = FT + FC + 5 PD + 2 FCS = 9 (the exception text says 10)
		Assert.Throws<Exception>(() => core.SendBlockedMessage(m, 9));
		Assert.True(core.SendBlockedMessage(m, 10));
		Assert.True(Next<bool>());
	}

	[Fact]
	public void NackToTheLastBlockEndsTheSendingAsFailed()
	{
		var m = new ExecuteState(1);
		m.FieldFCS[0] ^= 0xFF;	// short enough to go as one block: the panel nacks it
		Assert.True(core.SendBlockedMessage(m, 100));
		// A nack on the only block ends the blocked sending with false, and the nack is still
		// delivered as a received message.
		Assert.False(Next<bool>());
		Next<ExecuteNack>();
	}

	[Fact]
	public void NackIsRetriedSendRetryCountTimes()
	{
		core.SendRetryCount = 3;
		var m = new ExecuteState(1);
		m.FieldFCS[0] ^= 0xFF;
		Assert.True(core.SendMessage(m));
		Next<ExecuteNack>();
		// With SendRetryCount 3, the nacked frame goes out three times in all.
		Assert.Equal(3, sended);
	}

	[Fact]
	public void BadChecksumRaisesError()
	{
		Assert.True(core.SendMessage(new ExecuteDateFormat(1)));
		Assert.Equal(Core.Error.BadChecksum, Next<Core.Error>());
	}

	[Fact]
	public void NoAnswerRaisesRXTimeoutAfterRetries()
	{
		core.SendRetryCount = 2;
		Assert.True(core.SendMessage(new AskSkin()));
		Assert.Equal(Core.Error.RXTimeout, Next<Core.Error>());
		Assert.Equal(2, sended);
	}

	[Fact]
	public void OpenWithLoggingWritesLogAndCloseCloses()
	{
		// Open(..., true) logs to PelsaRio.log in the temporary folder. The file is deleted first
		// so the check sees only this open and close.
		string log = Path.Combine(Path.GetTempPath(), "PelsaRio.log");
		core.Close();
		File.Delete(log);
		Assert.True(core.Open(line.Port, true));
		Assert.True(core.IsConnected);
		Assert.True(core.Close());
		Assert.False(core.IsConnected);
		Assert.False(core.SendMessage(new ExecuteAddress(1)));
		string text = File.ReadAllText(log);
		Assert.Contains("log opened", text);
		Assert.Contains("log closed", text);
	}
}
