/*
 * Declares the dual COM interface of the server's string key/value store. The Value indexer reads
 * and writes one entry by key, Count and Keys report on the store, and Parse and GetAll return
 * text produced by the server.
 */
namespace DVBViewerServer
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("297E2B6F-79B4-4C9F-91D2-7B5AEBA5D151")]
    public interface IDataManager
    {
        /// <summary>
        /// Keys is a single BSTR, not a collection, so callers receive every key in one string
        /// whose layout the server decides.
        /// </summary>
        [DispId(201)]
        string Keys { [return: MarshalAs(UnmanagedType.BStr)][MethodImpl(MethodImplOptions.InternalCall), DispId(201)] get; }
        /// <summary>
        /// IndexerName gives this indexer the COM name Value. Reads and writes share DispId 202 and
        /// are told apart by the COM invoke kind.
        /// </summary>
        [DispId(202), IndexerName("Value")]
        string this[[MarshalAs(UnmanagedType.BStr), In] string Key] { [return: MarshalAs(UnmanagedType.BStr)][DispId(202), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(202), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(203)]
        int Count { [DispId(203), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(204), MethodImpl(MethodImplOptions.InternalCall)]
        string Parse([In, MarshalAs(UnmanagedType.BStr)] string Valu);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(205), MethodImpl(MethodImplOptions.InternalCall)]
        string GetAll();
    }
}
