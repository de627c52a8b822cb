/*
 * Keeps a dictionary from tool ID to element model. RegisterModel stores a model, stamps its
 * ToolID and raises BarModelChanged with a delta naming the new model and any model it replaced.
 * UnregisterModel raises a delta with only the removed one. The typed Register helpers reuse an
 * existing model only when its exact type matches. The Set and Get helpers look the model up by ID
 * and do nothing, or return false, for an unknown ID or a model of another kind. The model's own
 * setters then notify the bound elements.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WNDM
{
    /// <summary>
    /// The bar model that parts register their tools in. Each tool ID maps to one element model;
    /// the Set methods change that model, and the model tells the UI element that shows it.
    /// Registering and removing tools raises BarModelChanged with the models added or removed.
    /// </summary>
    public class WNDM_DefaultBarModel : WNDM_IBarModel
    {
        protected string m_sName;
        protected Dictionary<string, WNDM_ElementModel> m_models;

        public event BarModelChangedHandler BarModelChanged;

        public WNDM_DefaultBarModel(string sName)
        {
            m_sName = sName;
            m_models = new Dictionary<string, WNDM_ElementModel>();
        }

        public WNDM_DefaultBarModel() : this("")
        {
        }

        public string Name
        {
            get { return m_sName; }
        }

        /// <summary>
        /// The model of the tool, or null for a tool that is not registered.
        /// </summary>
        public virtual WNDM_ElementModel this[string id]
        {
            get
            {
                WNDM_ElementModel model;
                // The null check comes first because Dictionary.TryGetValue throws
                // ArgumentNullException on a null key.
                if (id != null && m_models.TryGetValue(id, out model))
                    return model;
                return null;
            }
        }

        /// <summary>
        /// Each ID maps to one model here, so the list holds zero or one entry; derived models may
        /// return more.
        /// </summary>
        public virtual List<WNDM_ElementModel> GetAllModelsForToolID(string toolID)
        {
            List<WNDM_ElementModel> models = new List<WNDM_ElementModel>();
            WNDM_ElementModel model = this[toolID];
            if (model != null)
                models.Add(model);
            return models;
        }

        public virtual ICollection<KeyValuePair<string, WNDM_ElementModel>> AllElementModels
        {
            // Returns the live dictionary rather than a copy, so callers see later registrations
            // and removals through it.
            get { return m_models; }
        }

        public virtual void InvalidateAllModels()
        {
            // Iterates over a snapshot of the values, so a ModelChanged handler that registers or
            // unregisters tools does not break the enumeration.
            foreach (WNDM_ElementModel model in new List<WNDM_ElementModel>(m_models.Values))
                model.RaiseModelChanged();
        }

        protected void RaiseBarModelChanged(BarModelDelta delta)
        {
            if (BarModelChanged != null)
                BarModelChanged(delta);
        }

        /// <summary>
        /// Adds the model under the tool ID, replacing a model already there.
        /// </summary>
        public virtual void RegisterModel(string toolID, WNDM_ElementModel model)
        {
            // A replaced model is reported as removed and the new one as added in the same delta,
            // e.g. registering "save" again yields one removed pair holding the old model and one
            // added pair holding the new.
            BarModelDelta delta = new BarModelDelta();
            WNDM_ElementModel old;
            if (m_models.TryGetValue(toolID, out old))
                delta.RemovedModels.Add(new KeyValuePair<string, WNDM_ElementModel>(toolID, old));
            // The model's ToolID is set to the dictionary key before it is stored, so the two
            // always agree.
            model.ToolID = toolID;
            m_models[toolID] = model;
            delta.AddedModels.Add(new KeyValuePair<string, WNDM_ElementModel>(toolID, model));
            RaiseBarModelChanged(delta);
        }

        public virtual void UnregisterModel(string toolID)
        {
            WNDM_ElementModel old;
            // For an unknown ID nothing is removed and no event is raised.
            if (!m_models.TryGetValue(toolID, out old))
                return;
            m_models.Remove(toolID);
            BarModelDelta delta = new BarModelDelta();
            delta.RemovedModels.Add(new KeyValuePair<string, WNDM_ElementModel>(toolID, old));
            RaiseBarModelChanged(delta);
        }

        /// <summary>
        /// Registering a tool again keeps its model when it is already of the asked kind.
        /// </summary>
        protected T Register<T>(string toolID) where T : WNDM_ElementModel, new()
        {
            // The "as T" cast alone would accept a subclass of T, so the exact type check replaces
            // such a model with a new T. Replacing raises BarModelChanged; keeping the model
            // raises nothing.
            T model = this[toolID] as T;
            if (model == null || model.GetType() != typeof(T))
            {
                model = new T();
                RegisterModel(toolID, model);
            }
            return model;
        }

        /// <summary>
        /// These wrappers register by kind and discard the returned model.
        /// </summary>
        public void RegisterPushButton(string toolID) { Register<WNDM_ButtonModel>(toolID); }
        public void RegisterCheckButton(string toolID) { Register<WNDM_CheckButtonModel>(toolID); }
        public void RegisterLabelElement(string toolID) { Register<WNDM_LabelModel>(toolID); }
        public void RegisterRibbonBar(string toolID) { Register<WNDM_RibbonBarModel>(toolID); }
        public void RegisterTab(string toolID) { Register<WNDM_TabItemModel>(toolID); }
        public void RegisterComboBox(string toolID) { Register<WNDM_ComboBoxModel>(toolID); }
        public void RegisterDropDownButton(string toolID) { Register<WNDM_DropDownModel>(toolID); }

        /// <summary>
        /// Registers an item of a drop-down button; the first item becomes the one it shows.
        /// </summary>
        public void RegisterDropDownItemButton(string toolID, string dropDownToolID)
        {
            Register<WNDM_ButtonModel>(toolID);
            // The drop-down must already be registered as a WNDM_DropDownModel; otherwise only the
            // item button is registered. The null check keeps later items from taking over the
            // displayed item.
            WNDM_DropDownModel dropDown = this[dropDownToolID] as WNDM_DropDownModel;
            if (dropDown != null && dropDown.DisplayedItemId == null)
                dropDown.DisplayedItemId = toolID;
        }

        public void RegisterProgressBar(string toolID, int minValue, int maxValue, int step, int iValue)
        {
            // A new model is always created, so registering again replaces the previous bar and
            // its value instead of reusing them.
            RegisterModel(toolID, new WNDM_ProgressBarModel(minValue, maxValue, step, iValue));
        }

        /// <summary>
        /// A task shows as a label with its name and a bar, registered as "label.&lt;id&gt;" and
        /// "bar.&lt;id&gt;", the tags its container element gives them.
        /// </summary>
        public void RegisterTaskProgressBar(string toolID, string sTaskName, int minValue, int maxValue, int iValue,
                                            bool bCanCancel, bool bCanPause, bool bShowPercentage)
        {
            // For tool ID "copy" the models are "label.copy" and "bar.copy". The label is reused
            // if it is already a label model, but the bar is always replaced and always has a step
            // of 1.
            WNDM_LabelModel label = Register<WNDM_LabelModel>("label." + toolID);
            label.Text = sTaskName;
            RegisterModel("bar." + toolID, new WNDM_ProgressBarModel(minValue, maxValue, 1, iValue));
        }

        public void SetText(string toolID, string text)
        {
            // Each Set helper looks the model up on every call; the model's setter raises
            // ModelChanged only when the value actually differs.
            WNDM_ElementModel model = this[toolID];
            if (model != null) model.Text = text;
        }

        public void SetTooltip(string sCommandId, string sText)
        {
            WNDM_ElementModel model = this[sCommandId];
            if (model != null) model.Tooltip = sText;
        }

        public void SetTooltipBodyText(string sCommandId, string sText)
        {
            WNDM_ElementModel model = this[sCommandId];
            if (model != null) model.TooltipBodyText = sText;
        }

        public void SetEnabled(string sCommandId, bool bEnable)
        {
            WNDM_ElementModel model = this[sCommandId];
            if (model != null) model.Enabled = bEnable;
        }

        public bool GetEnabled(string toolID)
        {
            // An unregistered tool reads as disabled, in the same way that GetChecked and
            // GetVisible read it as false.
            WNDM_ElementModel model = this[toolID];
            return model != null && model.Enabled;
        }

        public void SetChecked(string toolID, bool bChecked)
        {
            WNDM_ElementModel model = this[toolID];
            if (model != null) model.Checked = bChecked;
        }

        public bool GetChecked(string toolID)
        {
            WNDM_ElementModel model = this[toolID];
            return model != null && model.Checked;
        }

        public void SetVisible(string toolID, bool bVisible)
        {
            WNDM_ElementModel model = this[toolID];
            if (model != null) model.Visible = bVisible;
        }

        public bool GetVisible(string toolID)
        {
            WNDM_ElementModel model = this[toolID];
            return model != null && model.Visible;
        }

        public void SetSeparator(string toolID, bool bBeginGroup)
        {
            WNDM_ElementModel model = this[toolID];
            if (model != null) model.Separator = bBeginGroup;
        }

        public void SetBoldFont(string toolID, bool bBoldFont)
        {
            WNDM_ElementModel model = this[toolID];
            if (model != null) model.BoldFont = bBoldFont;
        }

        public void SetAutoExpandOnClick(string toolID, bool bAutoExpandOnClick)
        {
            // Button-only properties use an "as" cast, so a tool whose model is not a button model
            // is ignored.
            WNDM_ButtonModel model = this[toolID] as WNDM_ButtonModel;
            if (model != null) model.AutoExpandOnClick = bAutoExpandOnClick;
        }

        public void SetImage(string toolID, Image image)
        {
            WNDM_ButtonModel model = this[toolID] as WNDM_ButtonModel;
            if (model != null) model.ButtonImage = image;
        }

        public void SetImageIndex(string toolID, int imageIndex)
        {
            WNDM_ButtonModel model = this[toolID] as WNDM_ButtonModel;
            if (model != null) model.ImageIndex = imageIndex;
        }

        public void SetProgressBarValue(string toolID, int iValue)
        {
            WNDM_ProgressBarModel model = this[toolID] as WNDM_ProgressBarModel;
            if (model != null) model.Value = iValue;
        }

        public void AddComboItem(string comboToolID, string itemTag, string itemText, IntPtr hBitmap)
        {
            // The combo helpers likewise ignore tools whose model is not a WNDM_ComboBoxModel.
            WNDM_ComboBoxModel model = this[comboToolID] as WNDM_ComboBoxModel;
            if (model != null) model.AddComboItem(itemTag, itemText, hBitmap);
        }

        public void ClearComboBox(string comboToolID)
        {
            WNDM_ComboBoxModel model = this[comboToolID] as WNDM_ComboBoxModel;
            if (model != null) model.Clear();
        }

        public void SetComboBoxSelection(string comboToolID, string itemTag)
        {
            WNDM_ComboBoxModel model = this[comboToolID] as WNDM_ComboBoxModel;
            if (model != null) model.SelectedComboItemTag = itemTag;
        }

        public void SetDropDownSelection(string dropDownToolID, string itemToolID)
        {
            WNDM_DropDownModel model = this[dropDownToolID] as WNDM_DropDownModel;
            if (model != null) model.DisplayedItemId = itemToolID;
        }

        /// <summary>
        /// Shows the text on the label for the given milliseconds (-1: keep it).
        /// </summary>
        public void SetTimeoutText(string toolID, string text, int milisecondsTimeout)
        {
            WNDM_LabelModel model = this[toolID] as WNDM_LabelModel;
            if (model != null) model.SetTimeoutText(text, milisecondsTimeout);
        }

        /// <summary>
        /// As SetTimeoutText, but a timed text stays at least showAtLeast milliseconds.
        /// </summary>
        public void SetTimeoutTextAtLeast(string toolID, string text, int milisecondsTimeout, int showAtLeast)
        {
            WNDM_LabelModel model = this[toolID] as WNDM_LabelModel;
            // With timeout 500 and showAtLeast 2000 the text stays 2000 ms; with timeout 3000 it
            // stays 3000 ms. A timeout of -1 passes through unchanged, so kept text never becomes
            // timed.
            if (model != null)
                model.SetTimeoutText(text, milisecondsTimeout == -1 ? -1 : Math.Max(milisecondsTimeout, showAtLeast));
        }
    }
}
