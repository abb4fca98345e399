/*
 * Renderer type that the server passes with IDVBViewerEvents.OnPlaystatechange. It crosses by
 * value as a 32-bit enum; its members are the server's, and no code here names one.
 */
namespace DVBViewerServer
{
    public enum TRendererTyp
    {
    }
}
