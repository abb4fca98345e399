namespace DVBViewerServer {
    /// <summary>
    /// TeletextmanagerClass wrapper class
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DF1A75B3-A9BB-4625-8893-57EB577F808C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ComSourceInterfaces("DVBViewerServer.ITeletextEvents\0\0")]
    public class TeletextmanagerClass : IVideotext, Teletextmanager, ITeletextEvents_Event {
        
        /// <summary>
        /// TeletextmanagerClass.GetPage wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPage([System.Runtime.InteropServices.InAttribute()] int Page, [System.Runtime.InteropServices.InAttribute()] int Subpage);
        
        /// <summary>
        /// TeletextmanagerClass.GetPageAsHTML wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetPageAsHTML([System.Runtime.InteropServices.InAttribute()] int PageNr, [System.Runtime.InteropServices.InAttribute()] int Subpage);
        
        /// <summary>
        /// TeletextmanagerClass.NextAvailable wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        public virtual extern bool NextAvailable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Page, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Subpage);
        
        /// <summary>
        /// TeletextmanagerClass.PrevAvailable wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        public virtual extern bool PrevAvailable([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Page, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int Subpage);
        
        /// <summary>
        /// TeletextmanagerClass.GetPageAsRaw wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        public virtual extern int GetPageAsRaw([System.Runtime.InteropServices.InAttribute()] int Page, [System.Runtime.InteropServices.InAttribute()] int Sub, [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object List);
        
        /// <summary>
        /// TeletextmanagerClass.FindPage wrapper method
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        public virtual extern bool FindPage([System.Runtime.InteropServices.InAttribute()] int Page, [System.Runtime.InteropServices.InAttribute()] int Sub);
        
        /// <summary>
        /// TeletextmanagerClass.onDataArrive wrapper event
        /// </summary>
        public virtual extern event ITeletextEvents_onDataArriveEventHandler onDataArrive;
    }
}
