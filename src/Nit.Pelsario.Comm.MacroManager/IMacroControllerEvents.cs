/*
 * Declares the IDispatch event interface that COM clients of MacroController implement to receive
 * a finished session or an error.
 */
using System;
using System.Runtime.InteropServices;
using Nit.Pelsario.Comm.SessionManager;

namespace Nit.Pelsario.Comm.MacroManager
{
	[Guid("3769316F-0C8A-44FF-B33B-8673FF355EF4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IMacroControllerEvents
	{
		[DispId(1)]
		void OnMacroResult(Session sessionResult);

		[DispId(2)]
		void OnMacroError(Core.Core.Error error);
	}
}
