/*
 * Shows a combo-box model in a DotNetBar ComboBoxItem. Each sync rebuilds the item list from the
 * model's ComboItemModels and restores the selection by matching tags. The base class sets Enabled
 * and Visible first.
 */
using System;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WNDM;
using UPLib;

namespace Talredex
{
    public class WND_ComboBoxElement : WND_BaseItemElement, WNDM_IButtonElement
    {
        public WND_ComboBoxElement(string toolID,ComboBoxItem comboBoxItem)
            :
            base(toolID,comboBoxItem)
        {
        }

        protected override void InternalSync()
        {
            base.InternalSync();

            String toolID = this.ToolID;
            if (toolID.EndsWith(".mytab"))
            {
                toolID = toolID.Replace(".mytab", "");
            }
            else if (toolID.EndsWith(".imgmytab"))
            {
                toolID = toolID.Replace(".imgmytab", "");
            }
            else if (toolID.EndsWith(".fpmytab"))
            {
                toolID = toolID.Replace(".fpmytab", "");
            }

            // Without a model, only the base defaults apply and the existing items stay as they
            // are.
            if (this.comboBoxModel != null)
            {
                comboBoxItem.Items.Clear();

                ComboItem selectedItem = null;

                // One entry per model item, tagged with that item's ToolID; if several tags equal
                // SelectedComboItemTag, the last one becomes the selection.
                foreach (WNDM_ComboItemModel itemModel in this.comboBoxModel.ComboItemModels)
                {

                    ComboItem itemTemp = new ComboItem(itemModel.Text);
                    itemTemp.Tag = itemModel.ToolID;
                    comboBoxItem.Items.Add(itemTemp);
                    if (this.comboBoxModel.SelectedComboItemTag != null && this.comboBoxModel.SelectedComboItemTag.Equals(itemTemp.Tag))
                    {
                        selectedItem = itemTemp;
                    }
                }

                // When a tag is set but no item matches, selectedItem stays null and the selection
                // is cleared; when the tag is null, the selection is not assigned at all.
                if (this.comboBoxModel.SelectedComboItemTag != null)
                {
                    comboBoxItem.SelectedItem = selectedItem;
                }

                // A null tooltip leaves the previous tooltip in place rather than clearing it.
                if (this.toolModel.Tooltip != null)
                {
                    comboBoxItem.Tooltip = this.toolModel.Tooltip;
                }

                // Only ever sets BeginGroup to true; once set, a later model with Separator false
                // does not reset it.
                if (this.comboBoxModel.Separator)
                {
                    comboBoxItem.BeginGroup = this.comboBoxModel.Separator;
                }
            }
        }
        public override WND_MpCoreBaseItemPrperties CoreProperties
        {
            get
            {
                WND_MpComboBoxItem pMpComboBoxItem = MpComboBoxItem;
                if (pMpComboBoxItem != null)
                {
                    return pMpComboBoxItem.CoreProperties;
                }
                return null;
            }
        }

        /// <summary>
        /// Uses "as", so an item of another type yields null and CoreProperties then reports every
        /// flag as false.
        /// </summary>
        internal virtual WND_MpComboBoxItem MpComboBoxItem
        {
            get
            {
               return this.barItem as WND_MpComboBoxItem;
            }
        }
        internal virtual ComboBoxItem comboBoxItem
        {
            get
            {
               return (ComboBoxItem)this.barItem;
            }
        }
        /// <summary>
        /// Explicit cast: a model that is not a WNDM_ComboBoxModel throws InvalidCastException
        /// during sync.
        /// </summary>
        internal virtual WNDM_ComboBoxModel comboBoxModel
        {
            get
            {
                return (WNDM_ComboBoxModel)this.toolModel;
            }
        }
  
    }
}
