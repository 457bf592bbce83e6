/*
 * Builds Session objects, either empty by name or from an XML description, and runs them one at a
 * time. CreateSessionFromXml resolves each child of the session element to a frame or answer
 * definition, clones the matching command template and queues it with its direction. Execute sets
 * a busy flag, subscribes to the session's internal result and error events, and starts it. When
 * either event arrives, the handler clears the flag, detaches from the session and forwards the
 * outcome through the public events that COM clients receive via ISessionControllerEvents.
 */
using System;

using System.Linq;

using Nit.Pelsario.Comm.Core;
using Nit.Pelsario.Comm.Command;
using Nit.Pelsario.Comm.CommandManager;

using System.Runtime.InteropServices;
using System.Xml;

namespace Nit.Pelsario.Comm.SessionManager
{
    [Guid("795CB266-DDC6-4218-B57B-9D5C7E9AC2D1")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(ISessionControllerEvents))]
    public class SessionController
    {
        // Event handler for session result
        [Guid("F80CE1A4-95DC-4c8b-AD9E-38D42E0BC8BD")]
        public delegate void OnSessionResultEventHandler(Session sessionResult);
        [DispId(7)]
        public event OnSessionResultEventHandler OnSessionResult;

        // Event handler for session error
        [Guid("7235A2D5-0F66-4750-98B8-0B54FBEBE6B1")]
        public delegate void OnSessionErrorEventHandler(Core.Core.Error error);
        [DispId(8)]
        public event OnSessionErrorEventHandler OnSessionError;

        /// <summary>
        /// True from the moment Execute accepts a session until that session reports a result or
        /// error, or fails to start; it is the only guard against running two sessions at once.
        /// </summary>
        [ComVisible(false)]
        private bool sessionInExecution = false;
        /// <summary>
        /// Holds the session that was started so the handlers can detach from it; the result event
        /// carries the session's separate response session, so its argument cannot be used for
        /// that.
        /// </summary>
        [ComVisible(false)]
        private Session sessionObjInExecution = null;

        /// <summary>
        /// Flag thats indicate if a session is already in execution
        /// </summary>
        [DispId(3)]
        public bool SessionInExecution
        {
            // Read-only to callers; only Execute and the two internal handlers change the flag.
            get { return sessionInExecution; }            
        }
        
        /// <summary>
        /// CTOR
        /// </summary>
        public SessionController()
        {
        }

        /// <summary>
        /// It will create a new session
        /// </summary>
        /// <param name="name">Session name, session unique identifier</param>
        /// <returns>Session object</returns>
        [DispId(4)]
        public Session CreateSession(string name)
        {
            // The new session has an empty command queue and is not tracked by the controller;
            // nothing checks the name for uniqueness.
            return new Session(name);
        }

        /// <summary>
        /// Create a session starting from an XML
        /// </summary>
        /// <param name="xml">Xml used to create the session</param>
        /// <returns>Session object</returns>
        [DispId(5)]
        public Session CreateSessionFromXml(string xml)
        {
            // Starts with an empty name and queue; the name is replaced from the XML, and an empty
            // input returns this empty session unchanged.
            Session session = new Session(string.Empty);
            string messageName;

            // cc is reused for each lookup: first the frame or answer definition, then its ft, fc
            // and pd child elements.
            XmlNode node, cc;
            XmlNodeList sessionNodes;

            // FT
            byte ft = 0x00;

            // FC - variable length
            byte[] fc = null;

            // PD - variable length
            byte[] pd = null;

            // info holds the bytes parsed from the inner text of a pd element and is written into
            // the message's INFO field.
            byte[] info = null;

            int i, j;

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external resources such as DTDs or entities
            // referenced by the XML.
            doc.XmlResolver = null;
            try
            {
                // A null or empty string skips parsing, so the caller gets a session with an empty
                // name and no commands.
                if (!string.IsNullOrEmpty(xml))
                {
                    // Parse XML for commands
                    doc.LoadXml(xml);

                    // Without validate from schema
                    if (doc != null)
                    {
                        node = doc.DocumentElement;
                        // The first session element anywhere in the document supplies the name; a
                        // missing element or name attribute makes this line throw.
                        session.Name = node.SelectSingleNode(string.Format("//session")).Attributes["name"].Value;

                        // Get a node list of the commands in session
                        sessionNodes = node.SelectNodes(string.Format("//session/*"));

                        // Each child element is a reference: its element name selects the
                        // definition type and its inner text the id. For example, a child named x
                        // with text 3 looks up //frames/x[id='3'] first, then //answers/x[id='3'].
                        foreach (XmlNode n in sessionNodes)
                        {
                            // Search command by name
                            cc = doc.SelectSingleNode(string.Format("//frames/{0}[id='{1}']", n.Name, n.InnerText));
                            // When no frame matches, the same reference is resolved under answers.
                            // If neither matches, cc stays null and reading its name attribute
                            // throws.
                            if (cc == null)
                            {
                                // Search command by name
                                cc = doc.SelectSingleNode(string.Format("//answers/{0}[id='{1}']", n.Name, n.InnerText));

                                // Command name
                                messageName = cc.Attributes["name"].Value;

                                // Create the object by command name
                                Message m = (Message)CommandController.CommandsList[messageName].Clone();
                                // Starts from the template's FT value, so an answer whose ft
                                // element is empty keeps it.
                                ft = m.FieldFT;

                                // For answers, the ft, fc and pd elements are looked up directly
                                // by path rather than by iterating children, so each must exist or
                                // the InnerText or attribute access throws.
                                cc = doc.SelectSingleNode(string.Format("//answers/{0}[id='{1}']/ft", n.Name, n.InnerText));
                                string fts = cc.InnerText;
                                if (!string.IsNullOrEmpty(fts))
                                {
                                    // The text is parsed as hexadecimal, so "1A" gives 26; more
                                    // than two significant digits overflow a byte and throw.
                                    ft = Convert.ToByte(fts, 16);
                                }

                                cc = doc.SelectSingleNode(string.Format("//answers/{0}[id='{1}']/fc", n.Name, n.InnerText));
                                string fcs = cc.InnerText;
                                if (!string.IsNullOrEmpty(fcs))
                                {
                                    // Two hex digits make one byte: "0A1B" has length 4, gives a
                                    // 2-byte array and fills it with 0x0A and 0x1B. With an odd
                                    // length such as "ABC", the last Substring(2, 2) runs past the
                                    // end and throws.
                                    fc = new byte[fcs.Length / 2];

                                    for (j = 0, i = 0; i < fcs.Length; j++, i += 2)
                                    {
                                        fc[j] = Convert.ToByte(fcs.Substring(i, 2), 16);
                                    }
                                }
                                else
                                    fc = null;

                                cc = doc.SelectSingleNode(string.Format("//answers/{0}[id='{1}']/pd", n.Name, n.InnerText));
                                // For pd, the bytes come from the val attribute, while the
                                // element's inner text is parsed separately below as the INFO
                                // bytes.
                                string pds = cc.Attributes["val"].Value;

                                if (!string.IsNullOrEmpty(pds))
                                {
                                    pd = new byte[pds.Length / 2];

                                    for (j = 0, i = 0; i < pds.Length; j++, i += 2)
                                    {
                                        pd[j] = Convert.ToByte(pds.Substring(i, 2), 16);
                                    }
                                }
                                else
                                    pd = null;

                                // The pd element's text is decoded with the same
                                // two-digits-per-byte rule and becomes the INFO field.
                                string infos = cc.InnerText;

                                if (!string.IsNullOrEmpty(infos))
                                {
                                    info = new byte[infos.Length / 2];

                                    for (j = 0, i = 0; i < infos.Length; j++, i += 2)
                                    {
                                        info[j] = Convert.ToByte(infos.Substring(i, 2), 16);
                                    }
                                }
                                else
                                    info = null;

                                // Only values that were actually parsed replace the template's
                                // fields, so empty fc, pd or INFO text leaves the cloned
                                // template's bytes in place.
                                m.FieldFT = ft;
                                if (fc != null)
                                    m.FieldFC = fc;
                                if (pd != null)
                                    m.FieldPD = pd;
                                if(info != null)
                                    m.FieldINFO = info;

                                // Only the exact, case-sensitive value "IN" queues the message as
                                // expected input; any other value queues it as output to send, and
                                // a missing direction attribute throws.
                                if (n.Attributes["direction"].Value == "IN")
                                    session.AddCommand(m, SessionItem.DirectionType.Input);
                                else
                                    session.AddCommand(m, SessionItem.DirectionType.Output);
                            }
                            else
                            {
                                // Frame definitions are walked child by child in document order,
                                // and the message is built only when a pd child is reached. Any ft
                                // and fc values must therefore come before pd to take effect, and
                                // a frame with no pd child adds nothing to the session.
                                messageName = cc.Attributes["name"].Value;
                                // Reads FT straight from the shared template without cloning,
                                // since it is only read here; the clone for the queued message is
                                // made when pd is reached.
                                ft = ((Message)CommandController.CommandsList[messageName]).FieldFT;

                                // Enumerating an XmlNode yields all its child nodes, including
                                // text and comments; nodes with other names match none of the
                                // branches and are passed over.
                                foreach (XmlNode ccChild in cc)
                                {
                                    // Sets ft for the message built at the next pd child; empty
                                    // text keeps the template's FT.
                                    if (ccChild.Name == "ft")
                                    {
                                        string fts = ccChild.InnerText;

                                        if (!string.IsNullOrEmpty(fts))
                                        {
                                            ft = Convert.ToByte(fts, 16);
                                        }
                                    }
                                    else
                                    {
                                        // fc is decoded with the same two-hex-digits-per-byte
                                        // rule; empty text sets it to null so the template's FC is
                                        // kept.
                                        if (ccChild.Name == "fc")
                                        {
                                            string fcs = ccChild.InnerText;

                                            if (!string.IsNullOrEmpty(fcs))
                                            {
                                                // Two hex digits per byte: "0A1B" fills a 2-byte
                                                // array with 0x0A and 0x1B.
                                                fc = new byte[fcs.Length / 2];

                                                for (j = 0, i = 0; i < fcs.Length; j++, i += 2)
                                                {
                                                    fc[j] = Convert.ToByte(fcs.Substring(i, 2), 16);
                                                }
                                            }
                                            else
                                                fc = null;                                            
                                        }
                                        else
                                        {
                                            // A pd child completes one message, so a frame with
                                            // several pd children queues one message per pd, each
                                            // with the ft and fc values seen so far.
                                            if (ccChild.Name == "pd")
                                            {
                                                // As for answers, the pd bytes come from the val
                                                // attribute and the inner text becomes INFO.
                                                string pds = ccChild.Attributes["val"].Value;

                                                if (!string.IsNullOrEmpty(pds))
                                                {
                                                    // "FF00" gives a 2-byte array holding 0xFF and 0x00;
                                                    // an odd length throws on the final two-character
                                                    // substring.
                                                    pd = new byte[pds.Length / 2];

                                                    for (j = 0, i = 0; i < pds.Length; j++, i += 2)
                                                    {
                                                        pd[j] = Convert.ToByte(pds.Substring(i, 2), 16);
                                                    }
                                                }
                                                else
                                                    pd = null;

                                                string infos = ccChild.InnerText;

                                                if (!string.IsNullOrEmpty(infos))
                                                {
                                                    // Decodes the pd element's text into INFO bytes with
                                                    // the same two-digits-per-byte rule.
                                                    info = new byte[infos.Length / 2];

                                                    for (j = 0, i = 0; i < infos.Length; j++, i += 2)
                                                    {
                                                        info[j] = Convert.ToByte(infos.Substring(i, 2), 16);
                                                    }
                                                }
                                                else
                                                    info = null;

                                                // Create the object by command name
                                                Message m = (Message)CommandController.CommandsList[messageName].Clone();
                                                // The clone keeps the shared template unchanged
                                                // while the parsed FT and any non-null fc, pd and
                                                // INFO bytes are written into this copy.
                                                m.FieldFT = ft;
                                                if (fc != null)
                                                    m.FieldFC = fc;
                                                if (pd != null)
                                                    m.FieldPD = pd;
                                                if (info != null)
                                                    m.FieldINFO = info;

                                                // The same direction rule applies as for answers:
                                                // "IN" means expected input, and anything else means
                                                // output.
                                                if (n.Attributes["direction"].Value == "IN")
                                                    session.AddCommand(m, SessionItem.DirectionType.Input);
                                                else
                                                    session.AddCommand(m, SessionItem.DirectionType.Output);
                                            }
                                        }
                                    }                                    
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing element or attribute or bad hex text, reaches the
                // caller, and no partly built session is returned.
                throw ex;
            }
            // The queued commands keep document order, which is the order Session.Execute sends
            // and expects them.
            return session;
        }

        /// <summary>
        /// Check if the session can start,
        /// check the flag sessionIsExecution, start the session and sets the sessionIsExecution flag to true
        /// </summary>
        /// <param name="session">Session object to be started</param>
        [DispId(6)]
        public bool Execute(Session session)
        {
            // Only one session may run per controller; a second call while the flag is set goes to
            // the exception below.
            if (!sessionInExecution)
            {
                // The flag is set before the session starts, so any Execute call made while this
                // session is running throws instead of starting a second one.
                sessionInExecution = true;

                // Set session events
                session.OnInternalSessionResult += new Session.OnInternalSessionResultEventHandler(session_OnInternalSessionResult);
                // Subscribing before session.Execute ensures no result or error raised while the
                // session runs is missed.
                session.OnInternalSessionError += new Session.OnInternalSessionErrorEventHandler(session_OnInternalSessionError);

                // Set result session
                sessionObjInExecution = session;

                // Execute the session; one that did not start leaves the controller free
                bool started = false;
                // The finally block rolls back the busy state and subscriptions when the session
                // does not start, whether session.Execute returns false or throws.
                try
                {
                    // True means the core was connected when the session started. The controller
                    // then stays busy until the session raises its result or error event.
                    started = session.Execute();
                    return started;
                }
                finally
                {
                    // When the session has started, its state is kept here; the internal handlers
                    // release it when the session ends.
                    if (!started)
                    {
                        sessionInExecution = false;
                        // A newly created delegate removes the earlier subscription because
                        // delegate removal compares the target object and method, not the delegate
                        // instance.
                        session.OnInternalSessionResult -= new Session.OnInternalSessionResultEventHandler(session_OnInternalSessionResult);
                        session.OnInternalSessionError -= new Session.OnInternalSessionErrorEventHandler(session_OnInternalSessionError);
                        sessionObjInExecution = null;
                    }
                }
            }
            else
            {
                // Callers can check SessionInExecution first to avoid this exception.
                throw new Exception("Another session is already running");
            }            
        }

        /// <summary>
        /// Releases the controller before forwarding the result, so a subscriber to OnSessionResult
        /// can call Execute again from inside the callback without hitting the busy exception.
        /// </summary>
        [ComVisible(false)]
        /// <summary>
        /// Fired by the session when it terminates the exection
        /// </summary>
        /// <param name="sessionResult">Session object result</param>
        private void session_OnInternalSessionResult(Session sessionResult)
        {
            try
            {
                // Unset the flag of SessionInExecution
                sessionInExecution = false;

                // The stored session is used for detaching, because sessionResult is the session's
                // separate response session, which the handlers were never attached to.
                if (sessionObjInExecution != null)
                {
                    // Remove events
                    sessionObjInExecution.OnInternalSessionResult -= new Session.OnInternalSessionResultEventHandler(session_OnInternalSessionResult);
                    sessionObjInExecution.OnInternalSessionError -= new Session.OnInternalSessionErrorEventHandler(session_OnInternalSessionError);
                    // Clearing the reference lets the finished session be collected and marks that
                    // no session is being tracked.
                    sessionObjInExecution = null;
                }

                // Fire event response
                if (OnSessionResult != null)
                    OnSessionResult(sessionResult);
            }
            catch (Exception ex)
            {
                // An exception thrown by an OnSessionResult subscriber passes back to the session
                // that raised the event.
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors the result handler, releasing the flag and subscriptions before forwarding, so
        /// an error subscriber can start a new session at once.
        /// </summary>
        [ComVisible(false)]
        /// <summary>
        /// Fired by the session when it terminates with an error
        /// </summary>
        /// <param name="error">Error raised by the session</param>
        private void session_OnInternalSessionError(Core.Core.Error error)
        {
            try
            {
                // Unset the flag of SessionInExecution
                sessionInExecution = false;

                // Detaches from the session that Execute started; the error callback carries only
                // an error code, so the stored reference is needed.
                if (sessionObjInExecution != null)
                {
                    // Remove events
                    sessionObjInExecution.OnInternalSessionResult -= new Session.OnInternalSessionResultEventHandler(session_OnInternalSessionResult);
                    sessionObjInExecution.OnInternalSessionError -= new Session.OnInternalSessionErrorEventHandler(session_OnInternalSessionError);
                    // After this the controller tracks no session, and SessionInExecution reads
                    // false.
                    sessionObjInExecution = null;
                }

                // Fire event error
                if (OnSessionError != null)
                    OnSessionError(error);
            }
            catch (Exception ex)
            {
                // An exception thrown by an OnSessionError subscriber passes back to the session
                // that raised the event.
                throw ex;
            }
        }
    }
}
