/*
 * Core puts a SerialIO device behind a COM-visible object. Callers open a connection, send single
 * messages or messages split into blocks, and get parsed replies, sent messages and errors through
 * four events. Every outgoing frame is copied into the shared messageData struct, and retries
 * resend that struct as it stands. Incoming frames reach serialDevice_OnInternalDataReceived,
 * which rebuilds a message object and resends on a negative acknowledgement while retries remain.
 * During a block sequence it writes the next block each time a positive acknowledgement arrives.
 * Device timeouts are retried in the same way before they are reported, and sends only write after
 * Open has set isConnected.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.Serial;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.CommandManager;
using Nit.CalraVia.Common.Logger;

namespace Nit.Pelsario.Comm.Core
{
	/// <summary>
	/// Classe core generale dell'applicazione
	/// </summary>
	[ComSourceInterfaces(typeof(
		Nit.Pelsario.Comm.Core.ICoreEvents))]
	[Guid("C8E77978-9FFA-4dcf-A135-9627ED28C435")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class Core
	{
		#region Definizione dei tipi

		/// <summary>
		/// serialDevice_OnInternalError casts the device's error to this enum by numeric value, so
		/// each device error arrives as whichever value here has the same number.
		/// </summary>
		[Guid("2A1E7BA8-7BE9-4a85-A206-CB94359FA836")]
		public enum Error
		{
			// Riepilogo:
			//     Nessun errore. Tutto è andato correttamente.
			None = 0,
			// Riepilogo:
			//     Errore di framing.
			Frame = 1,
			// Riepilogo:
			//     Overrun dell'hardware.
			Overrun = 2,
			// Riepilogo:
			//     Overflow dei caratteri ricevuti, coda piena.
			RXOver = 3,
			// Riepilogo:
			//     Errore di parità rilevato nei dati ricevuti.
			RXParity = 4,
			// Riepilogo:
			//     Nessuna memoria disponibile per il buffer di trasmissione.
			TXFull = 5,
			/// <summary>
			/// RXTimeout and TXTimeout are the two values that trigger an automatic resend in
			/// serialDevice_OnInternalError; BadChecksum is raised by Core itself when a received
			/// frame fails ValidateFCS.
			/// </summary>
			RXTimeout=10,
			TXTimeout=11,
			SessionTimeout=12,
			UnexpectedMessage=13,
			BadChecksum=14,
			ParseMessageFail=15
		}

		[Guid("9A1CD0BE-3738-44a0-A5CC-52A022F60C64")]
		public delegate void OnErrorEventHandler(Error error);

		[Guid("41594306-4802-408d-8E8A-9664574B83A7")]
		public delegate void OnDataSendedEventHandler(object messageSended);

		[Guid("DB0CD35B-3884-48bc-9BBB-52FE57E5FC5A")]
		public delegate void OnDataReceivedEventHandler(object messageReceived);

		/// <summary>
		/// Raised with false when a block sequence is abandoned after a negative acknowledgement,
		/// and with true once the last block has been acknowledged.
		/// </summary>
		[Guid("5B9B1F3C-AC7E-4afc-ACB0-55DCE69214CF")]
		public delegate void OnBlockedMessagesEndSendingEventHandler(bool sending);
		#endregion

		#region Costanti del protocollo

		[ComVisible(false)]
		private const byte EXECUTE=0x7D;
		/// <summary>
		/// A frame type equal to ASK makes a send write with waitAnswer set.
		/// </summary>
		[ComVisible(false)]
		private const byte ASK=0x7E;
		[ComVisible(false)]
		private const byte RESPONSE=0x7F;
		/// <summary>
		/// Stored by SetupConfiguration and handed to OpenConnection, so it must be set before Open
		/// to take effect.
		/// </summary>
		[ComVisible(false)]
		private string configXML=null;

		#endregion

		#region Membri privati aggiuntivi

		[ComVisible(false)]
		private bool isConnected=false;
		[ComVisible(false)]
		private SerialIO serialDevice=null;
		/// <summary>
		/// The frame most recently written; RetrySendMessageInternal resends it unchanged, so every
		/// send path overwrites it before writing.
		/// </summary>
		[ComVisible(false)]
		private SerialIO.MessageDataStruct messageData;
		[ComVisible(false)]
		private object coreLock = new object();
		/// <summary>
		/// Blocks still to be written; the next one is at index blockedMessages.Length -
		/// blockedMessageCount, e.g. with 3 blocks and a count of 2 the next is index 1.
		/// </summary>
		[ComVisible(false)]
		private int blockedMessageCount = 0;
		[ComVisible(false)]
		private IMessage[] blockedMessages = null;
		/// <summary>
		/// Retry limit set through SendRetryCount, where 0 turns resends off;
		/// sendRetryCountInternal counts attempts and is reset to 1 by sends that arm a timeout.
		/// </summary>
		[ComVisible(false)]
		private uint sendRetryCount = 0;
		[ComVisible(false)]
		private uint sendRetryCountInternal = 0;
		/// <summary>
		/// Flags of the last write, kept so that a retry repeats the same write mode.
		/// </summary>
		[ComVisible(false)]
		private bool _waitAnswer = false;
		[ComVisible(false)]
		private bool _armTimeout = false;
		[ComVisible(false)]
		private bool logging = false;
		/// <summary>
		/// Clone handed to OnDataSended when a retry or block write is reported.
		/// </summary>
		[ComVisible(false)]
		private IMessage lastSentMessage = new Message();
		[ComVisible(false)]
		private bool isOneBlockedMessage = false;
		#endregion

		#region Metodi interni
		/// <summary>
		/// Instances come from CoreFactory.GetCore; the two subscriptions route all device traffic
		/// and errors into this class.
		/// </summary>
		internal Core()
		{
			serialDevice = new SerialIO();
			serialDevice.OnInternalDataReceived += new Serial.SerialIO.OnInternalDataReceivedEventHandler(serialDevice_OnInternalDataReceived);
			serialDevice.OnInternalError += new Serial.SerialIO.OnInternalErrorEventHandler(serialDevice_OnInternalError);
		}
		#endregion

		#region Metodi privati
		/// <summary>
		/// CommandController.TryParse picks a typed message from FT, FC and PD, falling back to a
		/// plain Message; the frame's fields are then copied in, and the message kind is recognised
		/// below through its ToString text.
		/// </summary>
		[ComVisible(false)]
		private void serialDevice_OnInternalDataReceived(SerialIO.MessageDataStruct messageReceived)
		{
			object message=null;

			message = CommandController.TryParse(messageReceived.fieldFT, messageReceived.fieldFC, messageReceived.fieldPD);
			if (message == null)
			    message = new Message();

			((IParse)message).FieldFT = messageReceived.fieldFT;
			((IParse)message).FieldFC = messageReceived.fieldFC;
			((IParse)message).FieldPD = messageReceived.fieldPD;
			if (messageReceived.fieldINFO != null)
				((IMessage)message).FieldINFO = messageReceived.fieldINFO;
			((IMessage)message).FieldFCS = messageReceived.fieldFCS;

			#region gestione del RetrySend (if message==NAck)
			// A negative acknowledgement first resends messageData while attempts remain: with
			// SendRetryCount 3 the counter goes 1→2→3 over two resends, and the third Nack falls
			// through; the return means a retried Nack raises no event.
			if (((IMessage)message).ToString() == "ExecuteNack")
			{
				if (sendRetryCount != 0)
				{
					if (sendRetryCountInternal < sendRetryCount)
					{
						sendRetryCountInternal++;
						RetrySendMessageInternal(_waitAnswer, _armTimeout);
						
						return;
					}
				}
				// Nack all'ultimo blocco (quello a un blocco precedente è gestito nel blocked message)
				if ((blockedMessages != null) && (blockedMessageCount == 0))
				{
					if (OnBlockedMessagesEndSendingEvent != null)
						OnBlockedMessagesEndSendingEvent(false);
					blockedMessageCount = 0;
					blockedMessages = null;
				}

			}
			#endregion

			if (blockedMessageCount > 0)
			{
				#region gestione del blocked message
				// Each positive acknowledgement writes the next block, with no wait for an answer
				// and a timeout armed, and resets the retry counter to 1; this acknowledgement is
				// not raised through OnDataReceived.
				if (((IMessage)message).ToString() == "ExecuteAck")
				{
					messageData.fieldFT=((Nit.Pelsario.Comm.Command.Message)
						blockedMessages[blockedMessages.Length - blockedMessageCount]).FieldFT;
					messageData.fieldFC=((Nit.Pelsario.Comm.Command.Message)
						blockedMessages[blockedMessages.Length - blockedMessageCount]).FieldFC;
					messageData.fieldPD=((Nit.Pelsario.Comm.Command.Message)
						blockedMessages[blockedMessages.Length - blockedMessageCount]).FieldPD;
					messageData.fieldINFO = ((Nit.Pelsario.Comm.Command.Message)
						blockedMessages[blockedMessages.Length - blockedMessageCount]).FieldINFO;
					messageData.fieldFCS=((Nit.Pelsario.Comm.Command.Message)
						blockedMessages[blockedMessages.Length - blockedMessageCount]).FieldFCS;
					lastSentMessage = (Nit.Pelsario.Comm.Command.Message)blockedMessages[blockedMessages.Length - blockedMessageCount].Clone();
					blockedMessageCount--;
					_waitAnswer = false;
					_armTimeout = true;
					serialDevice.Write(messageData, false, true, false, false);
					if (OnDataSendedEvent != null)
					    OnDataSendedEvent(lastSentMessage);
					sendRetryCountInternal = 1;

				}
				else if (((IMessage)message).ToString() == "ExecuteNack")
				{
					if (OnBlockedMessagesEndSendingEvent != null)
						OnBlockedMessagesEndSendingEvent(false);
					blockedMessageCount = 0;
					blockedMessages = null;
					if (((Message)message).ValidateFCS())
					{
						if (OnDataReceivedEvent != null)
						  OnDataReceivedEvent(message);
					}
					else
					{
						if (OnErrorEvent != null)
						    OnErrorEvent(Error.BadChecksum);
					}
				}
				#endregion

			}
			else
			{
				#region gestione NON blockedMessage
				// Marks later retries to arm a timeout, matching what the device expects after
				// this reply.
				if (((IMessage)message).ToString() == "ExecuteAckCont")
				{
					_armTimeout = true;
				}
				if (((Message)message).ValidateFCS())
				{
					if (OnDataReceivedEvent != null)
						OnDataReceivedEvent(message);
					// With blockedMessages still set and no blocks left, this acknowledgement
					// belongs to the last block, so the end of the sequence is reported after the
					// reply itself.
					if (((IMessage)message).ToString() == "ExecuteAck")
					{
						if ((blockedMessages != null)&&(blockedMessages.Length>0))
						{
							if (blockedMessageCount == 0)
							{
								if (OnBlockedMessagesEndSendingEvent != null)
								{
									OnBlockedMessagesEndSendingEvent(true);
									// A subscriber may start a new block send from inside the
									// event, which sets blockedMessageCount again; the return
									// happens only when it did not.
									if (blockedMessageCount == 0)
										return;
								}
							}

						}

					}

				}
				else
				{
					if (OnErrorEvent != null)
					    OnErrorEvent(Error.BadChecksum);
				}
				#endregion

			}
		}
		/// <summary>
		/// Timeouts are resent under the same counter rules as a Nack; other errors, and timeouts
		/// once retries are used up, go to OnError.
		/// </summary>
		[ComVisible(false)]
		private void serialDevice_OnInternalError(Serial.SerialIO.ComunicationError error)
		{
			Error e = (Error)error;
			if ((e == Error.RXTimeout) || (e == Error.TXTimeout))
			{
				if (sendRetryCount != 0)
				{
					if (sendRetryCountInternal < sendRetryCount)
					{
						sendRetryCountInternal++;
						RetrySendMessageInternal(_waitAnswer, _armTimeout);

						return;
					}
				}
			}

			if (OnErrorEvent != null)
				OnErrorEvent(e);
		}

		/// <summary>
		/// Rewrites messageData under coreLock with the stored flags and reports lastSentMessage;
		/// any exception gives false.
		/// </summary>
		[ComVisible(false)]
		private bool RetrySendMessageInternal(bool waitAnswer, bool armTimeout)
		{
			try
			{
				Monitor.Enter(coreLock);
				bool b = serialDevice.Write(messageData, waitAnswer, armTimeout, false, false);
				if (OnDataSendedEvent!=null)
					OnDataSendedEvent(lastSentMessage);
				return b;
			}
			catch
			{
			}	
			finally
			{
				Monitor.Exit(coreLock);
			}
			return false;
		}
		/// <summary>
		/// Cancels any block sequence, copies the message into messageData and writes it; returns
		/// false when not connected or when anything throws, including a message that is not a
		/// Message.
		/// </summary>
		[ComVisible(false)]
		private bool SendMessageInternal(object message, bool setupRetry)
		{
			try
			{
				Monitor.Enter(coreLock);
				//Invio di un normale messaggio
				blockedMessageCount = 0;
				blockedMessages = null;
				bool waitAnswer = false, armTimeout = false;
				bool _ret;


				if (isConnected)
				{
					messageData.fieldFT = ((Message)message).FieldFT;
					messageData.fieldFC = ((Message)message).FieldFC;
					messageData.fieldPD = ((Message)message).FieldPD;
					messageData.fieldINFO = ((Message)message).FieldINFO;
					messageData.fieldFCS = ((Message)message).FieldFCS;
					if (messageData.fieldFT == ASK)
						waitAnswer = true;
					// FieldFC must have at least one byte. A first FC byte above 1 always arms a
					// timeout and resets retries; exactly 1 arms one only with INFO present, e.g.
					// FC[0] = 1 with null INFO writes without a timeout.
					if (messageData.fieldFC[0] > 1)
					{
						armTimeout = true;
						if (setupRetry)
							sendRetryCountInternal = 1;
					}
					else
						if (messageData.fieldFC[0] == 1)
							if (messageData.fieldINFO != null)
								armTimeout = true;

					
					_waitAnswer = waitAnswer;
					_armTimeout=armTimeout;
					_ret=serialDevice.Write(messageData, waitAnswer, armTimeout, false, false);
					// Stored before the event so later retries report the same message.
					lastSentMessage = ((IMessage)message).Clone();
					if (OnDataSendedEvent != null)
						OnDataSendedEvent((Message)message);

					return _ret;
				}
			}
			catch
			{
			}
			finally
			{
				Monitor.Exit(coreLock);
			}
			return false;
		}
		/// <summary>
		/// Splits the message, writes the first block and leaves the rest to the acknowledgement
		/// handler; unlike the single path, exceptions are rethrown, such as the buffer-size
		/// exception from GetBlockMessages.
		/// </summary>
		[ComVisible(false)]
		private bool SendBlockedMessageInternal(object message, int maxByteToSend, bool setupRetry)
		{
			try
			{
				Monitor.Enter(coreLock);

				//Controllo se ci sono blocchi e se è blocked message controllo la dimensione INFO

				blockedMessages = GetBlockMessages((IMessage)message, maxByteToSend);
				blockedMessageCount = blockedMessages.Length;
				if (blockedMessageCount > 0)
				{
					bool waitAnswer = false;
					bool armTimeout = false;

					if (isConnected)
					{
						messageData.fieldFT =
							((Nit.Pelsario.Comm.Command.Message)
							blockedMessages[0]).FieldFT;
						messageData.fieldFC =
							((Nit.Pelsario.Comm.Command.Message)
							blockedMessages[0]).FieldFC;
						messageData.fieldPD =
							((Nit.Pelsario.Comm.Command.Message)
							blockedMessages[0]).FieldPD;
						messageData.fieldINFO =
							((Nit.Pelsario.Comm.Command.Message)
							blockedMessages[0]).FieldINFO;
						messageData.fieldFCS =
							((Nit.Pelsario.Comm.Command.Message)
							blockedMessages[0]).FieldFCS;
						if (messageData.fieldFT == ASK)
							waitAnswer = true;
						// Unlike SendMessageInternal, a first FC byte of exactly 1 never arms a
						// timeout here.
						if (messageData.fieldFC[0] > 1)
						{
							armTimeout = true;
							if (setupRetry)
								sendRetryCountInternal = 1;

						}
						// Decremented before the write so that the next acknowledgement selects
						// the second block; a one-block message leaves 0, and its acknowledgement
						// then ends the sequence.
						blockedMessageCount--;
						_waitAnswer = waitAnswer;
						_armTimeout=armTimeout;
						bool _ret = serialDevice.Write(messageData, waitAnswer, armTimeout, false, false);
						lastSentMessage = ((Message)blockedMessages[0]).Clone();
						if (OnDataSendedEvent != null)
							OnDataSendedEvent(lastSentMessage);

						return _ret;
					}
				}	
			}
			catch
			{
				throw;
			}
			finally
			{
				Monitor.Exit(coreLock);
			}
			return false;
		}
		/// <summary>
		/// Produce un array di messaggi da mandare alla seriale
		/// Il procedimento consiste nello scorrere il campo INFO e suddividerlo in base alla lunghezza di MAXINFO
		/// </summary>
		[ComVisible(false)]
		private IMessage[] GetBlockMessages(IMessage completeMessage, int maxByteToSend)
		{
			List<IMessage> messages = null;
			isOneBlockedMessage = false;
			// The message goes out unchanged when it has no INFO or its serialized form fits in
			// maxByteToSend.
			if (!((completeMessage.FieldINFO != null) && (completeMessage.ToByteArray().Length > maxByteToSend)))
			{
				//Qui se l'INFO non deve essere blocked torno solo il messaggio
				isOneBlockedMessage = true;
				messages = new List<IMessage>();
				messages.Add(completeMessage);
				return messages.ToArray();
			}

			//Lunghezza del campo INFO del completeMessage (Spec Apertura Seriale pag.34)
			//Definiamo l'OVERHEAD del messaggio come:
			// campo FT + campo FC + 5BYTE DEL CAMPO PD + 2 BYTE FCS
			int overhead = 1 + completeMessage.FieldFC.Length + 5 + 2;
			if (maxByteToSend <= overhead)
				throw new Exception("It's impossible to send message for the buffer = " + maxByteToSend + ". The buffer can not equal or smaller of 10 byte.");
						
			int lenFieldINFO = completeMessage.FieldINFO.Length;
			// The comparison is strict: with capacity 41, an INFO of exactly 41 bytes goes on to
			// become a single block with rewritten PD and FCS.
			if(lenFieldINFO<(maxByteToSend-overhead))
			{
				//Qui se l'INFO non deve essere blocked torno solo il messaggio
				messages = new List<IMessage>();
				messages.Add(completeMessage);
				return messages.ToArray();
			}

			//Prelevo la prima parte del campo PD,(il secondo byte)
			//SPEC API[pag 31]: P = 0 per un messaggio di testa  P = 1 per un messaggio 
			//di corpo  P = 2 per un messaggio di coda  P = 3 reservered, only for local communication
			byte pField = completeMessage.FieldPD[0];
			#region Calcolo del numero di messaggi necessari
			int rem;
			int blockMessageCount = Math.DivRem(lenFieldINFO, maxByteToSend - overhead, out rem);
			List<int> blockInfoLengths = null;
			if(rem>0)
				blockMessageCount++;
			
			blockInfoLengths = new List<int>(blockMessageCount);
			for (int i = 0; i < blockMessageCount-1; i++)
			{
				blockInfoLengths.Add(maxByteToSend-overhead);
			}
			if(rem>0)
				blockInfoLengths.Add(rem);
			else
				blockInfoLengths.Add(maxByteToSend - overhead);

			#endregion

			messages = new List<IMessage>(blockMessageCount);
			int iMaster = 0;
			//Produzioni dei messaggi
			for (int iBlock = 0; iBlock < blockMessageCount; iBlock++)
			{
				Message m = new Message();
				m.FieldFT = completeMessage.FieldFT;// l'original FT
				m.FieldFC = completeMessage.FieldFC;
				m.FieldINFO = new byte[blockInfoLengths[iBlock]];
				m.FieldPD = new byte[5];
				m.FieldPD[0] = (byte)(0x10 + pField);//pField Fisso
				
				//mPresenta il numero di messaggi rimanenti da processare dal messaggio di testa Fisso
				int remainingMessage = blockMessageCount - iBlock;
				// PD[1..2] hold the blocks remaining counting this one, high byte first, e.g. 3,
				// 2, 1; PD[3..4] hold this block's INFO length the same way.
				m.FieldPD[1] = (byte)(((remainingMessage & 0xFF00) >> 8));
				m.FieldPD[2] = (byte)(remainingMessage & 0x00FF);

				//Il parametro N: lunghezza del campo INFO Variabile
				int n = blockInfoLengths[iBlock];
				m.FieldPD[3] = (byte)(((n & 0xFF00) >> 8));
				m.FieldPD[4] = (byte)(n & 0x00FF);

				//Assegno il campo INFO corretto
				for (int i = 0; i < blockInfoLengths[iBlock]; i++)
				{
					// iMaster walks the original INFO across all blocks, so the blocks concatenate
					// back to it.
					m.FieldINFO[i] = completeMessage.FieldINFO[iMaster];
					iMaster++;
				}

				//calcolo il field FCS
				m.CalculateFCS();
				messages.Add(m);
			}
			//Ritorno il BlocMessagei
			return messages.ToArray();
		}
		#endregion

		#region Eventi, delegazioni

		// Eventi definiti nell'interfaccia dei sink (ICoreEvents)
		[ComVisible(false)]
		private OnDataReceivedEventHandler OnDataReceivedEvent;
		[ComVisible(false)]
		private OnDataSendedEventHandler OnDataSendedEvent;
		[ComVisible(false)]
		private OnErrorEventHandler OnErrorEvent;
		[ComVisible(false)]
		private OnBlockedMessagesEndSendingEventHandler OnBlockedMessagesEndSendingEvent;

		/// <summary>
		/// Each public event wraps a private delegate, and add and remove are synchronized on the
		/// Core instance.
		/// </summary>
		[DispId(12)]
		public event OnDataReceivedEventHandler OnDataReceived
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnDataReceivedEvent		+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnDataReceivedEvent		-= value;
			}
		}
		[DispId(13)]
		public event OnDataSendedEventHandler OnDataSended
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnDataSendedEvent		+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnDataSendedEvent		-= value;
			}
		}
		[DispId(14)]
		public event OnErrorEventHandler OnError
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnErrorEvent		+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnErrorEvent		-= value;
			}
		}
		[DispId(15)]
		public event OnBlockedMessagesEndSendingEventHandler OnBlockedMessagesEndSending
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				OnBlockedMessagesEndSendingEvent		+= value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				OnBlockedMessagesEndSendingEvent		-= value;
			}
		}

		#endregion

		#region Api Exposed
		[DispId(5)]
		public bool IsConnected
		{
			get{ return isConnected;}
		}
		[DispId(6)]
		public int SendRetryCount
		{
			// Write-only. Since the counter starts at 1, a value of n allows n-1 resends after a
			// send that reset it.
			set{ sendRetryCount = (uint)value;}
		}		

		[DispId(7)]
		public void SetupConfiguration(string configXML)
		{
			this.configXML = configXML;
		}

		[DispId(8)]
		public bool Open(string deviceName, bool logging)
		{
			this.logging = logging;
			if (logging)
				Nit.CalraVia.Common.Logger.Log.Open("PelsaRio", Assembly.GetExecutingAssembly().GetName().Version.Major, Assembly.GetExecutingAssembly().GetName().Version.Minor, Assembly.GetExecutingAssembly().GetName().Version.Build);
			isConnected = serialDevice.OpenConnection(deviceName, configXML);
			return isConnected;
		}

		[DispId(9)]
		public bool Close()
		{
			isConnected = false;
			bool b= serialDevice.CloseConnection();
			if (logging)
				Nit.CalraVia.Common.Logger.Log.Close();
			return b;
			
		}
		[DispId(10)]
		public bool SendMessage([In]object message)
		{
			return SendMessageInternal(message, true);
		}
		[DispId(11)]
		public bool SendBlockedMessage([In]object message, int maxByteToSend)
		{
			return SendBlockedMessageInternal(message, maxByteToSend, true);
		}

		#endregion
	}
}
