using System;

namespace WNDM
{
    /// <summary>
    /// Base of all element models kept in a bar model. Holds the state common to every tool
    /// (text, tooltip, enabled, checked, visible) and tells the bound UI elements when it changes.
    /// </summary>
    public class WNDM_ElementModel
    {
        public event ModelChangedHandler ModelChanged;

        protected string m_toolID;
        protected string m_sText;
        protected string m_sTooltip;
        protected string m_sTooltipBodyText;
        protected bool   m_bEnabled;
        protected bool   m_bChecked;
        protected bool   m_bVisible;
        protected bool   m_bSeparator;
        protected bool   m_bBoldFont;
        protected bool   m_bUseActiveSynchronizer;
        protected bool   m_bAllowBlockUI;

        public WNDM_ElementModel()
        {
            // No text or tooltip of the model's own: the elements then take them from the language tables by tag.
            m_sText = null;
            m_sTooltip = null;
            m_sTooltipBodyText = "";
            m_bEnabled = true;
            m_bChecked = false;
            m_bVisible = true;
            m_bAllowBlockUI = true;
        }

        /// <summary>
        /// Tells every bound element that this model changed.
        /// </summary>
        public void RaiseModelChanged()
        {
            if (ModelChanged != null)
            {
                ModelChanged(this);
            }
        }

        /// <summary>
        /// Marks the model changed without a value change, so bound elements resync (e.g. after
        /// its shortcut changed).
        /// </summary>
        public void InvalidateModel()
        {
            RaiseModelChanged();
        }

        public string ToolID
        {
            get { return m_toolID; }
            set { m_toolID = value; }
        }

        // Each setter raises a change only when the value really changes.
        public virtual string Text
        {
            get { return m_sText; }
            set { if (m_sText == value) return; m_sText = value; RaiseModelChanged(); }
        }

        public virtual string Tooltip
        {
            get { return m_sTooltip; }
            set { if (m_sTooltip == value) return; m_sTooltip = value; RaiseModelChanged(); }
        }

        public virtual string TooltipBodyText
        {
            get { return m_sTooltipBodyText; }
            set { if (m_sTooltipBodyText == value) return; m_sTooltipBodyText = value; RaiseModelChanged(); }
        }

        public virtual bool Enabled
        {
            get { return m_bEnabled; }
            set { if (m_bEnabled == value) return; m_bEnabled = value; RaiseModelChanged(); }
        }

        public virtual bool Checked
        {
            get { return m_bChecked; }
            set { if (m_bChecked == value) return; m_bChecked = value; RaiseModelChanged(); }
        }

        public virtual bool Visible
        {
            get { return m_bVisible; }
            set { if (m_bVisible == value) return; m_bVisible = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// True when the tool starts a new group (a separator before it).
        /// </summary>
        public bool Separator
        {
            get { return m_bSeparator; }
            set { if (m_bSeparator == value) return; m_bSeparator = value; RaiseModelChanged(); }
        }

        public bool BoldFont
        {
            get { return m_bBoldFont; }
            set { if (m_bBoldFont == value) return; m_bBoldFont = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// True when the elements showing this tool follow it through a WNDM_ActiveModelSynchronizer
        /// instead of being connected to it directly.
        /// </summary>
        public bool UseActiveSynchronizer
        {
            get { return m_bUseActiveSynchronizer; }
            set { m_bUseActiveSynchronizer = value; }
        }

        /// <summary>
        /// False for tools that stay usable while the UI is blocked.
        /// </summary>
        public bool AllowBlockUI
        {
            get { return m_bAllowBlockUI; }
            set { m_bAllowBlockUI = value; }
        }
    }
}
