#pragma warning disable 1591

namespace DVBViewerServer {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// allows Configuration of DVBViewers OSD-Main-menu
    /// </summary>
    [Guid("E952AED8-6109-4228-BA5F-8ED28F313988")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IMainMenuConfig {
        
        /// <summary>
        /// Get and set share DISPID 201, and a late-bound caller picks the accessor by invoke kind
        /// (property get or put). Under COM interop the bool crosses as a VARIANT_BOOL by default.
        /// DispIds are unique only within one interface, so 201 recurs in the interfaces below.
        /// </summary>
        [DispId(201)]
        bool Active {
            [DispId(201)]
            get;
            [DispId(201)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// For a dual interface the declaration order sets each member's vtable slot. Members must
        /// therefore stay in this order and none may be inserted or removed, or early-bound calls
        /// would reach the wrong server method.
        /// </summary>
        [DispId(202)]
        void Refresh();
        
        /// <summary>
        /// The setter's [param: In()] marshals the int into the server only, and nothing comes back
        /// through it. The meaning of the int value is set by the server, not by this declaration.
        /// </summary>
        [DispId(203)]
        int BackColor {
            [DispId(203)]
            get;
            [DispId(203)]
            [param: In()]
            set;
        }
        
        [DispId(204)]
        int DisabledFontColor {
            [DispId(204)]
            get;
            [DispId(204)]
            [param: In()]
            set;
        }
        
        [DispId(205)]
        int FontColor {
            [DispId(205)]
            get;
            [DispId(205)]
            [param: In()]
            set;
        }
        
        [DispId(206)]
        int IconBackColor {
            [DispId(206)]
            get;
            [DispId(206)]
            [param: In()]
            set;
        }
        
        [DispId(207)]
        int SelectedBkColor {
            [DispId(207)]
            get;
            [DispId(207)]
            [param: In()]
            set;
        }
        
        [DispId(208)]
        int SeparatorColor {
            [DispId(208)]
            get;
            [DispId(208)]
            [param: In()]
            set;
        }
        
        [DispId(209)]
        int SelectedFontColor {
            [DispId(209)]
            get;
            [DispId(209)]
            [param: In()]
            set;
        }
    }
    

    /// <summary>
    /// defines the Event for the IMessage Object
    /// </summary>
    [Guid("9891B0B0-086D-4A6D-B1F5-2287BF06C2C4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IMessageEv {
        
        /// <summary>
        /// The server raises this event by invoking DISPID 201 on the connected sink, so the id
        /// must stay 201. The IOSDMessage argument arrives as an interface pointer wrapped for
        /// managed use, and the delegate below has the same signature for handlers.
        /// </summary>
        [DispId(201)]
        void onMessage([In()] [MarshalAs(UnmanagedType.Interface)] IOSDMessage Value);
    }
    
    /// <summary>
    /// defines the Event for the IMessage Object
    /// </summary>
    [ComVisible(false)]
    public delegate void IMessageEv_onMessageEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] IOSDMessage Value);
    
    /// <summary>
    /// Has only getters, so an item's group, name, channel id and number can be read but not
    /// changed through this interface.
    /// </summary>
    [Guid("AB38A523-A294-4CD1-B72E-75E614096620")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IFavoritesItem {
        
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Group {
            [DispId(201)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name {
            [DispId(202)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ChannelID {
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(204)]
        int Nr {
            [DispId(204)]
            get;
        }
    }
    
    [Guid("6AF57FCE-44D9-4DC8-9276-87F8F9CFE818")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IFavoritesManager {
        
        /// <summary>
        /// Members here follow vtable order, not DispId order (207 comes before 201), and must not
        /// be re-sorted. The out List is marshalled as a VARIANT, so the caller gets a boxed object
        /// whose type the server chooses and must check it before casting. The int is a separate
        /// return value, and a failing HRESULT is thrown as an exception such as COMException.
        /// </summary>
        [DispId(207)]
        int GetFavoritesList([MarshalAs(UnmanagedType.Struct)] out object List);
        
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IFavoritesCollection GetFavorites();
        
        /// <summary>
        /// Takes a channel number, whereas AddbyID below takes a channel-id string. Group goes in
        /// as a BSTR, so a null string crosses as a null BSTR.
        /// </summary>
        [DispId(201)]
        void Add([In()] int ChannelNr, [In()] [MarshalAs(UnmanagedType.BStr)] string Group);
        
        [DispId(203)]
        void AddbyID([In()] [MarshalAs(UnmanagedType.BStr)] string ChannelID, [In()] [MarshalAs(UnmanagedType.BStr)] string Group);
        
        [DispId(204)]
        void AddGroup([In()] [MarshalAs(UnmanagedType.BStr)] string Group);
        
        /// <summary>
        /// Takes three keys together (SID, APID and Name), while the two methods below each take a
        /// single EPG channel number or channel-id string.
        /// </summary>
        [DispId(205)]
        bool IsFavorite([In()] int SID, [In()] int APID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name);
        
        [DispId(206)]
        bool IsFavoritebyEPGChannelID([In()] int EPGChannelID);
        
        [DispId(208)]
        bool IsFavoritebyChannelID([In()] [MarshalAs(UnmanagedType.BStr)] string ChannelID);
        
        /// <summary>
        /// Uses the same VARIANT out pattern as GetFavoritesList, so the caller must type-check the
        /// boxed result.
        /// </summary>
        [DispId(209)]
        int GetGroupsList([MarshalAs(UnmanagedType.Struct)] out object List);
        
        /// <summary>
        /// Groups are added by name but removed by an int ID, so the caller must supply that ID
        /// rather than the group string.
        /// </summary>
        [DispId(210)]
        bool RemoveGroup([In()] int ID);
        
        [DispId(211)]
        bool RemoveFavorite([In()] int ID);
    }
    
    [Guid("9FAB3578-0E3E-4BB5-A2AF-3B9D48794D35")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IFreeDB_HTTP {
        
        /// <summary>
        /// Drive is passed as a BSTR and nothing is returned, so a failure can only surface as an
        /// HRESULT exception.
        /// </summary>
        [DispId(201)]
        void ReadCDData([In()] [MarshalAs(UnmanagedType.BStr)] string Drive);
        
        [DispId(202)]
        bool VerifyDiscID();
        
        [DispId(203)]
        bool QueryCategories();
        
        [DispId(204)]
        int MatchCount {
            [DispId(204)]
            get;
        }
        
        [DispId(205)]
        bool DoQuery();
        
        [DispId(206)]
        bool DoRead([In()] int MatchIndex);
        
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string LastError {
            [DispId(207)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(208)]
        int LastResponseCode {
            [DispId(208)]
            get;
        }
        
        [DispId(209)]
        int CategoryCount {
            [DispId(209)]
            get;
        }
        
        /// <summary>
        /// IndexerName makes this C# indexer (obj[i]) appear to other languages as a Category
        /// property with an Index argument. Late-bound calls pass that argument to DispId 212.
        /// </summary>
        [DispId(212)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [IndexerName("Category")]
        string this[[In()] int Index] {
            [DispId(212)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// DispId 115 lies outside the 201–213 range used by the other members, and it must be kept
        /// as declared because late-bound calls use it. Host and CGI path go as BSTRs and the port
        /// as an int.
        /// </summary>
        [DispId(115)]
        void SetHostParam([In()] [MarshalAs(UnmanagedType.BStr)] string freedb_host, [In()] int freedb_port, [In()] [MarshalAs(UnmanagedType.BStr)] string freedb_cgi);
        
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMusicCD ReturnDiscInfo {
            [DispId(210)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// C# allows only one indexer per interface and Category already uses it, so the indexed
        /// Matchlist property is declared as its getter method. SpecialName marks it as an
        /// accessor, and C# callers invoke it as get_Matchlist(i).
        /// </summary>
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        IMatch get_Matchlist([In()] int Index);
        
        /// <summary>
        /// Value is [In, Out] by ref, so the VARIANT the caller passes is sent to the server and
        /// whatever the server writes back replaces it. The int is a separate return value.
        /// </summary>
        [DispId(213)]
        int GetMatchlist([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Value);
    }
    
    /// <summary>
    /// Holds three read-only strings. get_Matchlist on IFreeDB_HTTP returns this type.
    /// </summary>
    [Guid("9A669514-2F6C-48F5-8ACE-ECCCFFA46B17")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IMatch {
        
        [DispId(201)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FreeDB_DiscID {
            [DispId(201)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Category {
            [DispId(202)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscTitle {
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
    
    /// <summary>
    /// Unlike IMatch and IFavoritesItem, every property here has a setter, so values can be written
    /// into the object as well as read.
    /// </summary>
    [Guid("5F2B520D-2CCF-4E55-8138-B231EDD4FF2E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface IMusicCD {
        
        /// <summary>
        /// Each setter sends its value in only, with string setters sending BSTRs and int setters
        /// plain ints.
        /// </summary>
        [DispId(201)]
        int TrackCount {
            [DispId(201)]
            get;
            [DispId(201)]
            [param: In()]
            set;
        }
        
        [DispId(202)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Playorder {
            [DispId(202)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(202)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscID {
            [DispId(203)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(203)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(204)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Submitted_Via {
            [DispId(204)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(204)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(205)]
        int freedb_Revision {
            [DispId(205)]
            get;
            [DispId(205)]
            [param: In()]
            set;
        }
        
        [DispId(206)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ExtendedData {
            [DispId(206)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(206)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(208)]
        int Disc_Length {
            [DispId(208)]
            get;
            [DispId(208)]
            [param: In()]
            set;
        }
        
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscYear {
            [DispId(209)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(209)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(210)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscTitle {
            [DispId(210)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(210)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscGenre {
            [DispId(211)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(211)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(212)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DiscArtist {
            [DispId(212)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(212)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Sits after DispId 212 because members follow vtable order. IndexerName exposes it as
        /// Track outside C#, and it returns the element at Index as an interface pointer.
        /// </summary>
        [DispId(207)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [IndexerName("Track")]
        IfreedbReturnTrackData this[[In()] int Index] {
            [DispId(207)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Uses the same in/out VARIANT pattern as GetMatchlist, with the int as a separate return
        /// value.
        /// </summary>
        [DispId(213)]
        int GetTrackList([In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object Value);
    }
}
#pragma warning restore 1591
