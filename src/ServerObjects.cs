/*
 * Server objects that other interfaces hand out (IDVBViewer2's manager properties, the playlist
 * manager's playlists and items, a channel's tuner, a CD's tracks). The server's type library gives
 * them more, but nothing in this library calls a member of theirs, so they are declared empty.
 */
namespace DVBViewerServer
{
    public interface IDVBOSD
    {
    }

    public interface IWindowManager
    {
    }

    public interface IUtils
    {
    }

    public interface ITimerCollection
    {
    }

    public interface IRecordManager
    {
    }

    public interface IPlaylist
    {
    }

    public interface IPlaylistItem
    {
    }

    public interface ITuner
    {
    }

    public interface IfreedbReturnTrackData
    {
    }
}
