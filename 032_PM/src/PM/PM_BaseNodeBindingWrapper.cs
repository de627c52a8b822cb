/*
 * Presents a tree node (XNODE_INode) to data binding as a BindingList whose items are wrappers of
 * its children, so a bound control can show the tree level by level. The wrapper registers itself
 * as the node's ModelTreeListener, and the node's On... callbacks become .NET events or
 * ListChanged notifications. Explore asks the node for children, and OnExploreEnded wraps whatever
 * has arrived. Removal goes through DetachNode, which clears a whole subtree depth first and
 * unhooks and releases each node before its wrapper leaves the list. Field, tag and comparison
 * queries are passed straight to the wrapped node.
 */
namespace PM;

using System;
using System.ComponentModel;
using System.Reflection;
using CFGLib;
using System.Runtime.InteropServices;
using XNODELib;

  /// <summary>
  /// Filled by OnReportResponse from its three callback arguments and handed unchanged to
  /// ReportResponse handlers.
  /// </summary>
  public class PM_Report
  {
      public string sData;
      public string sType;
      public int lDbid;
  }


  /// <summary>
  /// Item is the indexer inherited from BindingList, so reflection and late-bound callers treat it
  /// as the default member.
  /// </summary>
  [DefaultMember("Item")]
  public class PM_BaseNodeBindingWrapper : BindingList<PM_BaseNodeBindingWrapper>, XNODE_IModelTreeListener, IDisposable
  {
  	/// <summary>
  	/// Leaves m_pXNode null, so every member that uses the node throws until XNode is set.
  	/// </summary>
  	public PM_BaseNodeBindingWrapper()
	{
	}
	/// <summary>
	/// A null node leaves the wrapper unhooked. Otherwise the wrapper registers itself so the
	/// node's callbacks reach the On... methods below.
	/// </summary>
	public PM_BaseNodeBindingWrapper(XNODELib.XNODE_INode pXNode)
  {
      if (pXNode != null)
      {
          m_pXNode = pXNode;
          m_pXNode.ModelTreeListener = this;
      }
  }
  
   /// <summary>
   /// Holds at most one node at a time; it is hooked as listener while held and unhooked when
   /// replaced or uninitialized.
   /// </summary>
   protected XNODELib.XNODE_INode m_pXNode;
  
  #region interface

  public delegate void BeforeItemDeletedHandler(int nIndex);
  public event BeforeItemDeletedHandler BeforeItemDeleted;
  /// <summary>
  /// Each raise_ method copies the event to a local before the null test, so a handler removed
  /// between the test and the call cannot lead to invoking null.
  /// </summary>
  protected void raise_BeforeItemDeleted(int value0)
  {
    BeforeItemDeletedHandler eBeforeItemDeleted = null;
    eBeforeItemDeleted = BeforeItemDeleted;
    if (eBeforeItemDeleted!= null) {
        eBeforeItemDeleted(value0);
    }
  }

  public delegate void ReportResponseHandler(PM_Report pRep);
  public event ReportResponseHandler ReportResponse;
  protected void raise_ReportResponse(PM_Report value0)
  {
    ReportResponseHandler eReportResponse = null;
    eReportResponse = ReportResponse;
    if (eReportResponse != null)
    {
        eReportResponse(value0);
    }
  }

  public delegate void LoadCompletedHandler(int nIndex);
  public event LoadCompletedHandler LoadCompleted;

  protected void raise_LoadCompleted(int value0)
  {
    LoadCompletedHandler eLoadCompleted= null;
    eLoadCompleted = LoadCompleted;
    if (eLoadCompleted!= null) {
        eLoadCompleted(value0);
    }
  }

  public delegate void InvalidateHandler(int nIndex);
  public event InvalidateHandler Invalidate;
  protected void raise_Invalidate(int value0)
  {
    InvalidateHandler eInvalidate = null;
    eInvalidate = Invalidate;
    if (eInvalidate!= null) {
        eInvalidate(value0);
    }
  }
  public delegate void ExploreEndedHandler(int nIndex);
  public event ExploreEndedHandler ExploreEnded;
  protected void raise_ExploreEnded(int value0)
  {
    ExploreEndedHandler eExploreEnded = null;
    eExploreEnded = ExploreEnded;
    if (eExploreEnded != null) {
        eExploreEnded(value0);
    }
  }
  public delegate void ExploreStartedHandler(int nIndex);
  public event ExploreStartedHandler ExploreStarted;
  protected void raise_ExploreStarted(int value0)
  {
    ExploreStartedHandler eExploreStarted = null;
    eExploreStarted = ExploreStarted;
    if (eExploreStarted!= null) {
        eExploreStarted(value0);
    }
  }
  public delegate void InvalidateIconHandler(int nIndex);
  public event InvalidateIconHandler InvalidateIcon;
  protected void raise_InvalidateIcon(int value0)
  {
    InvalidateIconHandler eInvalidateIcon = null;
    eInvalidateIcon = InvalidateIcon;
    if (eInvalidateIcon != null) {
        eInvalidateIcon(value0);
    }
  }

  public delegate void IconCreationFinishedHandler();
  public event IconCreationFinishedHandler IconCreationFinished;
  protected void raise_IconCreationFinished()
  {
    IconCreationFinishedHandler eIconCreationFinished = null;
    eIconCreationFinished = IconCreationFinished;
    if (eIconCreationFinished != null) {
        eIconCreationFinished();
    }
  }

  /// <summary>
  /// index is a position in this wrapper's own child list; the child there is detached together
  /// with its whole subtree.
  /// </summary>
  public virtual void OnDetachNode(int index) {
    PM_BaseNodeBindingWrapper  pNode = null;
    pNode = this[index];
    this.DetachNode(pNode, index);
  }

  /// <summary>
  /// Raises only BindingList's ItemChanged for that row, which makes bound controls refresh it; no
  /// event of this class fires.
  /// </summary>
  public virtual void OnUpdateNode(int index) {
    this.OnListChanged(new System.ComponentModel.ListChangedEventArgs(ListChangedType.ItemChanged, index));
  }

  public virtual void OnLoadCompleted(int index) {
    raise_LoadCompleted(index);
  }

  public virtual void OnReportResponse(string sText, string sType, int lDBID) {
    PM_Report pReport = null;
    pReport = new PM_Report();
    pReport.sData = sText;
    pReport.sType = sType;
    pReport.lDbid = lDBID;
    raise_ReportResponse(pReport);
  }

  public virtual void OnInvalidate(int index) {
    this.raise_Invalidate(index);
  }

  public virtual void OnExploreEnded(int index) {
     AttachChildNodes();
     raise_ExploreEnded(index);
  }

  /// <summary>
  /// The part the native node played: each child the XNode made known since the last call gets
  /// its own wrapper, added in order, so bound controls see ItemAdded before ExploreEnded.
  /// </summary>
  protected void AttachChildNodes()
  {
    // Starting at Count skips children already wrapped: with Count 3 and NoChildNodes 5, only
    // children 3 and 4 are added. This assumes the existing wrappers match the node's first
    // children in order.
    for (int i = this.Count; i < m_pXNode.NoChildNodes; i++)
    {
      this.Add(new PM_BaseNodeBindingWrapper(m_pXNode.get_ChildNode(i)));
    }
  }

  public virtual void OnExploreStarted(int index) {
     raise_ExploreStarted(index);
  }

  /// <summary>
  /// Children are not touched and m_pXNode keeps its reference; DetachNode clears the children
  /// before calling this.
  /// </summary>
  public virtual void Uninitialize() {
    if (m_pXNode != null)
    {
        // The listener is cleared before the release so the tree node no longer calls back into
        // this wrapper. The count ReleaseComObject returns is ignored; a node that is no COM object
        // (the viewer stand-in's patient model) has nothing to release.
        m_pXNode.ModelTreeListener = null;
        if (System.Runtime.InteropServices.Marshal.IsComObject(m_pXNode))
        {
            int k = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_pXNode);
        }
    }
  }

  public virtual void OnInvalidateIcon(int index) {
    raise_InvalidateIcon(index);
  }

  public virtual void OnIconCreationFinished() {
    raise_IconCreationFinished();
  }

  public void Explore() {
    // A node that already reports children is not asked again, so repeat calls do nothing. New
    // children are wrapped when the node calls OnExploreEnded.
    if (m_pXNode.NoChildNodes == 0 ) m_pXNode.Explore(null, null);
  }

  public void DetachNode(PM_BaseNodeBindingWrapper node, int index)
  {
    // Handlers hear BeforeItemDeleted while the item is still at index. Grandchildren go first,
    // then the node is unhooked and released, and only then does RemoveAt raise ItemDeleted.
    raise_BeforeItemDeleted(index);
    node.DetachAllNodes();
    node.Uninitialize();
    RemoveAt(index);
  }

  public void DetachAllNodes()
  {
     int i;
     // Walking from the end means RemoveAt never shifts an index still to be visited; three
     // children are removed at 2, 1, 0.
     for (i = this.Count - 1; i  >= 0; i--)
     {
      this.DetachNode(this[i], i);
     }
  }

  public string GetField(string sTag, int nIndex)
  {
    return m_pXNode.get_Field(sTag, nIndex);
  }

    public XNODE_INode XNode
    {
        get { return m_pXNode; }
        // Setting the same node does nothing. Otherwise the old node is unhooked and released
        // before the new one is hooked. Child wrappers stay in the list.
        set
        {
            if (m_pXNode != value)
            {
                if (m_pXNode != null)
                {
                    m_pXNode.ModelTreeListener = null;
                    if (System.Runtime.InteropServices.Marshal.IsComObject(m_pXNode))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_pXNode);
                }
                m_pXNode = value;
                if (m_pXNode != null)
                {
                    m_pXNode.ModelTreeListener = this;
                }
            }
        }
    }

    public XNODE_NodeType NodeType
    {
        get { return m_pXNode.Type; }
    }

    public int IsPrimary()
    {
        return m_pXNode.IsPrimary();
    }

    /// <summary>
    /// The child wrapper of the XNode's primary study, or null when it has none.
    /// </summary>
    public PM_BaseNodeBindingWrapper GetPrimaryStudy()
    {
        // The returned node is matched with == against each child's node, so a study not yet
        // wrapped by exploring yields null.
        XNODE_INode pStudy = m_pXNode.GetPrimaryStudy();
        if (pStudy == null)
            return null;
        foreach (PM_BaseNodeBindingWrapper pChild in this)
        {
            if (pChild.XNode == pStudy)
                return pChild;
        }
        return null;
    }

    /// <summary>
    /// A GDI bitmap handle of the node's icon, IntPtr.Zero when none; the caller deletes it.
    /// </summary>
    public IntPtr GenerateBitmap()
    {
        return m_pXNode.GenerateBitmap();
    }

    public bool CheckTag(string sTag)
    {
        return m_pXNode.CheckTag(sTag);
    }

    public int CompareByTag(PM_BaseNodeBindingWrapper pOther, string sTag)
    {
        // pOther must not be null; its node is passed to this node's comparison.
        return m_pXNode.CompareByTag(pOther.XNode, sTag);
    }

    public void ResetRefresh()
    {
        m_pXNode.ResetRefresh();
    }
 
    protected string GetChildNodeField(int index, string sTag, int nFieldIndex)
    {
    PM_BaseNodeBindingWrapper pNode = null;
    // Uses the BindingList indexer, so an index outside the child list throws.
    pNode = this[index];
    string sResult = null;
    sResult = pNode.GetField(sTag, nFieldIndex);
    return sResult;
}

    private void PM_BaseNodeBindingWrapper_Terminate()
    {
        // Only the reference is dropped here; unhooking and releasing happen in Uninitialize,
        // which needs the reference and so has to run before Dispose.
        m_pXNode = null;
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing false, nothing is done.
        if (disposing == true)
            PM_BaseNodeBindingWrapper_Terminate();
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
  
  #endregion

 }
