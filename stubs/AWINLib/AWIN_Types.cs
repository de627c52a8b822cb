// Stand-in for the viewer's AWINLib type library (application windows): the clipping kinds and the
// multi-monitor window description that UILib places.
namespace AWINLib
{
    /// <summary>What a placed window is kept inside. Other spellings in callers: NO_CLIP = AWIN_CT_NONE;
    /// WHOLE_SCREEN = CLIPPING_TYPE_CLIP; LAYOUT_AREA = AWIN_CLIPPING_TYPE_LAYOUT,
    /// AWIN_DPUI_SHAREDLAYOUT_CLIPPINGTYPE_WORKING; DIALOG_BOX = AT_dlgBox.</summary>
    public enum AWIN_ClippingType
    {
        AWIN_NO_CLIP = 0,
        AWIN_WHOLE_SCREEN = 1,
        AWIN_FULLSCREEN_AREA = 2,
        AWIN_LAYOUT_AREA = 3,
        AWIN_CLIPPING_TYPE_STUDY = 4,
        AWIN_DIALOG_BOX = 5
    }

    public interface AWIN_IMultiMon
    {
        /// <summary>1 when the window may span monitors.</summary>
        int Breakable { get; set; }
        AWIN_ClippingType Clipping { get; set; }
        /// <summary>The window handle.</summary>
        int Window { get; set; }
    }

    public class AWIN_MultiMon : AWIN_IMultiMon
    {
        public int Breakable { get; set; }
        public AWIN_ClippingType Clipping { get; set; }
        public int Window { get; set; }
    }

    public class AWIN_MultiMonClass : AWIN_MultiMon
    {
    }
}
