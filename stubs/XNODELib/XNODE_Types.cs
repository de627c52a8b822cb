// Stand-in for the viewer's XNODELib type library: the node kinds, the node interfaces and the
// listener that the patient model (032_PM) registers on a node.
using System;

namespace XNODELib
{
    /// <summary>Kind of a node of the patient model tree. The values index the Patient Manager's
    /// per-level helper arrays (study 1, series 2).
    /// Other spellings in callers: STUDY = XNODE_NT_STUDY; SERIES = XNODE_NT_SERIES; GROUP and
    /// XNODE_ISINGLESERIES_NODE = XNODE_NT_SERIES_GROUP (a group of one series' images);
    /// XNODE_IMULTIPLESERIES_NODE = XNODE_NT_MULTI_SERIES_GROUP; EMPTY_STUDY = XNODE_NT_STUDY_DUMMY;
    /// XNODE_NodeType_ORDER and XNODE_ORDER_STUDY = XNODE_NT_ORDER (an order without images).</summary>
    public enum XNODE_NodeType
    {
        XNODE_NT_PATIENT = 0,
        XNODE_NT_STUDY = 1,
        XNODE_NT_SERIES = 2,
        XNODE_NT_SERIES_GROUP = 3,
        XNODE_NT_STUDY_DUMMY = 4,
        XNODE_NT_ORDER = 5,
        XNODE_NT_ROOT = 6,
        XNODE_NT_MULTI_SERIES_GROUP = 7
    }

    /// <summary>Where a series node's icon comes from. XICON_ORIG_CUSTOM_ICON in a caller = XNODE_ICON_ORIGIN_CUSTOM_ICON.</summary>
    public enum XNODE_IconOrigin
    {
        XNODE_ICON_ORIGIN_IMAGE = 0,
        XNODE_ICON_ORIGIN_CUSTOM_ICON = 1,
        XNODE_ICON_ORIGIN_SMALL_TEXT_ONLY = 2
    }

    /// <summary>Callbacks a node makes on the object registered as its ModelTreeListener. The index
    /// is the child's position, or -1 for the node itself.</summary>
    public interface XNODE_IModelTreeListener
    {
        void OnDetachNode(int index);
        void OnUpdateNode(int index);
        void OnLoadCompleted(int index);
        void OnReportResponse(string sText, string sType, int lDBID);
        void OnInvalidate(int index);
        void OnExploreEnded(int index);
        void OnExploreStarted(int index);
        void OnInvalidateIcon(int index);
        void OnIconCreationFinished();
    }

    public interface XNODE_INode
    {
        XNODE_NodeType Type { get; }
        /// <summary>Children made known so far: 0 until Explore has run.</summary>
        int NoChildNodes { get; }
        XNODE_INode Parent { get; }
        XNODE_IModelTreeListener ModelTreeListener { get; set; }
        /// <summary>Fetches the children, then calls OnExploreStarted(-1) and OnExploreEnded(-1).</summary>
        void Explore(object pFilter, object pListener);
        XNODE_INode get_ChildNode(int nIndex);
        /// <summary>A field by tag; nIndex -1 gives the whole value, n >= 0 the n-th of a
        /// backslash-separated multi-value. An unknown tag gives "".</summary>
        string get_Field(string sTag, int nIndex);
        bool CheckTag(string sTag);
        int CompareByTag(XNODE_INode pOther, string sTag);
        /// <summary>1 when this study is the session's primary study, else 0.</summary>
        int IsPrimary();
        /// <summary>The primary study among this node's children (patient), or null.</summary>
        XNODE_INode GetPrimaryStudy();
        void ResetRefresh();
        /// <summary>A GDI bitmap handle of the node's thumbnail (IntPtr.Zero when it has none);
        /// the caller frees it.</summary>
        IntPtr GenerateBitmap();
    }

    public interface XNODE_ISeriesNode : XNODE_INode
    {
        XNODE_IconOrigin IconOrigin { get; }
    }
}
