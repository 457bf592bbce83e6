using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;
using System.Xml;
using Nit.Pelsario.Comm.Command;

namespace Nit.Pelsario.Comm.Serial
{
	/// <summary>
	/// Driver della linea seriale verso il pannello: scrive le trame FT FC PD INFO FCS così come sono,
	/// taglia i byte ricevuti in trame secondo il campo PD e le passa con OnInternalDataReceived;
	/// se si attende una risposta (armTimeout) e non arriva in tempo segnala RXTimeout.
	/// </summary>
	/// <remarks>
	/// Configurazione (tutti gli elementi facoltativi, valori di default indicati):
	/// &lt;SerialConfiguration&gt;&lt;BaudRate&gt;9600&lt;/BaudRate&gt;&lt;Parity&gt;None&lt;/Parity&gt;&lt;DataBits&gt;8&lt;/DataBits&gt;
	/// &lt;StopBits&gt;One&lt;/StopBits&gt;&lt;Handshake&gt;None&lt;/Handshake&gt;&lt;AnswerTimeout&gt;1000&lt;/AnswerTimeout&gt;&lt;/SerialConfiguration&gt;
	/// AnswerTimeout (ms) vale per la risposta attesa e per la scrittura.
	/// </remarks>
	[Guid("56382947-2324-426c-9204-2a9455a41028")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class SerialIO
	{
		#region Definizione dei tipi

		/// <summary>
		/// Write sends these fields in this order and skips null arrays. Received frames always
		/// have a one-byte FC and a two-byte FCS, and INFO stays null when its length is zero.
		/// </summary>
		public struct MessageDataStruct
		{
			public byte fieldFT;
			public byte[] fieldFC;
			public byte[] fieldPD;
			public byte[] fieldINFO;
			public byte[] fieldFCS;
		}

		/// <summary>
		/// Stessi valori di Core.Error
		/// </summary>
		public enum ComunicationError
		{
			None = 0,
			Frame = 1,
			Overrun = 2,
			RXOver = 3,
			RXParity = 4,
			TXFull = 5,
			RXTimeout = 10,
			TXTimeout = 11
		}

		public delegate void OnInternalDataReceivedEventHandler(MessageDataStruct messageReceived);

		public delegate void OnInternalErrorEventHandler(ComunicationError error);

		public event OnInternalDataReceivedEventHandler OnInternalDataReceived;

		public event OnInternalErrorEventHandler OnInternalError;

		#endregion

		#region Membri privati

		private SerialPort port = null;
		private Thread reader = null;
		private volatile bool running = false;
		private int answerTimeout = 1000;
		private object timeoutLock = new object();
		private DateTime answerDeadline = DateTime.MaxValue;
		private List<byte> received = new List<byte>();

		#endregion

		public SerialIO()
		{
		}

		/// <summary>
		/// Apre la porta deviceName con le impostazioni di configXML (null: valori di default)
		/// </summary>
		public bool OpenConnection(string deviceName, string configXML)
		{
			// Reopening first closes any previous port and waits for its reader thread.
			CloseConnection();
			try
			{
				port = new SerialPort(deviceName, 9600, Parity.None, 8, StopBits.One);
				answerTimeout = 1000;
				// Unknown elements are ignored. A value that cannot be parsed throws inside the
				// try, and the method returns false with no port kept.
				if (configXML != null)
				{
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(configXML);
					foreach (XmlNode node in doc.DocumentElement.ChildNodes)
					{
						string value = node.InnerText.Trim();
						switch (node.Name)
						{
							case "BaudRate": port.BaudRate = int.Parse(value); break;
							case "Parity": port.Parity = (Parity)Enum.Parse(typeof(Parity), value); break;
							case "DataBits": port.DataBits = int.Parse(value); break;
							case "StopBits": port.StopBits = (StopBits)Enum.Parse(typeof(StopBits), value); break;
							case "Handshake": port.Handshake = (Handshake)Enum.Parse(typeof(Handshake), value); break;
							case "AnswerTimeout": answerTimeout = int.Parse(value); break;
						}
					}
				}
				// Mono non solleva DataReceived: si legge su un thread con Read bloccante a tempo
				port.ReadTimeout = 50;
				// AnswerTimeout also bounds a single write; a write that exceeds it is reported as
				// TXTimeout.
				port.WriteTimeout = answerTimeout;
				port.Open();
				// Bytes left over from a previous connection are dropped before the new reader
				// starts.
				received.Clear();
				answerDeadline = DateTime.MaxValue;
				running = true;
				reader = new Thread(ReadLoop);
				reader.IsBackground = true;
				reader.Start();
				return true;
			}
			catch
			{
				if (port != null)
					port.Dispose();
				port = null;
				return false;
			}
		}

		public bool CloseConnection()
		{
			if (port == null)
				return false;
			running = false;
			// Waits for the reader to leave its loop, at most about one 50 ms read. Join is
			// skipped on the reader thread itself, for example from a received-data handler,
			// because a thread cannot wait for itself.
			if (reader != null && reader != Thread.CurrentThread)
				reader.Join();
			reader = null;
			port.Close();
			port = null;
			return true;
		}

		/// <summary>
		/// Scrive la trama; con armTimeout attende una risposta entro AnswerTimeout, altrimenti RXTimeout.
		/// waitAnswer e gli ultimi due parametri (Core passa sempre false) non cambiano nulla.
		/// </summary>
		public bool Write(MessageDataStruct data, bool waitAnswer, bool armTimeout, bool reserved1, bool reserved2)
		{
			if (port == null)
				return false;
			List<byte> frame = new List<byte>();
			frame.Add(data.fieldFT);
			if (data.fieldFC != null) frame.AddRange(data.fieldFC);
			if (data.fieldPD != null) frame.AddRange(data.fieldPD);
			if (data.fieldINFO != null) frame.AddRange(data.fieldINFO);
			if (data.fieldFCS != null) frame.AddRange(data.fieldFCS);
			// The deadline is armed before writing, because a reply arriving before it was set
			// would be followed by a false RXTimeout.
			lock (timeoutLock)
				answerDeadline = armTimeout ? DateTime.UtcNow.AddMilliseconds(answerTimeout) : DateTime.MaxValue;
			try
			{
				port.Write(frame.ToArray(), 0, frame.Count);
				return true;
			}
			catch (TimeoutException)
			{
				// A failed write disarms the deadline, so only TXTimeout is reported, not
				// RXTimeout as well.
				lock (timeoutLock)
					answerDeadline = DateTime.MaxValue;
				if (OnInternalError != null)
					OnInternalError(ComunicationError.TXTimeout);
				return false;
			}
		}

		/// <summary>
		/// Thread di lettura: raccoglie i byte, ne taglia le trame, controlla il tempo di risposta
		/// </summary>
		private void ReadLoop()
		{
			byte[] buffer = new byte[4096];
			// The 50 ms read timeout also sets how often running and the answer deadline are
			// checked.
			while (running)
			{
				try
				{
					int n = port.Read(buffer, 0, buffer.Length);
					for (int i = 0; i < n; i++)
						received.Add(buffer[i]);
				}
				catch (TimeoutException)
				{
				}
				catch
				{
					// lettura fallita (porta persa, errore di I/O): il thread resta, la risposta attesa scade con RXTimeout
					Thread.Sleep(port.ReadTimeout);
				}
				MessageDataStruct message;
				// All complete frames are delivered, each clearing the deadline, before the
				// timeout check. A reply read in the same pass is therefore not reported as
				// RXTimeout.
				while (running && CutFrame(out message))
				{
					lock (timeoutLock)
						answerDeadline = DateTime.MaxValue;
					if (OnInternalDataReceived != null)
						OnInternalDataReceived(message);
				}
				bool expired = false;
				// The deadline is reset under the lock, so RXTimeout fires once per armed
				// deadline; the event itself is raised outside the lock.
				lock (timeoutLock)
				{
					if (DateTime.UtcNow > answerDeadline)
					{
						answerDeadline = DateTime.MaxValue;
						expired = true;
					}
				}
				if (running && expired && OnInternalError != null)
					OnInternalError(ComunicationError.RXTimeout);
			}
		}

		/// <summary>
		/// Toglie dai byte ricevuti una trama intera: FT, FC (1 byte), PD, INFO, FCS (2 byte).
		/// PD corto {lunghezza INFO}; lungo {5 o 6, lunghezza alta, bassa}; a blocchi {0x10+P, resto alto, basso, lunghezza alta, bassa}.
		/// </summary>
		private bool CutFrame(out MessageDataStruct message)
		{
			message = new MessageDataStruct();
			// un byte che non è un tipo di trama (Execute, Ask, Response) non può iniziarne una
			while (received.Count > 0 && (received[0] < Message.EXECUTE || received[0] > Message.RESPONSE))
				received.RemoveAt(0);
			// At least FT, FC and the first PD byte are needed to know the PD length.
			if (received.Count < 3)
				return false;
			byte pd0 = received[2];
			// A first PD byte of 5 or 6 gives 3 PD bytes, 0x10 to 0x1F gives 5, anything else
			// gives 1. For example, 05 01 02 gives INFO 0x0102 = 258 bytes, so the frame is
			// 2+3+258+2 = 265 bytes.
			int pdLength = (pd0 == 5 || pd0 == 6) ? 3 : ((pd0 & 0xF0) == 0x10 ? 5 : 1);
			if (received.Count < 2 + pdLength)
				return false;
			// With a one-byte PD that byte is the INFO length, for example 04 gives 2+1+4+2 = 9
			// bytes. So short lengths 5, 6 and 16 to 31 cannot be expressed.
			int infoLength = pdLength == 1 ? pd0 : (received[2 + pdLength - 2] << 8) + received[2 + pdLength - 1];
			int total = 2 + pdLength + infoLength + 2;
			// An incomplete frame stays in the buffer until more bytes arrive.
			if (received.Count < total)
				return false;
			message.fieldFT = received[0];
			message.fieldFC = received.GetRange(1, 1).ToArray();
			message.fieldPD = received.GetRange(2, pdLength).ToArray();
			if (infoLength > 0)
				message.fieldINFO = received.GetRange(2 + pdLength, infoLength).ToArray();
			message.fieldFCS = received.GetRange(total - 2, 2).ToArray();
			received.RemoveRange(0, total);
			return true;
		}
	}
}
