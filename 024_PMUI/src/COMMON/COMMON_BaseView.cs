/*
 * A base user control for views holds the state a host gives it (node and parent node, selection
 * manager, configuration helper, bar model, view ID and main form). It publishes events that
 * subclasses fire through protected Raise methods. BeforeShow, BeforeHide, SelectChanged and
 * init_buttons are empty virtual hooks for subclasses to override. SetBarModel stores the model
 * before it calls init_buttons, so an override can read the new model. A second class reads a
 * configuration subtree and turns per-resolution font sizes into a three-slot array.
 */
using System.Collections;
using System.Windows.Forms;

namespace COMMON {
    public class Common_BaseView : Talredex.WND_BaseUserControl {
        protected Common_BaseSelectionManager m_pSelectionManager;

        protected WNDM.WNDM_DefaultBarModel m_BarModel;
        protected Common_CFGHelper m_pCFGHelper;
        protected Common_NodeHelper[] m_pNodeHelpers;

        protected int m_eViewID;
        protected PM.PM_BaseNodeBindingWrapper m_pNode;
        protected PM.PM_BaseNodeBindingWrapper m_pParent;
        public Control m_pMainForm;

        protected bool m_bInNewStripView;

        /// <summary>
        /// Handlers receive the sender, an ArrayList of IDs, the kind of selection and the study
        /// action, passed through unchanged by RaiseSelectionChanged.
        /// </summary>
        public delegate void SelectionChangedHandler(object source, ArrayList aIDs, SELECTION_TYPE eType, STUDY_ACTION_TYPE eAction);
        public event SelectionChangedHandler SelectionChanged;

        public delegate void ShowStickyNoteHandler(int nPtIndex, int nStIndex);
        public event ShowStickyNoteHandler ShowStickyNote;

        public delegate void ShowReportOrOrderHandler(int nPtIndex, int nStIndex, int nOrder);
        public event ShowReportOrOrderHandler ShowReportOrOrder;

        public delegate void ExploreNodeHandler(object sender, PM.PM_BaseNodeBindingWrapper pNode);
        public event ExploreNodeHandler ExploreNode;

        public Common_BaseView() : base() {
        }

        public virtual bool InNewStripView {
            get {
                return m_bInNewStripView;
            }
            set {
                m_bInNewStripView = value;
            }
        }

        public virtual PM.PM_BaseNodeBindingWrapper Node {
            get {
                return m_pNode;
            }
            set {
                m_pNode = value;
            }
        }

        public virtual Control MainForm {
            get {
                return m_pMainForm;
            }
            set {
                m_pMainForm = value;
            }
        }

        public virtual PM.PM_BaseNodeBindingWrapper NodeParent {
            get {
                return m_pParent;
            }
            set {
                m_pParent = value;
            }
        }

        /// <summary>
        /// The index comes from the parent's IndexOf applied to this view's node, so both Node and
        /// NodeParent must be set first; with no parent the result is -1 without any lookup.
        /// </summary>
        public virtual int ModelIndex {
            get {
                if (m_pParent != null)
                    return m_pParent.IndexOf(m_pNode);
                else
                    return -1;
            }
        }

        public virtual int ViewID {
            get {
                return m_eViewID;
            }
            set {
                m_eViewID = value;
            }
        }

        public virtual Common_NodeHelper[] NodeHelpers {
            set {
                m_pNodeHelpers = value;
            }
        }

        public virtual Common_BaseSelectionManager SelectionManager {
            get {
                return m_pSelectionManager;
            }
            set {
                m_pSelectionManager = value;
            }
        }

        public virtual Common_CFGHelper CFGHelper {
            get {
                return m_pCFGHelper;
            }
            set {
                m_pCFGHelper = value;
            }
        }

        public virtual void BeforeShow() {
            // nothing by default
        }

        public virtual void BeforeHide() {
            // nothing by default
        }

        /// <summary>
        /// Each Raise method checks for subscribers first, because invoking an event with no
        /// handlers attached would throw a NullReferenceException.
        /// </summary>
        protected void RaiseExploreNode(PM.PM_BaseNodeBindingWrapper pNode) {
            if (ExploreNode != null)
                ExploreNode(this, pNode);
        }

        public virtual void SelectChanged(object source, ArrayList pList, SELECTION_TYPE eType) {
            // nothing by default
        }

        /// <summary>
        /// The cast with as gives null when the model is not a WNDM_DefaultBarModel, so m_BarModel
        /// may be null when init_buttons runs.
        /// </summary>
        public virtual void SetBarModel(WNDM.WNDM_IBarModel managedBarModel, WNDM.WNDM_IBarModel pRootModel) {
            m_BarModel = managedBarModel as WNDM.WNDM_DefaultBarModel;
            init_buttons();
        }
        /// <summary>
        /// Assigning through this setter stores the model without calling init_buttons, unlike
        /// SetBarModel.
        /// </summary>
        public virtual WNDM.WNDM_DefaultBarModel BarModel {
            get {
                return m_BarModel;
            }
            set {
                m_BarModel = value;
            }
        }

        protected virtual void init_buttons() {
            // nothing by default
        }

        protected void RaiseReportOrOrderShow(int pPTIndex, int nStudyIndex, int nOrder) {
            if (ShowReportOrOrder != null)
                ShowReportOrOrder(pPTIndex, nStudyIndex, nOrder);
        }

        protected void RaiseStickyNoteShow(int nPTIndex, int nStudyIndex) {
            if (ShowStickyNote != null)
                ShowStickyNote(nPTIndex, nStudyIndex);
        }

        protected void RaiseSelectionChanged(object source, ArrayList pList, SELECTION_TYPE eType, STUDY_ACTION_TYPE eAction) {
            if (SelectionChanged != null) {
                SelectionChanged(source, pList, eType, eAction);
            }
        }
    }

    /// <summary>
    /// The manager is created in the constructor, and each method creates it again if the field has
    /// become null.
    /// </summary>
    public class Common_CFGHelper {
        protected UPLib.UP_IManager m_pUP;

        public Common_CFGHelper() {
            m_pUP = new UPLib.UP_Manager();
        }

        public CFGLib.CFG_ITree GetSubTreeOnlyWithValues(string sPath) {
            if (m_pUP == null)
                m_pUP = new UPLib.UP_Manager();
            return m_pUP.get_SubTreeOnlyWithValues(sPath);
        }

        /// <summary>
        /// The result is ordered as normal, high, other; every slot starts at 10 and is overwritten
        /// by matching subtrees. For example, subtrees with resolution normal giving 12 and high
        /// giving 14 return {12, 14, 10}. When several subtrees share a resolution, the last one
        /// read wins.
        /// </summary>
        public virtual int[] GetPropertyFontSize(string sPath, string sProperty) {
            if (m_pUP == null)
                m_pUP = new UPLib.UP_Manager();
            CFGLib.CFG_ITree dataTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
            int[] retArray = new int[3] { 10, 10, 10 };

            if (dataTree != null) {
                for (int i = 0; i < dataTree.get_SubTreeNum(""); i++) {
                    var subTree = dataTree.get_SubTrees("", i);
                    if (subTree != null) {
                        string res = subTree.get_Value("resolution");
                        // A subtree that lacks the property still writes 10 into its slot, which
                        // can replace a value set by an earlier subtree.
                        int value = subTree.get_DefaultIntValue(sProperty, 10);

                        // The match ignores case through ToLower, and any value other than normal
                        // or high, such as low, lands in the third slot.
                        if (res.ToLower() == "normal")
                            retArray[0] = value;
                        else if (res.ToLower() == "high")
                            retArray[1] = value;
                        else
                            retArray[2] = value;
                    }
                }
            }

            return retArray;
        }
    }
}
