/*
 * Runs at most one Macro at a time and relays its outcome to clients as public events, exposed to
 * COM through IMacroControllerEvents. Execute marks the controller busy, subscribes to the macro's
 * internal result and error events, and starts it. The busy state is released when the macro fails
 * to start or throws. It is also released when a result or error arrives, after the matching
 * public event has been raised.
 */
using System;
using Nit.Pelsario.Comm.SessionManager;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.MacroManager
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("5E375234-B514-4c69-AC14-BF81A31B3743")]
	[ComSourceInterfaces(typeof(IMacroControllerEvents))]
	public class MacroController
	{
		[Guid("06970F6B-092C-4814-A92B-D984323A1E70")]
		public delegate void OnMacroResultEventHandler(Session sessionResult);

		[Guid("650B058D-89B8-4b10-B5D0-2560A787D632")]
		public delegate void OnMacroErrorEventHandler(Core.Core.Error error);

		[ComVisible(false)]
		private bool macroInExecution = false;

		[ComVisible(false)]
		private Macro macroObjInExecution = null;

		public MacroController()
		{
		}

		[DispId(3)]
		public Macro CreateMacro(string name)
		{
			return new Macro(name);
		}

		[DispId(4)]
		public bool Execute(Macro macro)
		{
			// A second call while the flag is set throws instead of queuing the macro.
			if (macroInExecution == false)
			{
				macroInExecution = true;
				macro.OnInternalMacroResult += new Macro.OnInternalMacroResultEventHandler(macro_OnInternalMacroResult);
				macro.OnInternalMacroError += new Macro.OnInternalMacroErrorEventHandler(macro_OnInternalMacroError);
				macroObjInExecution = macro;
				bool started = false;
				// started stays false if macro.Execute throws, so the finally block frees the
				// controller on an exception as well as on a false return.
				try
				{
					started = macro.Execute();
					return started;
				}
				finally
				{
					// a macro that did not start leaves the controller free
					if (!started)
					{
						macroInExecution = false;
						macro.OnInternalMacroResult -= new Macro.OnInternalMacroResultEventHandler(macro_OnInternalMacroResult);
						macro.OnInternalMacroError -= new Macro.OnInternalMacroErrorEventHandler(macro_OnInternalMacroError);
						macroObjInExecution = null;
					}
				}
			}
			else
				throw new Exception("Another macro is already running");
		}

		[ComVisible(false)]
		void macro_OnInternalMacroResult(Session sessionResult)
		{
			try
			{
				if (OnMacroResult != null)
					OnMacroResult(sessionResult);
				// The flag is cleared only after OnMacroResult handlers return, so a handler that
				// calls Execute from inside the event gets the already-running exception.
				macroInExecution = false;
				if (macroObjInExecution != null)
				{
					macroObjInExecution.OnInternalMacroResult -= new Macro.OnInternalMacroResultEventHandler(macro_OnInternalMacroResult);
					macroObjInExecution.OnInternalMacroError -= new Macro.OnInternalMacroErrorEventHandler(macro_OnInternalMacroError);
					macroObjInExecution = null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		[ComVisible(false)]
		void macro_OnInternalMacroError(Core.Core.Error error)
		{
			try
			{
				if (OnMacroError != null)
					OnMacroError(error);
				// As in the result path, the controller stays busy while OnMacroError handlers
				// run.
				macroInExecution = false;
				if (macroObjInExecution != null)
				{
					macroObjInExecution.OnInternalMacroResult -= new Macro.OnInternalMacroResultEventHandler(macro_OnInternalMacroResult);
					macroObjInExecution.OnInternalMacroError -= new Macro.OnInternalMacroErrorEventHandler(macro_OnInternalMacroError);
					macroObjInExecution = null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		[DispId(5)]
		public event OnMacroResultEventHandler OnMacroResult;
		[DispId(6)]
		public event OnMacroErrorEventHandler OnMacroError;
	}
}
