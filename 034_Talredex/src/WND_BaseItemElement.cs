/*
 * Binds one DotNetBar item to an element model and decides, during SyncUI, whether and how to push
 * the model's Enabled and Visible values onto the item. The container registry's BlockUIMode and
 * the tool ID prefix "scn." choose between three paths: sync only when dirty, disable outright, or
 * sync every time. With no model, flags from CoreProperties pick the item's default enabled and
 * visible state. The base CoreProperties returns null, so every core flag reads false and a
 * model-less item ends up disabled with its visibility left unchanged.
 */
using System;
using WNDM;
using DevComponents.DotNetBar;
using UPLib;

namespace Talredex
{
    public abstract class WND_BaseItemElement : WND_BarElement
    {
        protected internal BaseItem barItem;
        protected MONITOR_RESOLUTION m_resolution;
        protected GRAPHIC_CONTEXT_TYPE m_eGCType = GRAPHIC_CONTEXT_TYPE.GCT_COLOR;

        protected WND_BaseItemElement(string origToolID, BaseItem item) : base(origToolID)
        {
            this.barItem = item;
        }

        /// <summary>
        /// With a model, Enabled and Visible are copied from it; without one, the core-property
        /// defaults are applied instead.
        /// </summary>
        protected virtual void InternalSync()
        {
            if (this.toolModel != null)
            {
                barItem.Enabled = this.toolModel.Enabled;
                GetVisibleFromModel();
            }
            else
            {
                set_default_enable_property();
                set_default_visibility();
            }
        }
        protected virtual void GetVisibleFromModel()
        {
            barItem.Visible = this.toolModel.Visible;
        }
        /// <summary>
        /// Without "no.model", the item is enabled only if "force.enable.without.model" is set.
        /// With "no.model", it is enabled only in UI_RESET_HAS_SCN_TOOLS mode; in every other mode
        /// Enabled keeps whatever value it already had.
        /// </summary>
        protected virtual void set_default_enable_property()
        {
            if (!GetCoreProperty("no.model"))
            {
               if (GetCoreProperty("force.enable.without.model"))
                    barItem.Enabled = true;
                else
                    barItem.Enabled = false;           
            }
            else
            {
                if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.UI_RESET_HAS_SCN_TOOLS)
                {
                    barItem.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Items marked "no.model", or with neither force flag, keep their current visibility;
        /// "force.hide.without.model" wins when both force flags are set.
        /// </summary>
        protected virtual void set_default_visibility()
        {
            if (!GetCoreProperty("no.model"))
            {
                if (GetCoreProperty("force.hide.without.model"))
                    barItem.Visible = false;
                else if (GetCoreProperty("force.show.without.model"))
                    barItem.Visible = true;
            }
        }
    
        /// <summary>
        /// Exempt items sync normally: those whose ID starts with "scn.", every item in
        /// UI_RESET_NO_SCN_TOOLS mode, and items whose model disallows UI blocking. They sync only
        /// when dirty and then are marked clean.
        /// </summary>
        public override void SyncUI()
        {
            if (ToolID.StartsWith("scn.")
                || WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.UI_RESET_NO_SCN_TOOLS
                || (this.ToolModel != null && !this.ToolModel.AllowBlockUI))
            {
                // syncronize only ones
                if (IsDirty)
                {
                    InternalSync();
                }
                SetDirty(false);
                return;
            }

            // The dirty flag is left untouched here, so once the block ends a dirty item still
            // syncs. Items with the "scn." prefix already returned above, so this check always
            // passes when barItem is set.
            if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.UI_TOTAL_RESET)
            {
                if (this.barItem != null && !ToolID.StartsWith("scn."))
                {
                    barItem.Enabled = false;
                }
            }
            else if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.UI_RESET_HAS_SCN_TOOLS)
            {
                // In this mode items sync on every call, dirty or not, which lets
                // set_default_enable_property re-enable items marked "no.model".
                if (!ToolID.StartsWith("scn."))
                {
                    InternalSync();
                }
                SetDirty(false);
            }
            else
            {
                // Unblocked and the other modes: a dirty item syncs once, as above.
                if (IsDirty)
                {
                    InternalSync();
                }
                SetDirty(false);
            }
         }

        public GRAPHIC_CONTEXT_TYPE GraphicContextType
        {
            get { return m_eGCType; }
            set { m_eGCType = value; }

        }
        public MONITOR_RESOLUTION Resolution
        {
            get { return m_resolution; }
            set { m_resolution = value; }
        }

        /// <summary>
        /// Derived classes override this to supply their per-item flags; null makes GetCoreProperty
        /// return false and SetCoreProperty do nothing.
        /// </summary>
        public virtual WND_MpCoreBaseItemPrperties CoreProperties
        {
            get { return null; }
        }

        public bool GetCoreProperty(string property)
        {
            bool bRetVal = false;
            WND_MpCoreBaseItemPrperties pCoreProperties = CoreProperties;
            if (pCoreProperties != null)
            {
                bRetVal = pCoreProperties.GetProperty(property);
            }

            return bRetVal;
        }

        public void SetCoreProperty(string property)
        {
            WND_MpCoreBaseItemPrperties pCoreProperties = CoreProperties;
            if (pCoreProperties != null)
            {
                pCoreProperties.SetProperty(property);
            }
        }
    }
}
