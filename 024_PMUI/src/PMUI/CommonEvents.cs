/*
 * Defines the event argument objects the UI raises for selection changes, study and series
 * loading, refresh, icon creation, sticky notes, reports, orders and strip selection. Each class
 * passes a fixed event name string to BaseEventArgs and carries its payload, mostly a study node,
 * exposed through getters. Most payloads are fixed at construction. LoadSeriesEventArgs and
 * StripSelectionChangedEventArgs have setters, so the raiser or a receiver can adjust the action,
 * the request flag, the view index or the strip update after creation.
 */
using System;
using System.Collections;
using REPINFRA;
using XNODELib;
using COMMON;
using WLLib;

namespace PMUI
{    
    /// <summary>
    /// Carries the object that changed the selection, the selected items, the selection kind and
    /// the study action; the list is stored by reference, so later changes to it are visible
    /// through List.
    /// </summary>
    public class SelectionEventArgs : BaseEventArgs
    {
        private Object m_source;
        private ArrayList m_pList;
        private SELECTION_TYPE m_eType;
        private STUDY_ACTION_TYPE m_eAction;

        /// <summary>
        /// Unlike the other event args here, passes a second argument, true, to the base
        /// constructor.
        /// </summary>
        public SelectionEventArgs(Object source, ArrayList pList, SELECTION_TYPE eType, STUDY_ACTION_TYPE eAction)
            : base("pmui.selection_changed", true)
        {            
            m_source = source;
            m_pList = pList;
            m_eType = eType;
            m_eAction = eAction;
        }

        public Object Source
        {
            get { return m_source; }
        }

        public ArrayList List
        {
            get { return m_pList; }
        }

        public SELECTION_TYPE Type
        {
            get { return m_eType; }
        }

        public STUDY_ACTION_TYPE Action
        {
            get { return m_eAction; }
        }
    }

    //For Load With Options 
    public class LoadStudyEventArgs : BaseEventArgs
    {
        private int m_nLoadKeyImage;
        private int m_nLoadSigSeries;
        private XNODE_INode m_StudyNode;

        /// <summary>
        /// The key image and significant series options are stored exactly as the ints given, with
        /// no range check.
        /// </summary>
        public LoadStudyEventArgs(XNODE_INode xnode, int nLoadKeyImage, int nLoadSigSeries)
            : base("pmui.load")
        {            
            m_nLoadKeyImage = nLoadKeyImage;
            m_nLoadSigSeries = nLoadSigSeries;   
            m_StudyNode = xnode;         
        }

        public int LoadKeyImage
        {
            get { return m_nLoadKeyImage; }
        }

        public int LoadSigSeries
        {
            get { return m_nLoadSigSeries; }
        }

        public XNODE_INode StudyNode
        {
            get { return m_StudyNode; }
        }
    }

    //For Refresh
    public class RefreshStudyEventArgs : BaseEventArgs
    {
        private XNODE_INode m_StudyNode;

        /// <summary>
        /// Holds only the node to refresh; the event name identifies the request.
        /// </summary>
        public RefreshStudyEventArgs(XNODE_INode xnode)
            : base("pmui.study.refresh")
        {      
            m_StudyNode = xnode;     
        }

        public XNODE_INode StudyNode
        {
            get { return m_StudyNode; }
        }
    }

    //For Load	
    public class LoadSeriesEventArgs : BaseEventArgs
    {
        private ArrayList m_pList;
        private XNODE_INode m_xnode;
        private STUDY_ACTION_TYPE m_eAction;
        private bool      m_bExplicitRequest;

        /// <summary>
        /// Action starts as LOAD_STUDY and ExplicitRequest as false; callers that need other values
        /// set them through the setters after construction.
        /// </summary>
        public LoadSeriesEventArgs(ArrayList pList, XNODE_INode xnode)
            : base("pmui.load.series")
        {
            m_pList = pList;
            m_xnode = xnode;
            m_eAction = STUDY_ACTION_TYPE.LOAD_STUDY;
            m_bExplicitRequest = false;
        }

        public ArrayList List
        {
            get { return m_pList; }
        }

        public XNODE_INode XNode
        {
            get { return m_xnode; }
        }

        public STUDY_ACTION_TYPE Action
        {
            get { return m_eAction; }
            set { m_eAction = value; }
        }

        public bool ExplicitRequest
        {
            get { return m_bExplicitRequest; }
            set { m_bExplicitRequest = value; }
        }
    }

    /// <summary>
    /// Carries no payload; the event name alone signals that icon creation is done.
    /// </summary>
    public class IconCreationFinished		: BaseEventArgs
    {
        public IconCreationFinished()	: base("pmui.iconcreationfinished") {}
    }

    //For Sticky Note
    public class ShowStickyNoteEventArgs : BaseEventArgs
    {
        private XNODE_INode m_StudyNode;

        public ShowStickyNoteEventArgs(XNODE_INode xnode)		
            : base("pmui.sticky.notes") 
        {
            m_StudyNode = xnode; 
        }

        public XNODE_INode StudyNode
        {
            get{ return m_StudyNode; }
        }        
    }

    //For Report
    public class ReportEventArgs : BaseEventArgs
    {
        private XNODE_INode m_StudyNode;

        public ReportEventArgs(XNODE_INode xnode)		
            : base("pmui.report") 
        {
            m_StudyNode = xnode; 
        }

        public XNODE_INode StudyNode
        {
            get{ return m_StudyNode; }
        }        
    }

    //For Order
    public class OrderEventArgs : BaseEventArgs
    {
        private XNODE_INode m_StudyNode;

        public OrderEventArgs(XNODE_INode xnode)		
            : base("pmui.order") 
        {
            m_StudyNode = xnode; 
        }

        public XNODE_INode StudyNode
        {
            get{ return m_StudyNode; }
        }   
    }

    //For Strip Selection Changed
    public class StripSelectionChangedEventArgs : BaseEventArgs
    {
        private PM.PM_BaseNodeBindingWrapper   m_StudyNode;
        private STUDY_ACTION_TYPE m_StudyAction;
        private int m_nViewIndex;
        /// <summary>
        /// The initializer value true is always overwritten by the constructor argument.
        /// </summary>
        private bool m_bUpdateStrip = true;

        /// <summary>
        /// Bundles the chosen node, the study action and the view index; bUpdateStrip becomes the
        /// initial UpdateStrip value.
        /// </summary>
        public StripSelectionChangedEventArgs(PM.PM_BaseNodeBindingWrapper pNode, STUDY_ACTION_TYPE eAction, int nView, bool bUpdateStrip)
            : base("pmui.strip_selection_changed")
        {            
            m_StudyNode = pNode;
            m_StudyAction = eAction;
            m_nViewIndex = nView;
            m_bUpdateStrip = bUpdateStrip;
        }

        public PM.PM_BaseNodeBindingWrapper StudyNode
        {
            get { return m_StudyNode; }
        }

        /// <summary>
        /// Settable, so the view index can be changed after the event is created.
        /// </summary>
        public int ViewIndex
        {
            get { return m_nViewIndex; }
            set { m_nViewIndex = value; }
        }

        public STUDY_ACTION_TYPE StudyAction
        {
            get { return m_StudyAction; }
        }

        public bool UpdateStrip
        {
            get { return m_bUpdateStrip; }
            set { m_bUpdateStrip = value; }
        }
    }
}
