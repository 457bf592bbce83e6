/*
 * Collects copies of session commands into a queue and replays them as one new Session when
 * executed. AddSession must be called before Execute, and each Execute replays every command added
 * so far. Execute subscribes to the new session's result and error events. Whichever outcome
 * arrives is forwarded through the internal events, then both handlers are removed and the session
 * reference is dropped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.SessionManager;
using System.Collections;

namespace Nit.Pelsario.Comm.MacroManager
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("BDEA3CA5-DEEF-4556-BD25-8BB5FF2C7F34")]
	public class Macro
	{
		[Guid("016E9C79-6BA7-4b30-88FA-83E41C3F8EE2")]
		internal delegate void OnInternalMacroResultEventHandler(Session sessionResult);
		[Guid("7D3327F5-A21E-4ae9-B30E-6DDA19D2F076")]
		internal delegate void OnInternalMacroErrorEventHandler(Core.Core.Error error);

		public Macro(string name)
		{
			Name = name;
			messageQueue = new Queue<SessionItem>();
		}

		[ComVisible(false)]
		internal bool Execute()
		{
			try
			{
				// A fresh session is built on every Execute, so no command state carries over from
				// a previous run.
				internalSession = new Session("InternalSession");
				foreach (SessionItem item in messageQueue)
					internalSession.AddCommand(item.Message, item.Direction).Validate = item.Validate;
				internalSession.OnInternalSessionResult += new Session.OnInternalSessionResultEventHandler(internalSession_OnInternalSessionResult);
				internalSession.OnInternalSessionError += new Session.OnInternalSessionErrorEventHandler(internalSession_OnInternalSessionError);
				if (!internalSession.Execute())
					return false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return true;
		}

		[ComVisible(false)]
		void internalSession_OnInternalSessionResult(Session sessionResult)
		{
			try
			{
				if (OnInternalMacroResult != null)
					OnInternalMacroResult(sessionResult);
				sessionInExecution = false;
				if (internalSession != null)
				{
					// Detaching both handlers here means a later error (or result) from this same
					// session is no longer forwarded.
					internalSession.OnInternalSessionResult -= new Session.OnInternalSessionResultEventHandler(internalSession_OnInternalSessionResult);
					internalSession.OnInternalSessionError -= new Session.OnInternalSessionErrorEventHandler(internalSession_OnInternalSessionError);
					internalSession = null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		[ComVisible(false)]
		void internalSession_OnInternalSessionError(Core.Core.Error error)
		{
			try
			{
				if (OnInternalMacroError != null)
					OnInternalMacroError(error);
				sessionInExecution = false;
				if (internalSession != null)
				{
					internalSession.OnInternalSessionResult -= new Session.OnInternalSessionResultEventHandler(internalSession_OnInternalSessionResult);
					internalSession.OnInternalSessionError -= new Session.OnInternalSessionErrorEventHandler(internalSession_OnInternalSessionError);
					internalSession = null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		private string name;
		[DispId(1)]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[DispId(2)]
		public void AddSession(Session session)
		{
			SessionItem item = null;
			foreach (SessionItem it in session.CommandsQueue)
			{
				// Each message is taken via Clone rather than shared with the source session, and
				// Validate is copied separately because the constructor takes only message and
				// direction.
				item = new SessionItem(it.Message.Clone(), it.Direction);
				item.Validate = it.Validate;
				messageQueue.Enqueue(item);
			}
		}

		[DispId(3)]
		internal event OnInternalMacroResultEventHandler OnInternalMacroResult;
		[DispId(4)]
		internal event OnInternalMacroErrorEventHandler OnInternalMacroError;

		/// <summary>
		/// Holds every command added by AddSession; Execute iterates without dequeuing, so the
		/// commands persist across runs.
		/// </summary>
		[ComVisible(false)]
		private Queue<SessionItem> messageQueue = null;

		[ComVisible(false)]
		private bool sessionInExecution = false;

		[ComVisible(false)]
		private Session internalSession = null;
	}
}
