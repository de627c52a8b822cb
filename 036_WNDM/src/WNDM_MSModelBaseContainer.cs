/*
 * Models one node of a tree of layout containers, holding a grid size, a tile flag, a display
 * flag, a label, a rectangle and an optional list of child nodes. Copying a node goes through
 * Copy, which calls the virtual CreateChild for each child so the whole subtree is rebuilt, each
 * child through the copy constructor. Layout requests pass through SetNewLayout, which changes
 * rows, columns and the tile flag, and then through UpdateModel, which raises Update to
 * subscribers. The child list stays null until NumOfChilds is set or Copy finds a source list, and
 * AddChild needs it to exist.
 */
using System;
using System.Collections;

namespace WNDM
{
	public class WNDM_MSModelBaseContainer: IDisposable
	{
        public event UpdateHandler Update;
        public delegate void UpdateHandler();
        /// <summary>
        /// Raises Update only when a handler is subscribed, so with no listeners the call does
        /// nothing; handlers run synchronously on the caller's thread.
        /// </summary>
        public void UpdateModel()
        {
            if (Update != null)
            {
                Update();
            }
        }
        /// <summary>
        /// Builds the node only through Copy and not through the parameterless constructor, so
        /// PanelID, Index and SendLayoutCmdImmediatally start at 0 and false instead of being taken
        /// from the source.
        /// </summary>
        public WNDM_MSModelBaseContainer(WNDM_MSModelBaseContainer _base)
        {
            Copy(_base);
        }
        /// <summary>
        /// A fresh node is a 1x1 grid with an empty rectangle and a null child list, so NumOfChilds
        /// reads 0 and AddChild cannot be used yet.
        /// </summary>
        public WNDM_MSModelBaseContainer()
        {
            m_pRect = new WNDM_Rect(0, 0, 0, 0);
            m_nRows = 1;
            m_nColumns = 1;
            m_bIsTile = false;
            m_bDisplayContent = true;
            m_sLabel = "";
            m_bSendLayoutCmdImmediatally = false;
        }
        private void cleanup() {
        }
        public int Index
        {
            get
            {
                return ItemIndex;
            }
            set
            {
                ItemIndex = value;
            }
        }
        public int PanelID
        {
            get
            {
                return m_lPanelID;
            }
            set
            {
                m_lPanelID = value;
            }
        }
        public virtual int NumOfChilds
        {
            get
            {
                if (m_pChilds == null)
                {
                    return 0;
                }
                else
                {
                    return m_pChilds.Count;
                }
            }
            // Replaces the child list with a new empty list whose capacity is value, dropping any
            // existing children; after setting 4 the getter still returns 0 until AddChild runs
            // four times. A negative value makes the ArrayList constructor throw.
            set
            {
                m_pChilds = new ArrayList(value);
            }
        }
        public virtual bool IsTile
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bIsTile;
            }
            [param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_bIsTile = value;
            }
        }
        public bool DisplayContent
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bDisplayContent;
            }
            [param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                m_bDisplayContent = value;
            }
        }
        public virtual WNDM_Rect Rect
        {
            get
            {
                return m_pRect;
            }
            set
            {
                m_pRect = value;
            }
        }
        public virtual int Rows
        {
            get
            {
                return m_nRows;
            }
            set
            {
                m_nRows = value;
            }
        }
        public virtual int Columns
        {
            get
            {
                return m_nColumns;
            }
            set
            {
                m_nColumns = value;
            }
        }
        public virtual string Label
        {
            get
            {
                return m_sLabel;
            }
            set
            {
                m_sLabel = value;
            }
        }
        public virtual bool SendLayoutCmdImmediatally
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                return m_bSendLayoutCmdImmediatally;
            }
            [param:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                // The flag goes down the tree because each child's virtual setter repeats this
                // loop for its own children; every list element must be a
                // WNDM_MSModelBaseContainer or the cast throws.
                m_bSendLayoutCmdImmediatally = value;
                if (m_pChilds == null)
                    return;
                for (int i = 0; i < m_pChilds.Count; i++)
                {
                    WNDM_MSModelBaseContainer pTistChild = (WNDM_MSModelBaseContainer)m_pChilds[i];
                    pTistChild.SendLayoutCmdImmediatally = value;
                }
            }
        }
        public virtual void Commit()
        {
        }
        public virtual void Undo()
        {
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsDragOverAccepted(int nGRoupdID)
        {
            bool fIsAccepted = true;
            return fIsAccepted;
        }
        public virtual void DropTarget(string sStudyID, string DropType)
        {
        }
        public virtual void DropTarget(int nGRoupdID)
        {
        }
        public virtual void StartDragAndDrop()
        {
        }
        public virtual void Drop()
        {
        }
        /// <summary>
        /// Has no null or bounds check, so a null list or an index outside 0 to Count-1 throws.
        /// </summary>
        public WNDM_MSModelBaseContainer GetChildAt(int nIndex)
        {
            WNDM_MSModelBaseContainer pTistChild = (WNDM_MSModelBaseContainer)m_pChilds[nIndex];
            return pTistChild;
        }
        /// <summary>
        /// Throws NullReferenceException while the list is null, so set NumOfChilds or copy from a
        /// node with children first.
        /// </summary>
        public virtual void AddChild(WNDM_MSModelBaseContainer pChild)
        {
            m_pChilds.Add(pChild);
        }
        public virtual void UserLayoutRequest(LayoutRequest pRequest)
        {
            // Applying the layout before notifying means Update handlers already read the new
            // rows, columns and tile flag; SendLayoutRequest does the same in this class.
            this.SetNewLayout(pRequest);
            this.UpdateModel();
        }
        /// <summary>
        /// Leaves children, rectangle, label and display flag untouched; when no tile info is given
        /// the node becomes untiled.
        /// </summary>
        public virtual void SetNewLayout(LayoutRequest pRequest)
        {
            m_nRows = pRequest.m_nRows;
            m_nColumns = pRequest.m_nColumns;
            if (pRequest.m_pTileInfo == null)
            {
                m_bIsTile = false;
            }
            else
            {
                m_bIsTile = pRequest.m_pTileInfo.m_bTile;
            }
        }
        public virtual void SendLayoutRequest(LayoutRequest pRequest)
        {
            this.SetNewLayout(pRequest);
            this.UpdateModel();
        }
        public virtual WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
        {
            WNDM_MSModelBaseContainer pChild = new WNDM_MSModelBaseContainer(pBase);
            return pChild;
        }
        /// <summary>
        /// Compares rows, columns, tile flag and child count only, and no child contents, label or
        /// rectangle; two 2x2 untiled nodes with two children each are equal even with different
        /// labels. A null argument throws.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool IsEqual(WNDM_MSModelBaseContainer pNewModel)
        {
            bool fEqual;

            if (m_nRows != pNewModel.Rows)
            {
                fEqual = false;
                return fEqual;
            }
            if (m_nColumns != pNewModel.Columns)
            {
                fEqual = false;
                return fEqual;
            }
            if (m_bIsTile != pNewModel.IsTile)
            {
                fEqual = false;
                return fEqual;
            }
            // Counts are compared only when both lists exist; the next two checks make a null list
            // unequal to any list, even an empty one, while two null lists are equal.
            if (m_pChilds != null && pNewModel.m_pChilds != null && m_pChilds.Count != pNewModel.m_pChilds.Count)
            {
                fEqual = false;
                return fEqual;
            }
            if (m_pChilds == null && pNewModel.m_pChilds != null)
            {
                fEqual = false;
                return fEqual;
            }
            if (m_pChilds  != null && pNewModel.m_pChilds == null)
            {
                fEqual = false;
                return fEqual;
            }

            fEqual = true;
            return fEqual;
        }

        /// <summary>
        /// Copies the tree deeply: each child is rebuilt by the virtual CreateChild, which in this
        /// class calls the copy constructor and so recurses into grandchildren, while an override
        /// can give children of its own type.
        /// </summary>
        protected virtual void Copy(WNDM_MSModelBaseContainer _base)
        {
            m_nRows = _base.Rows;
            m_nColumns = _base.Columns;
            m_bIsTile = _base.IsTile;
            m_bDisplayContent = _base.DisplayContent;
            m_sLabel = _base.Label;
            m_pRect = new WNDM_Rect(_base.Rect);
            // With no source child list m_pChilds keeps its current value, which is null when
            // called from the copy constructor; an empty source list gives an empty list.
            if (_base.m_pChilds != null)
            {
                m_pChilds = new ArrayList(_base.m_pChilds.Count);
                for (int i = 0; i < _base.m_pChilds.Count; i++)
                {
                    m_pChilds.Add(this.CreateChild(_base.GetChildAt(i)));

                }
            }
        }

        /// <summary>
        /// cleanup has no body, so disposing releases nothing in this class, and Dispose(false)
        /// does nothing at all.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) 
        {
            if(disposing)
                cleanup();
        }
        
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
         
        /// <summary>
        /// Null here means no child list, which IsEqual treats as different from an empty list.
        /// </summary>
        protected ArrayList m_pChilds;
        protected WNDM_Rect m_pRect;

        protected int m_nRows;
        protected int m_nColumns;
        protected bool m_bIsTile;
        protected bool m_bDisplayContent;
        protected string m_sLabel;
        protected int ItemIndex;
        protected bool m_bSendLayoutCmdImmediatally;
        protected int m_lPanelID;

	}
}
