/*
 * Declares the callback interface the server's teletext object invokes on a client sink when
 * teletext data arrives. Like IDVBViewerEvents it is dispatch-only, so the call arrives through
 * IDispatch::Invoke and its DispId routes it.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("CB23390F-A678-4E20-9FFB-9A1C6F741601"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITeletextEvents
    {
        [DispId(201), MethodImpl(MethodImplOptions.InternalCall)]
        void onDataArrive([In] int lX, [In] int lY);
    }
}
