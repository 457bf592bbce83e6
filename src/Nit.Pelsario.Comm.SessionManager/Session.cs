using System;

using System.Collections.Generic;
using System.Linq;

using Nit.Pelsario.Comm.Core;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.CommandManager;

using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.SessionManager
{
    /// <summary>
    /// Represent a Session, it contains the queue of the Command object 
    /// not yet executed and it's used for executing them all
    /// </summary>
    [Guid("362F22D9-985F-4e03-A5EA-D4C60A3D9CAB")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Session
    {
        // Event handler for internal session result
        [Guid("2A958C2C-15EB-4680-8540-14B1D3AFF8DC")]
        public delegate void OnInternalSessionResultEventHandler(Session sessionResult);
        [DispId(5)]
        public event OnInternalSessionResultEventHandler OnInternalSessionResult;

        // Event handler for internal session error
        [Guid("B2766F85-8E51-41b9-BFB1-DDF08ED6D8A4")]
        public delegate void OnInternalSessionErrorEventHandler(Core.Core.Error error);
        [DispId(6)]
        public event OnInternalSessionErrorEventHandler OnInternalSessionError;

        /// <summary>
        /// Items are removed as they are sent or matched, so a session runs once; Macro rebuilds a
        /// new Session for each run.
        /// </summary>
        [ComVisible(false)]
        private Queue<SessionItem> messageQueue = null;
        /// <summary>
        /// Records, in order, the messages actually sent and received. This is what result events
        /// deliver, also after a Nack or a failed validation.
        /// </summary>
        [ComVisible(false)]
        private Session responseSession = null;

        private string name;

        [ComVisible(false)]
        public Queue<SessionItem> CommandsQueue
        {
            get { return messageQueue; }
        }

        [DispId(1)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Initialize the session object
        /// </summary>
        /// <param name="name">The name of the session</param>
        [DispId(2)]
        public void Init(string name)
        {
            Name = name;
            messageQueue = new Queue<SessionItem>();
            // core is static, so every Init, including the one for each response session, replaces
            // it for all sessions.
            core = CoreFactory.GetCore();
        }

        /// <summary>
        /// Sets the parameters to start a new session
        /// </summary>
        /// <param name="name">Name of the session</param>
        public Session(string name)
        {
            Init(name);
        }

        /// <summary>
        /// Blank session constructor
        /// </summary>
        public Session()
        {            
        }

        /// <summary>
        /// Starts a session.
        /// Takes the first command from the queue and sends it.
        /// </summary>
        [ComVisible(false)]
        public bool Execute()
        {
            // Returns false only when not connected, before any handler is attached. Every other
            // path returns true, even if the first send fails.
            try
            {
                Message command;

                // Check connection
                if (!core.IsConnected)
                    return false;

                // Set network events for data received and error
                core.OnDataReceived += new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                // Handlers go on before the first send so its reply is not missed. Every path that
                // ends the session removes both.
                core.OnError += new Core.Core.OnErrorEventHandler(core_OnError);

                // An empty queue, or one whose head is an Input item, sends nothing and leaves the
                // session waiting for incoming messages.
                responseSession = new Session(string.Empty);
                // 1) Take the first command from the queue
                if(messageQueue.Count > 0)
                {
                    // If the command to be executed is an output, send it
                    if (messageQueue.Peek().Direction == SessionItem.DirectionType.Output)
                    {                        
                        // Take the command from the queue and send it
                        command = (Message)messageQueue.Dequeue().Message;

                        // Add the command to the response Session
                        responseSession.AddCommand(command, SessionItem.DirectionType.Output);

                        // A failed send only detaches the handlers; no result or error event is
                        // raised.
                        if(!core.SendMessage(command))
                        {
                            core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                            core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Compare two bytes array
        /// </summary>
        /// <param name="array1">First array</param>
        /// <param name="array2">Second array</param>
        /// <returns>True if the arrays are the same</returns>
        [ComVisible(false)]
        private bool ByteArrayCompare(byte[] array1, byte[] array2)
        {
            // Neither array may be null, since Length is read on both.
            if (array1.Length == array2.Length)
            {
                for (int i = 0; i < array1.Length; i++)
                {
                    if (array1[i] != array2[i])
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// This function is called after the ExecuteAck and ExecuteNack.
        /// It will check the message received and the message in queue.
        /// If everything is fine it will send the next message on stack,
        /// or terminate the session (if the stack is empty).
        /// </summary>
        /// <param name="messageReceived">Message received as response</param>
        [ComVisible(false)]
        private void core_OnDataReceived(object messageReceived)
        {
            // Acks and Nacks are recognised by their ToString text. A Nack ends the session with a
            // result, not an error.
            try
            {
                // Check if the message is a Nack, so the session has to be terminated.
                if (((IMessage)messageReceived).ToString().IndexOf("ExecuteNack") >= 0)
                {
                    // Fire event result
                    if (OnInternalSessionResult != null)
                        OnInternalSessionResult(responseSession);

                    // core is shared, so a session left subscribed would keep handling messages
                    // meant for later sessions.
                    core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                    core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                    return;
                }

                // Check if the message is a Ack
                if (((IMessage)messageReceived).ToString().IndexOf("ExecuteAck") >= 0)
                {
                    // Ack received on the second loop
                    // verify if there's Commands to execute
                    if (messageQueue.Count > 0)
                    {
                        // If the command to be executed is an output, send it
                        if (messageQueue.Peek().Direction == SessionItem.DirectionType.Output)
                        {
                            // Take the command from the queue and send it
                            Message command = (Message)messageQueue.Dequeue().Message;

                            // Add the command to the response Session
                            responseSession.AddCommand(command, SessionItem.DirectionType.Output);

                            // After an Ack only an Output head is sent. An Input head waits for
                            // that message, and an empty queue ends the session with a result.
                            if (!core.SendMessage(command))
                            {
                                core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                                core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                            }
                        }
                    }
                    else
                    {
                        // There's no command to be sent, close the session                    
                        if (OnInternalSessionResult != null)
                            OnInternalSessionResult(responseSession);

                        core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                        core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                    }

                    return;
                }                

                // For other Command is necessary to check the order and the parsing values
                bool mismatch = false;

                // Any other message must match the head item, which must be an Input, on FT, FC
                // and PD; INFO is not compared.
                if (messageQueue.Count > 0)
                {
                    if (messageQueue.Peek().Direction == SessionItem.DirectionType.Input)
                    {
                        // Check FT field
                        if (((IParse)messageQueue.Peek().Message).FieldFT != ((Message)messageReceived).FieldFT)
                            mismatch = true;

                        // Check FC field
                        if (!ByteArrayCompare(((IParse)messageQueue.Peek().Message).FieldFC, ((Message)messageReceived).FieldFC))
                            mismatch = true;

                        // Check PD field
                        if (!ByteArrayCompare(((IParse)messageQueue.Peek().Message).FieldPD, ((Message)messageReceived).FieldPD))
                            mismatch = true;
                    }
                    else
                        mismatch = true;
                }
                else
                    mismatch = true;

                // A mismatch ends the session with ParseMessageFail, and the message is not
                // acknowledged.
                if (mismatch)
                {
                    // Session ERROR: the message sequence is wrong, close the session
                    if (OnInternalSessionError != null)
                        OnInternalSessionError(Core.Core.Error.ParseMessageFail);

                    core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                    core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                }
                else
                {
                    // Remove the expected command from the queue
                    SessionItem expected = messageQueue.Dequeue();
                    Message command;
                    // The message is recorded before Validate runs, so the callback finds it as
                    // the last entry of responseSession.
                    responseSession.AddCommand((Message)messageReceived, SessionItem.DirectionType.Input);

                    bool validate = true;

                    // First update the session (if validate event is not null)
                    if (expected.Validate != null)
                    {
                        // Validate returning false ends the session early with a result, but the
                        // message is still acknowledged.
                        if(!expected.Validate(responseSession))
                            validate = false;
                    }

                    // Validate FALSE
                    if (!validate)
                    {
                        // Fire event result
                        if (OnInternalSessionResult != null)
                            OnInternalSessionResult(responseSession);

                        core.SendMessage((Message)CommandController.CommandsList["ExecuteAck"].Clone());

                        core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                        core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                    }
                    // Validate TRUE
                    else
                    {
                        // Once the Ack is sent, an Output head is sent at once, an Input head
                        // waits for the next message, and an empty queue ends with a result.
                        if (!core.SendMessage((Message)CommandController.CommandsList["ExecuteAck"].Clone()))
                        {
                            core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                            core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                        }
                        else
                        {
                            // Check the queue for other messages
                            if (messageQueue.Count > 0)
                            {
                                if (messageQueue.Peek().Direction == SessionItem.DirectionType.Output)
                                {
                                    // Take the command from the queue and send it
                                    command = (Message)messageQueue.Dequeue().Message;
                                    responseSession.AddCommand(command, SessionItem.DirectionType.Output);

                                    if (!core.SendMessage(command))
                                    {
                                        core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                                        core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                                    }
                                }
                            }
                            else
                            {
                                // Fire event result
                                if (OnInternalSessionResult != null)
                                    OnInternalSessionResult(responseSession);

                                core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
                                core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        [ComVisible(false)]
        private void core_OnError(Core.Core.Error error)
        {
            // Any core error ends the session: subscribers get it first, then both handlers
            // detach.
            if (OnInternalSessionError != null)
                OnInternalSessionError(error);

            core.OnDataReceived -= new Core.Core.OnDataReceivedEventHandler(core_OnDataReceived);
            core.OnError -= new Core.Core.OnErrorEventHandler(core_OnError);
        }

        [ComVisible(false)]
        private static Core.Core core = null;

        /// <summary>
        /// Add a command in the session
        /// </summary>
        /// <param name="message">Message to be added at the session</param>
        /// <param name="direction">Direction to use for insert</param>
        /// <returns>The SessionItem object added at the sessison's queue</returns>
        [DispId(3)]
        public SessionItem AddCommand(IMessage message, SessionItem.DirectionType direction)
        {
            SessionItem sessionItem = new SessionItem(message.Clone(), direction);
            messageQueue.Enqueue(sessionItem);
            return sessionItem;
        }

        /// <summary>
        /// Add a Command in the session starting with the type
        /// </summary>
        /// <param name="messageType">Command Type</param>
        /// <param name="direction">Direction to use for insert</param>
        /// <returns>The SessionItem object added at the sessison's queue</returns>
        [DispId(4)]
        public SessionItem AddCommandFromType(string messageType, SessionItem.DirectionType direction)
        {
            SessionItem sessionItem = null;

            try
            {
                // An unknown type name throws a plain Exception, not KeyNotFoundException.
                Message message = (Message)CommandController.CommandsList[messageType].Clone();
                sessionItem = new SessionItem(((IMessage)message).Clone(), direction);
                messageQueue.Enqueue(sessionItem);
                return sessionItem;
            }
            catch (KeyNotFoundException)
            {
                throw new Exception("Unknown command type");
            }
        }
    }
}
