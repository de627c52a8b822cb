using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Forms;
using UILib;
using UPLib;
using GalvaNex.Controls;

namespace Talredex
{
    /// <summary>
    /// Element that controls the dialog launcher visibility of a ribbon bar
    /// </summary>
    internal class WND_DialogLauncherButtonElement : WND_BaseItemElement
    {
        protected internal DevComponents.DotNetBar.RibbonBar ribbonBar;

        public WND_DialogLauncherButtonElement(string toolID, DevComponents.DotNetBar.RibbonBar bar)
            : base(toolID, null)
        {
            // The bar is kept so that sync can drive its dialog launcher flag.
            ribbonBar = bar;
        }

        protected override void InternalSync()
        {
            // With no model, the launcher is hidden.
            if (toolModel != null)
            {
                ribbonBar.DialogLauncherVisible = toolModel.Visible;
            }
            else
            {
                ribbonBar.DialogLauncherVisible = false;
            }
        }
    }

    //////////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Class that defines splitbutton element.
    /// </summary>
    public class WND_DropDownReplaceableElement : WND_ButtonElement
    {
        /// <summary>
        /// Neither constructor uses container or displayedToolID.
        /// </summary>
        protected WNDM.WNDM_ElementModel m_displayedModel;

        /// <summary>
        /// Constructor
        /// </summary>
        public WND_DropDownReplaceableElement(string toolID, DevComponents.DotNetBar.BaseItem item, WND_BaseElementsContainer container)
            : base(toolID, (DevComponents.DotNetBar.ButtonItem)item)
        {
        }
        public WND_DropDownReplaceableElement(string toolID, DevComponents.DotNetBar.BaseItem item, WND_BaseElementsContainer container, string displayedToolID)
            : base(toolID, (DevComponents.DotNetBar.ButtonItem)item)
        {
        }//WND_DropDownReplaceableElement

        /// <summary>
        /// Syncs the DotNetBar control with the model data.  The text, tooltip and image of the
        /// displayed item are resolved first and stored in the drop down model, then the base
        /// class sync is performed.
        /// </summary>
        protected override void InternalSync()
        {
            // Attempt to set the properties of the button based on the currrent data in the model
            if (dropDownModel != null)
            {
                string newTxt = null;
                string newTooltip = null;
                int newLargeImgIndex = -1;
                System.Drawing.Image newImage = null;
                string newTag = dropDownModel.DisplayedItemId;
                // With the "no.text" core property set, newTxt stays null.
                if (!GetCoreProperty("no.text"))
                {
                    if (dropDownModel.Text != null)
                    {
                        newTxt = dropDownModel.Text;
                    }
                    else
                    {
                        string txtKey = LNGM.LanguageSupport.Instance.GetTextKeyFromTag(newTag);
                        newTxt = LNGM.LanguageSupport.Instance.GetString(txtKey);
                    }
                }
                if (dropDownModel.Tooltip != null)
                {
                    newTooltip = dropDownModel.Tooltip;
                }
                else
                {
                    string ttKey = LNGM.LanguageSupport.Instance.GetTooltipKeyFromTag(newTag);
                    newTooltip = LNGM.LanguageSupport.Instance.GetString(ttKey);
                }
                if (dropDownModel.ButtonImage != null)
                {
                    newImage = dropDownModel.ButtonImage;
                }
                else
                {
                    // An explicit image wins. Otherwise only the large image index is resolved,
                    // and newImage stays null.
                    newLargeImgIndex = get_image_index(dropDownModel.DisplayedItemId);
                }
                // Update the model without triggering a sync
                dropDownModel.UpdateDropDownModelWithoutSync(newTxt, newTooltip, newImage,
                    newLargeImgIndex);
            }
            // The base sync runs after the model update so it reads the resolved values.
            base.InternalSync();
        }

        protected override string GetTagForTxtAndTooltip(string toolID)
        {
            string tag = base.GetTagForTxtAndTooltip(toolID);
            if (dropDownModel != null)
            {
                string displayedTag = dropDownModel.DisplayedItemId;
                if (displayedTag != null)
                {
                    // When a displayed item is set, its tag replaces the tool's own tag for text
                    // and tooltip.
                    tag = base.GetTagForTxtAndTooltip(displayedTag);
                }//if
            }
            return tag;
        }//GetTagForTxtAndTooltip

        /// <summary>
        /// returns the tag of the displayed button.
        /// </summary>
        public string DisplayedElementTag
        {
            get
            {
                if (dropDownModel != null)
                {
                    return dropDownModel.DisplayedItemId;
                }
                return null;
            }
        }//DisplayedElementTag

        /// <summary>
        /// Returns the model for the drop down
        /// </summary>
        internal WNDM.WNDM_DropDownModel dropDownModel
        {
            get
            {
                // This cast assumes toolModel is a WNDM_DropDownModel. Any other non-null model
                // type throws InvalidCastException.
                return (WNDM.WNDM_DropDownModel)toolModel;
            }
        }//dropDownModel

        internal override WNDM.WNDM_ButtonModel buttonModel
        {
            get { return dropDownModel; }
        }
    }
}
