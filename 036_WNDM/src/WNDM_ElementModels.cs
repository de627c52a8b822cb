using System;
using System.Collections.Generic;
using System.Drawing;

namespace WNDM
{
    /// <summary>
    /// A two-state button.
    /// </summary>
    public class WNDM_CheckButtonModel : WNDM_ButtonModel
    {
        public WNDM_CheckButtonModel()
        {
        }
    }

    /// <summary>
    /// A text label; a text set with a timeout is cleared by the element when the timeout ends.
    /// </summary>
    public class WNDM_LabelModel : WNDM_ElementModel
    {
        protected int  m_iTextTimeout;

        public WNDM_LabelModel()
        {
            m_iTextTimeout = -1;
        }

        /// <summary>
        /// Milliseconds the text stays shown, or -1 to keep it.
        /// </summary>
        public int TextTimeout
        {
            get { return m_iTextTimeout; }
        }

        public void SetTimeoutText(string text, int milisecondsTimeout)
        {
            m_iTextTimeout = milisecondsTimeout;
            m_sText = text;
            // Raised even for the same text, so the element restarts its timer.
            RaiseModelChanged();
        }
    }

    /// <summary>
    /// One item of a combo box.
    /// </summary>
    public class WNDM_ComboItemModel
    {
        public string ToolID;
        public string Text;
        public Image  Image;

        public WNDM_ComboItemModel(string toolID, string text, Image image)
        {
            ToolID = toolID;
            Text = text;
            Image = image;
        }
    }

    /// <summary>
    /// A combo box: its items in order and the tag of the selected one.
    /// </summary>
    public class WNDM_ComboBoxModel : WNDM_ElementModel
    {
        protected List<WNDM_ComboItemModel> m_items = new List<WNDM_ComboItemModel>();
        protected string m_sSelectedTag;

        public List<WNDM_ComboItemModel> ComboItemModels
        {
            get { return m_items; }
        }

        public string SelectedComboItemTag
        {
            get { return m_sSelectedTag; }
            set { if (m_sSelectedTag == value) return; m_sSelectedTag = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// A zero bitmap handle gives an item without image.
        /// </summary>
        public void AddComboItem(string tag, string text, IntPtr hBitmap)
        {
            Image img = hBitmap != IntPtr.Zero ? Image.FromHbitmap(hBitmap) : null;
            m_items.Add(new WNDM_ComboItemModel(tag, text, img));
            RaiseModelChanged();
        }

        public void Clear()
        {
            m_items.Clear();
            m_sSelectedTag = null;
            RaiseModelChanged();
        }
    }

    /// <summary>
    /// A drop-down button showing one of its items.
    /// </summary>
    public class WNDM_DropDownModel : WNDM_ButtonModel
    {
        protected string m_sDisplayedItemId;

        public string DisplayedItemId
        {
            get { return m_sDisplayedItemId; }
            set { if (m_sDisplayedItemId == value) return; m_sDisplayedItemId = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// Takes over what the element resolved for the displayed item without telling the
        /// elements again.
        /// </summary>
        public void UpdateDropDownModelWithoutSync(string text, string tooltip, Image image, int imageIndex)
        {
            m_sText = text;
            m_sTooltip = tooltip;
            m_image = image;
            m_imageIndex = imageIndex;
        }
    }

    /// <summary>
    /// A tab of a ribbon.
    /// </summary>
    public class WNDM_TabItemModel : WNDM_ElementModel
    {
        /// <summary>
        /// Checks or unchecks the tab without telling the elements.
        /// </summary>
        public bool CheckWithoutSync
        {
            set { m_bChecked = value; }
        }
    }

    /// <summary>
    /// A text box; InputText is what the user typed.
    /// </summary>
    public class WNDM_TextBoxModel : WNDM_ElementModel
    {
        protected string m_sInputText = "";

        public string InputText
        {
            get { return m_sInputText; }
            set { if (m_sInputText == value) return; m_sInputText = value; RaiseModelChanged(); }
        }

        /// <summary>
        /// Takes the text typed in the element without telling the elements again.
        /// </summary>
        public string InputTextWithoutFireEvent
        {
            set { m_sInputText = value; }
        }
    }
}
