/*
 * Declares the callback interface the server invokes on a client sink as player events occur. The
 * events cover channel changes, RDS text, OSD windows, recordings starting, ending and being
 * added, playback start, end and state, actions, playlists, control changes, selection changes and
 * closing. The interface is dispatch-only, so every call arrives through IDispatch::Invoke, and
 * the DispId on each method, not its declaration order, routes a notification to the right member.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B397FB16-A027-4D5B-88EB-FD9A2AA28D92"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDVBViewerEvents
    {
        [DispId(201), MethodImpl(MethodImplOptions.InternalCall)]
        void OnChannelChange([In] int ChannelNr);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202)]
        void onRDS([In, MarshalAs(UnmanagedType.BStr)] string RDS);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203)]
        void onOSDWindow([In] int WindowID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204)]
        void onDVBVClose();
        /// <summary>
        /// onStartRecord and onAddRecord carry an ID, but onEndRecord carries none, so a sink
        /// cannot tell from that call alone which recording ended.
        /// </summary>
        [DispId(205), MethodImpl(MethodImplOptions.InternalCall)]
        void onStartRecord([In] int ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(206)]
        void onEndRecord();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(207)]
        void onPlaybackstart();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(208)]
        void OnPlaybackEnd();
        /// <summary>
        /// TRendererTyp and TPlaystates are enums marshaled by value, so one call delivers both the
        /// renderer and its new state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(209)]
        void OnPlaystatechange([In] TRendererTyp RendererType, [In] TPlaystates State);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
        void onAction([In] int ActionID);
        [DispId(211), MethodImpl(MethodImplOptions.InternalCall)]
        void onPlaylist([In, MarshalAs(UnmanagedType.BStr)] string Filename);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(212)]
        void onAddRecord([In] int ID);
        [DispId(213), MethodImpl(MethodImplOptions.InternalCall)]
        void onControlChange([In] int WindowID, [In] int ControlID);
        [DispId(214), MethodImpl(MethodImplOptions.InternalCall)]
        void onSelectedItemChange();
    }
}
