/*
 * Dispatch sink that COM clients implement to receive Core's four events; Core names it in
 * ComSourceInterfaces, and each method mirrors one delegate signature.
 */
using System;
using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.Core
{
	/// <summary>
	/// La sorgente degli eventi
	/// </summary>
	[Guid("3769316F-0C8A-44f1-B33B-8673FF3EF057")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ICoreEvents
	{
        [DispId(1)]
        void OnDataReceived(object messageReceived);
        [DispId(2)]
        void OnDataSended(object messageSended);
        [DispId(3)]
        void OnError(Core.Error error);
        [DispId(4)]
        void OnBlockedMessagesEndSending(bool sending);
    }
}
