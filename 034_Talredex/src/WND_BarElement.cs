/*
 * Tracks whether a toolbar element's screen state is out of date with its model through a dirty
 * flag. Connecting a model subscribes to its ModelChanged event, and connecting a model, replacing
 * the model guard or any model change marks the element dirty. DirtyChanged is raised only when
 * the flag really flips. Derived classes implement SyncUI to push model state to the screen and
 * clear the flag.
 */
using System;
using WNDM;

namespace Talredex
{
    public abstract class WND_BarElement : WNDM_IBarElement
    {
        internal String toolID;

        internal WNDM_ElementModel toolModel;

        internal WNDM_IModelGuard m_modelGuard;

        //Constructor
        protected WND_BarElement(String origToolID)
        {
            this.toolID = origToolID;
            this.m_modelGuard = null;
        }


        private bool isDirty;

        public bool IsDirty
        {
            get { return this.isDirty; }
        }

        /// <summary>
        /// Raises DirtyChanged only on a real transition: SetDirty(true) twice in a row raises it
        /// once, and SetDirty(false) on a clean element raises nothing.
        /// </summary>
        public void SetDirty(bool newDirty)
        {
            if (this.isDirty != newDirty)
            {
                this.isDirty = newDirty;

                if (this.DirtyChanged != null)
                {
                    this.DirtyChanged(this, newDirty);
                }
            }
        }

        public virtual event DirtyStateHandler DirtyChanged;

        public String ToolID
        {
            get { return this.toolID; }
        }

        public WNDM.WNDM_ElementModel ToolModel
        {
            get { return this.toolModel; }
        }

        public WNDM.WNDM_IModelGuard ModelGuard
        {
            get { return this.m_modelGuard; }
        }

        /// <summary>
        /// Returning early for the same model avoids a second subscription, which would run
        /// ModelChanged twice per change. The old model is unsubscribed before the swap so its
        /// changes stop marking this element. Passing null detaches the element and still marks it
        /// dirty, so the next sync applies the defaults used when there is no model.
        /// </summary>
        public void Connect(WNDM_ElementModel newModel)
        {
            if (this.toolModel == newModel)
            {
                return;
            }

            if (this.toolModel != null)
            {
                this.toolModel.ModelChanged -= new ModelChangedHandler(this.ModelChanged);
            }

            this.toolModel = newModel;

            if (this.toolModel != null)
            {
                this.toolModel.ModelChanged += new ModelChangedHandler(this.ModelChanged);
            }

            SetDirty(true);
        }

        /// <summary>
        /// The guard is only stored and exposed through ModelGuard here; replacing it marks the
        /// element dirty so the next sync runs.
        /// </summary>
        public void ConnectModelGuard(WNDM_IModelGuard newModelGuard)
        {
            if (this.m_modelGuard != newModelGuard)
            {
                this.m_modelGuard = newModelGuard;
                this.SetDirty(true);
            }
        }

        internal virtual void ModelChanged(WNDM_ElementModel model)
        {
            SetDirty(true);
        }

        // Must be implemented in all derived classes
        public abstract void SyncUI();

    }
}
