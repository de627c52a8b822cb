using System;
using System.Collections.Generic;
using System.Drawing;

namespace WNDM
{
    /// <summary>
    /// A class used in showing an element that contains other dynamic elements. This type
    /// of containers allows adding and removing of dynamic elements.
    /// See also WNDM_MSModelBaseContainer and WNDM_DefaultBarModel
    /// </summary>
    public class WNDM_DynamicContainerModel : WNDM_ElementModel
    {
        protected string m_text;
        protected List<String>            m_ElementsToRemove;
        protected List<DynamicElementEntry> m_ExistingElements;
        protected WNDM_DefaultBarModel    m_BarModel;
        protected bool    m_bBeginGroup;
        protected bool    m_bBoldFont;
        protected int     m_iItemsPerLines;
        protected static int DEFAULT_ITEMS_PER_LINE = 4;

        public WNDM_DynamicContainerModel()
        {
            // Existing entries keep insertion order for unordered containers; the pending-removal
            // list holds tool ids whose entries were dropped since it was last cleared.
            m_ExistingElements = new List<DynamicElementEntry>();
            m_ElementsToRemove = new List<String>();
            // Same value as DEFAULT_ITEMS_PER_LINE, which neither constructor reads.
            m_iItemsPerLines = 4;
            // Without a bar model, AddButton updates nothing and raises no change, and
            // AddTaskProgressBar adds the element without registering a progress bar.
            m_BarModel = null;
        }


        /// <summary>
        /// The bar model receives the per-button state; this container only tracks which tool ids
        /// exist and their order.
        /// </summary>
        public WNDM_DynamicContainerModel(WNDM_DefaultBarModel barModel)
        {
            m_ElementsToRemove    = new List<String>();
            m_ExistingElements    = new List<DynamicElementEntry>();
            m_iItemsPerLines      = 4;
            m_BarModel = barModel;
        }

        public bool Separator
        {
            set
            {
                // Assigning the current value raises no change notification; the BoldFont and
                // ItemsPerLine setters follow the same rule.
                if (m_bBeginGroup == value)
                    return;
                m_bBeginGroup = value;
                RaiseModelChanged();
            }
            get { return m_bBeginGroup; }
        }

        public bool BoldFont
        {
            set
            {
                if (m_bBoldFont == value)
                    return;
                m_bBoldFont = value;
                RaiseModelChanged();
            }
            get { return m_bBoldFont; }
        }

       public int ItemsPerLine
        {
            set
            {
                if (m_iItemsPerLines == value)
                    return;
                m_iItemsPerLines = value;
                RaiseModelChanged();
            }
            get { return m_iItemsPerLines; }
        }

        /// <summary>
        /// Get the tool ids of existing elements.
        /// The tool ids are put in the order in which they are added.
        /// </summary>
        public virtual List<String> ExistingElements
        {
            get
            {
                List<String>    strs    = null;

                DynamicElementEntry decPtr = null;

                strs = new List<String>();

                // Builds a fresh list on each read, so callers may change it without touching the
                // container.
                List<DynamicElementEntry>.Enumerator enumerator = this.m_ExistingElements.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    decPtr = (DynamicElementEntry)enumerator.Current;
                    strs.Add(decPtr.m_sToolId);
                }
                return strs;
            }
        }

        // This has the odd scenario of existing elements being in what is normally reserved as a property
        // For unordered containers the order in which elements are added is preserved.
        public virtual List<DynamicElementEntry> ExistingElementEntries
        {
            get
            {
                // Returns the live list, so changes made by callers bypass RaiseModelChanged.
                return this.m_ExistingElements;
            }
        }

        public virtual List<String> ElementsToRemove
        {
            get
            {
                // Live list; callers that have consumed the pending removals should empty it with
                // ClearElementsToRemove.
                return this.m_ElementsToRemove;
            }
        }

        public virtual bool AddDynamicElement(String sTag, bool bHasChildren)
        {
            DynamicElementEntry decPtr    = null;

            decPtr = new DynamicElementEntry(sTag, bHasChildren);

            bool flag;
            // Contains relies on DynamicElementEntry equality, so a duplicate tool id adds nothing
            // and returns false.
            if (!this.m_ExistingElements.Contains(decPtr))
            {
                // Re-adding a removed tool id cancels its pending removal, so it is not both
                // present and queued for removal.
                if (this.m_ElementsToRemove.Contains(sTag))
                {
                    this.m_ElementsToRemove.Remove(sTag);
                }
                this.m_ExistingElements.Add(decPtr);
                flag = true;
            }
            else
            {
                flag = false;
            }
            // This base version raises no change notification; the AddButton and
            // AddTaskProgressBar wrappers raise it.
            return flag;
        }

        public virtual bool AddDynamicElement(String sTag)
        {
            return this.AddDynamicElement(sTag, false);
        }

        public virtual void RemoveDynamicElement(String sTag)
        {
            bool flag;
            DynamicElementEntry decPtr    = null;

            decPtr = new DynamicElementEntry(sTag);
            // Remove uses entry equality, so a probe built from the tool id alone finds the stored
            // entry.
            flag = this.m_ExistingElements.Remove(decPtr);

            // Removing an unknown id changes nothing and raises no notification.
            if ((flag))
            {
                // Each id is queued at most once even if it is added and removed repeatedly.
                if (!(this.m_ElementsToRemove.Contains(sTag)))
                {
                    this.m_ElementsToRemove.Add(sTag);
                }
                RaiseModelChanged();
            }
        }

        public virtual void ClearElementsToRemove()
        {
            this.m_ElementsToRemove.Clear();
        }

        public virtual void ClearExistingElements()
        {
            // Clears only the entries; ids already queued for removal stay queued.
            this.m_ExistingElements.Clear();
        }

        /// <summary>
        /// Moves the source element to the given destination.
        /// </summary>
        /// <param name="sourceToolID">the id of the source element. It must be contained in this container 
        /// (check using ExistingElements Property)</param>
        /// <param name="destToolID">the id of the destination element. It must be contained in this container 
        /// (check using ExistingElements Property)</param>
        /// <param name="location">Accepted placement options: "before", "after".</param>
        public virtual void MoveSource2Destination(String sourceToolID, String destToolID, String location)
        {
            DynamicElementEntry srcElem = null;
            DynamicElementEntry destElem = null;
            DynamicElementEntry tmpElem = null;
            int index;
            srcElem = null;
            destElem = null;
            tmpElem = null;

            List<DynamicElementEntry>.Enumerator enumerator = this.m_ExistingElements.GetEnumerator();
            while (enumerator.MoveNext())
            {
                tmpElem = (DynamicElementEntry)enumerator.Current;
                //we can not compare with destString since tmpString can be
                //any derivate from DynDynamicElementEntry and we need to
                //Compare the contents only, not the type.
                if (tmpElem.Equals(sourceToolID))
                {
                    srcElem = tmpElem;
                }
                else if (tmpElem.Equals(destToolID))
                {
                    destElem = tmpElem;
                }
            }
            
            if ((srcElem != null) && (destElem != null))
            {
                // The source is removed before the destination is looked up, so the index already
                // allows for the gap. With [A,B,C], moving A after C gives C at index 1 and A
                // inserted at 2: [B,C,A].
                this.m_ExistingElements.Remove(srcElem);
                index = this.m_ExistingElements.IndexOf(destElem);
                // Any location other than "before" or "after" leaves the source removed and not
                // reinserted.
                if (location.Equals("before"))
                {
                    this.m_ExistingElements.Insert(index, srcElem);
                }
                else if (location.Equals("after"))
                {
                    this.m_ExistingElements.Insert(index + 1, srcElem);
                }
            }

            // Raised even when either id was not found and the list did not change.
            this.RaiseModelChanged();
        }

        public virtual void MoveElementLeft(String sourceToolID)
        {
            DynamicElementEntry srcElem = null;
            int index;
            DynamicElementEntry destElem = null;
            String ToolId = null;

            srcElem = new DynamicElementEntry(sourceToolID);
            index = this.m_ExistingElements.IndexOf(srcElem);

            // Index 0 (already first) and -1 (not found) leave the list alone.
            if (index > 0)
            {
                int dest = index - 1;
                // Swaps only the tool id strings of the two stored entries; each entry object
                // keeps its other fields and its position.
                srcElem = m_ExistingElements[index];
                destElem  = m_ExistingElements[dest];
                ToolId = destElem.m_sToolId;
                destElem.m_sToolId = sourceToolID;
                srcElem.m_sToolId = ToolId;
                RaiseModelChanged();
            }
        }

        public virtual void MoveElementRight(String sourceToolID)
        {
            DynamicElementEntry srcElem = null;
            int index;
            DynamicElementEntry destElem = null;
            String ToolId = null;

            srcElem = new DynamicElementEntry(sourceToolID);
            index = this.m_ExistingElements.IndexOf(srcElem);

            // Skips the last element and unknown ids (-1).
            if (index >= 0 && index < (this.m_ExistingElements.Count - 1)) //it is not the last element
            {
                int dest = (index + 1);
                srcElem = m_ExistingElements[index];
                destElem = m_ExistingElements[dest];
                ToolId = destElem.m_sToolId;
                destElem.m_sToolId = sourceToolID;
                srcElem.m_sToolId = ToolId;
                RaiseModelChanged();
            }
        }

        protected void AddButton(String toolIdStr, String buttonText, System.IntPtr hBitmap, bool bChecked,
                              bool bEnabled, bool bBeginGroup, bool bBoldFont, bool bAutoExpandOnClick)
        {
            System.Drawing.Image img = null;

            if (this.m_BarModel != null)
            {
                // Tool ids ending in these tab suffixes are not registered with the bar model, but
                // a change is still raised.
                if (!toolIdStr.EndsWith(".mytab") && !toolIdStr.EndsWith(".imgmytab") && !toolIdStr.EndsWith(".fpmytab"))
                {
                    this.m_BarModel.RegisterCheckButton(toolIdStr);
                    this.m_BarModel.SetText(toolIdStr, buttonText);
                    this.m_BarModel.SetChecked(toolIdStr, bChecked);
                    this.m_BarModel.SetEnabled(toolIdStr, bEnabled);
                    this.m_BarModel.SetSeparator(toolIdStr, bBeginGroup);
                    this.m_BarModel.SetBoldFont(toolIdStr, bBoldFont);
                    this.m_BarModel.SetAutoExpandOnClick(toolIdStr, bAutoExpandOnClick);
                    // A zero handle means the button has no image; FromHbitmap makes a GDI+ bitmap
                    // from the handle.
                    if (hBitmap != System.IntPtr.Zero)
                    {
                        img = System.Drawing.Image.FromHbitmap(hBitmap);
                        this.m_BarModel.SetImage(toolIdStr, img);
                    }
                }
                RaiseModelChanged();
            }
        }

        public virtual void AddButton(String toolIdStr, String buttonText, System.IntPtr hBitmap, bool bChecked,
                              bool bEnabled, bool bHasChildes, bool bBeginGroup, bool bBoldFont, bool bAutoExpandOnClick)
        {
            // Bar state is set only for a newly added id, so a duplicate call does not overwrite
            // an existing button.
            if (this.AddDynamicElement(toolIdStr, bHasChildes))
            {  
                this.AddButton(toolIdStr, buttonText, hBitmap, bChecked, bEnabled, bBeginGroup, bBoldFont, bAutoExpandOnClick);
                RaiseModelChanged();
            }
        }

        public virtual void AddTaskProgressBar(String sToolId,
                                       String sTaskName,
                                       bool bCanCancel,
                                       bool bCanPause,
                                       bool bShowPercentage,
                                       int iMinValue,
                                       int iMaxValue,
                                       int iValue)
        {
            if (this.AddDynamicElement(sToolId))
            {
                // The progress bar is registered only when a bar model is present.
                if (this.m_BarModel != null)
                    this.m_BarModel.RegisterTaskProgressBar(sToolId, sTaskName, iMinValue, iMaxValue, iValue,
                                                            bCanCancel, bCanPause, bShowPercentage);
                this.RaiseModelChanged();
            }
        }

        public virtual void RemoveTaskProgressBar(String sToolId)
        {
            this.RemoveDynamicElement(sToolId);
        }

        public virtual IComparer<DynamicElementEntry> GetComparer()
        {
            // The base container has no comparer, so its entries are not sorted.
            IComparer<DynamicElementEntry>    cmpPtr    = null;
            return cmpPtr;
        }

    } // WNDM_DynamicContainerModel

    /// <summary>
    /// Provides an alternative to DynamicContainerModel by updating and maintaining some notion of order of the element.
    /// New additions are simply added to the end of the current collection.
    /// See also WNDM_MSModelBaseContainer and WNDM_DefaultBarModel
    /// </summary>
    public class WNDM_OrderedDynamicContainerModel : WNDM_DynamicContainerModel
    {
        public WNDM_OrderedDynamicContainerModel(WNDM_DefaultBarModel barModel)
            : base(barModel)
        {
        }

        /// <summary>
        /// Get the tool ids of existing elements.
        /// The tool ids are sorted by key value in the container element.
        /// </summary>
        public override List<String> ExistingElements
        {
            get
            {
                List<String>    strs    = null;
                OrderedDynamicContainerEntry ddcePtr    = null;


                strs = new List<String>();
                List<DynamicElementEntry>.Enumerator enumerator = this.m_ExistingElements.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    // Every entry in an ordered container must be an OrderedDynamicContainerEntry,
                    // or this cast throws.
                    ddcePtr  = (OrderedDynamicContainerEntry)enumerator.Current;
                    strs.Add(ddcePtr.m_sToolId);
                }
                return strs;
            }
        }

        public override bool AddDynamicElement(String toolIdStr, bool hasChildren)
        {
            int nextIndex = -1;
            OrderedDynamicContainerEntry entry = null;
            // The new key is one past the largest key after sorting; an empty container starts at
            // 0. With keys 0,1,4 the new element gets key 5.
            if (m_ExistingElements.Count > 0)
            {
                m_ExistingElements.Sort(GetComparer());
                int lastIndex = m_ExistingElements.Count - 1;
                entry = (OrderedDynamicContainerEntry)m_ExistingElements[lastIndex];
                nextIndex = entry.m_key;
            }
            return AddOrderDynamicElement(toolIdStr, (nextIndex + 1), hasChildren);
        }

        public override bool AddDynamicElement(String toolIdStr)
        {
            return AddDynamicElement(toolIdStr, false);
        }

        public bool AddOrderDynamicElement(String toolIdStr, int keyIndex, bool hasChildren)
        {
            OrderedDynamicContainerEntry    newElement    = null;
            
            bool    flag;
            DynamicElementEntry    ynPtr    = null;

            newElement = new OrderedDynamicContainerEntry(keyIndex, toolIdStr, hasChildren);


            // Duplicate detection uses entry equality; a differing key does not make an existing
            // tool id count as new.
            if (!(this.m_ExistingElements.Contains(newElement)))
            {
                this.m_ExistingElements.Add(newElement);
                ynPtr = new DynamicElementEntry(toolIdStr);
                if ((this.m_ElementsToRemove.Contains(toolIdStr)))
                {
                    this.m_ElementsToRemove.Remove(toolIdStr);
                }
                // Re-sort so the list order matches the keys, even when the caller gives a key
                // that falls in the middle.
                m_ExistingElements.Sort(GetComparer());
                RaiseModelChanged();
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        public bool AddOrderDynamicElement(String toolIdStr, int keyIndex)
        {
            return AddOrderDynamicElement(toolIdStr, keyIndex, false);
        }

        public void AddOrderDynamicButton(String toolIdStr, int keyIndex, String buttonText, System.IntPtr hBitmap, bool bChecked,
                              bool bEnabled, bool bHasChildes, bool bBeginGroup, bool bBoldFont, bool bAutoExpandOnClick)
        {
            if (this.AddOrderDynamicElement(toolIdStr, keyIndex, bHasChildes))
            {
                this.AddButton(toolIdStr, buttonText, hBitmap, bChecked, bEnabled, bBeginGroup, bBoldFont, bAutoExpandOnClick);
                RaiseModelChanged();
            }
        }

        /// <summary>
        /// Moves the source element to the given destination.
        /// </summary>
        /// <param name="sourceToolID">the id of the source element. It must be contained in this container 
        /// (check using ExistingElements Property)</param>
        /// <param name="destToolID">the id of the destination element. It must be contained in this container 
        /// (check using ExistingElements Property)</param>
        /// <param name="location">Accepted placement options: "before", "after".</param>
        public override void MoveSource2Destination(String sourceToolID, String destToolID, String location)
        {
            base.MoveSource2Destination(sourceToolID, destToolID, location);
            // The base method changes list order only, so the keys are renumbered to match the new
            // positions.
            ForceNewSort(); // this will cause the keys to be reordered
            RaiseModelChanged();
        }

        public override void MoveElementLeft(String sourceToolID)
        {
            // The base swap exchanges ids but not keys, so keys are renumbered from list order.
            base.MoveElementLeft(sourceToolID);
			ForceNewSort(); // this will cause the keys to be reordered
            RaiseModelChanged(); 
        }

        public override void MoveElementRight(String sourceToolID)
        {
            base.MoveElementRight(sourceToolID);
			ForceNewSort(); // this will cause the keys to be reordered
            RaiseModelChanged(); 
        }

        public override IComparer<DynamicElementEntry> GetComparer()
        {
            IComparer<DynamicElementEntry>    cmpPtr    = null;

            cmpPtr = new OrderedDynamicContainerEntryComperator();
            return cmpPtr;
        }

        protected void ForceNewSort()
        {
            int keyIndex;
            OrderedDynamicContainerEntry    newElement;

            // Renumbers keys to 0..n-1 in current list order, closing any gaps left by removals or
            // caller-chosen keys.
            keyIndex = 0;
            newElement = null;

            List<DynamicElementEntry>.Enumerator enumerator = this.m_ExistingElements.GetEnumerator();
            while (enumerator.MoveNext())
            {
                newElement = (OrderedDynamicContainerEntry)enumerator.Current;
                newElement.m_key = keyIndex;
                keyIndex = (keyIndex + 1);
            }
        }
    } // WNDM_OrderedDynamicContainerModel
} // WNDM
