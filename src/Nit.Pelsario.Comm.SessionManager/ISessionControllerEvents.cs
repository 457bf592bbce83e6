/*
 * Declares the dispatch-only COM event interface SessionController names as its event source: one
 * callback delivers a finished session, the other an error.
 */
using System;


using Nit.Pelsario.Comm.Command;

using System.Runtime.InteropServices;

namespace Nit.Pelsario.Comm.SessionManager
{
    [Guid("3769316F-0C8A-44f1-B44B-8673FF3EF097")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISessionControllerEvents
    {
        [DispId(1)]
        void OnSessionResult(Session sessionResult);

        [DispId(2)]
        void OnSessionError(Core.Core.Error error);
    }
}
