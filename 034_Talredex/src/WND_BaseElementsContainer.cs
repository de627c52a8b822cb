using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using UPLib;
using WNDM;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using AWINLib;
using LNGM;
using Infra;


namespace Talredex
{
    public abstract class WND_BaseElementsContainer : WNDM_IElementsContainer
    {
        public const string DropDownSuffix = ".dropdownbase";
        public static uint m_siElementsContainerID = 0;

        public static string m_auditType = " ";
        public static string m_auditShortcut = " ";
        public static string m_auditLocation = " ";
        public static bool m_bInShowPopup = false;
        public static int m_iOpenPopupsCounter = 0;

        public event BarClickHandler Click;
        public event PopupMenuCreateHandler PopupCreate;
        public event PopupClosedHandler PopupClosed;
        public event BarMouseEnterHandler MouseEnter;
        public event BarMouseLeaveHandler MouseLeave;
        public event RightClickHandler RightClick;

        protected internal WNDM_IBarModel model;
        
        protected internal Dictionary<WND_BarElement, WNDM_ActiveModelSynchronizer> activeSynchronizers =
            new Dictionary<WND_BarElement, WNDM_ActiveModelSynchronizer>();

        protected internal Dictionary<WNDM_IBarElement, bool> dirtyElements = new Dictionary<WNDM_IBarElement, bool>();

        protected internal Dictionary<object, WND_BarElement> elements = new Dictionary<object, WND_BarElement>();

        protected internal Dictionary<string, object> visualElements = new Dictionary<string, object>();

        internal Dictionary<string, WND_BarBuilderContainer> popupElementsContainerDict =
            new Dictionary<string, WND_BarBuilderContainer>();

        protected WNDM_UiEventArgs m_eventArgs = new WNDM_UiEventArgs();

        protected WND_GDAStripDelayedEvents m_gdaStripDelayedEvents = new WND_GDAStripDelayedEvents();
        internal WND_GDAScrollbarDelayedEvents m_gdaScrollbarDelayedEvents;

        protected int m_monitorID;// CAE-200337

        protected string m_clickedModelID;

        protected uint m_iElementsContainerID;

        private bool m_bIsElementsOfRibbon; // CAE-200458 - true is this elements container is from ribbon

        // CAE-185709 - needed to be in base class for saving Active IDs in case Screen/ES changed
        // CAE-200458 - only for ribbon elements - it is null for others
        protected WND_MpRibbonBar m_myTabRibbonBar = null;

        //CAE - 195956 - store resolution
        protected UPLib.MONITOR_RESOLUTION m_resolution;

        // CAE-202642 - mark if need to refresh entire ribbon
        private bool m_bNeedToRefreshRibbon = false;

        //
        // Used by the WND_Container in order to do some styling work
        //
        internal System.Windows.Forms.Control[] containers = null;

        protected UPLib.GRAPHIC_CONTEXT_TYPE m_eGCType = GRAPHIC_CONTEXT_TYPE.GCT_COLOR;

        bool m_bNeed2UpdateTabModels;  // CAE-210469 - if modified then have to update models

        // CAE-219159
        private List<ItemControl> m_needRecalcLayoutList = new List<ItemControl>();
        // CAE-219296
        private List<RibbonPanel> m_needPerformLayoutList = new List<RibbonPanel>();

        // CAE-867 
        private SuperTooltip m_userControlSuperTooltip = null;

        public WND_BaseElementsContainer()
        {
            // The static counter gives each container an ID; after uint.MaxValue - 1 it wraps to
            // 1, so 0 is never handed out, although a wrapped ID can overwrite a live entry in the
            // services dictionary.
            m_siElementsContainerID++;
            if (m_siElementsContainerID == uint.MaxValue)
            {
                m_siElementsContainerID = 1;
            }

            m_iElementsContainerID = m_siElementsContainerID;

            // The registration with the shared services is undone by UnInit, which every container
            // has to call to drop this reference and the shortcut subscription.
            Wnd_UiServices.Instance.elementsContainerDict[m_iElementsContainerID] = this;

            m_gdaStripDelayedEvents.TriggerButtonMouseEnter += delegate(object source, EventArgs eventArgs)
            {
                if (MouseEnter != null)
                {
                    m_eventArgs.Reset();
                    m_eventArgs.ToolID = "gda.strip.waving.mode.trigger";
                    m_eventArgs.MonitorID = MonitorID; // CAE-200337
                    MouseEnter(this, m_eventArgs);
                }
            };

            m_gdaStripDelayedEvents.StripMouseLeave += delegate(object source, EventArgs eventArgs)
            {
                if (MouseLeave != null)
                {
                    OnStripMouseLeave();
                }
            };

            Wnd_ShortcutManager.Instance.ShortcutChangeEvent += ShortcutChangeEventHandler;
        }

        //
        // Called from the container to stop delayed events processing
        //
        public void StopEventTimers()
        {
            m_gdaStripDelayedEvents.StopTimers();
        }

        //
        // Used to free the uniq ID of the container
        //
        public void UnInit()
        {
            Wnd_UiServices.Instance.elementsContainerDict.Remove(m_iElementsContainerID);

            Wnd_ShortcutManager.Instance.ShortcutChangeEvent -= ShortcutChangeEventHandler;

            // After UnInit, AddItem on a waving or pin button and StopEventTimers throw, since the
            // delayed-events object is gone.
            m_gdaStripDelayedEvents = null;
        }

        protected void OnStripMouseLeave()
        {
            m_eventArgs.Reset();
            m_eventArgs.ToolID = "gda.strip.item.panel";
            m_eventArgs.MonitorID = MonitorID;
            MouseLeave(this, m_eventArgs);
        }

        protected bool FireMouseLeaveEnabled
        {
            get
            {
                bool bFireMouseLeave = false;

                // Mouse-leave is raised only after a click has set a model ID and both events have
                // subscribers.
                if (Click != null && m_clickedModelID != null && MouseLeave != null)
                {
                    bFireMouseLeave = true;
                }

                return bFireMouseLeave;
            }
        }

        public int MonitorID
        {
            get
            {
                return m_monitorID;
            }
            set
            {
                m_monitorID = value;
            }
        }

        public uint ElementsContainerID
        {
            get
            {
                return m_iElementsContainerID;
            }
            set
            {
                m_iElementsContainerID = value;
            }
        }

        
        internal void AddControl(System.Windows.Forms.Control control)
        {
            WND_BarElement element = null;
            string tag = control.Tag as string;

            // Only a RibbonControl tagged "ribbon.control" is registered; a RibbonBar without a
            // tag is ignored.
            if (control is RibbonControl && tag == "ribbon.control")
            {
                RibbonControl ribbonControl = control as RibbonControl;
                element = new Talredex.WND_TabsContainerElement(tag, ribbonControl);
                elements.Add(control, element);
                object tagVisualObject;
                if (visualElements.TryGetValue(tag, out tagVisualObject) == false)
                {
                    visualElements.Add(tag, control);
                }
                dirtyElements.Add(element, true);
                element.SetDirty(true);
                element.DirtyChanged += DirtyHandler;
            }
            else if (control is RibbonBar)
            {
                RibbonBar ribbonBar = control as RibbonBar;

                if (tag != null)
                {
                    element = new Talredex.WND_RibbonBarElement(tag, ribbonBar);
                    elements.Add(control, element);
                    object tagVisualObject;
                    if (visualElements.TryGetValue(tag, out tagVisualObject) == false)
                    {
                        visualElements.Add(tag, control);
                    }
                    dirtyElements.Add(element, true);
                    element.SetDirty(true);
                    element.DirtyChanged += DirtyHandler;
                }
            }
        }

        /// <summary>
        /// CAE-867 - method to create and add to the user control super tooltip an item
        /// </summary>
        internal void AddSuperTooltipToItem(BaseItem item, string tag)
        {
            WND_MpButtonItem button = item as WND_MpButtonItem;
            if (button != null && m_userControlSuperTooltip != null)
            {
                string tooltip = LanguageSupport.Instance.GetTooltipKeyFromTag(tag);
                string tooltipText = LanguageSupport.Instance.GetString(tooltip);
                if (tooltipText != null)
                {
                    string superTooltipFooter = LanguageSupport.Instance.GetFooterSuperTooltipKeyFromTag(tag);
                    string superTooltipBody = LanguageSupport.Instance.GetBodySuperTooltipKeyFromTag(tag);

                    m_userControlSuperTooltip.SetSuperTooltip(button, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LanguageSupport.Instance.GetString(tooltip),
                        LanguageSupport.Instance.GetSuperTooltipString(superTooltipFooter),
                        LanguageSupport.Instance.GetSuperTooltipString(superTooltipBody),
                        null, null, eTooltipColor.BlueMist));
                }
                else
                {
                    m_userControlSuperTooltip.SetSuperTooltip(button, new DevComponents.DotNetBar.SuperTooltipInfo(
                        "", "", "", null, null, eTooltipColor.BlueMist));
                }
            }
        }

        /// <summary>
        /// CAE-867 - method to remove an item from the user control super tooltip
        /// </summary>
        internal void RemoveSuperTooltipFromItem(BaseItem item)
        {
            if (m_userControlSuperTooltip != null)
            {
                m_userControlSuperTooltip.SetSuperTooltip(item, null);
            }
        }

        internal void AddItem(BaseItem item)
        {
            AddItem(item, false, null);
        }

        internal void AddItem(BaseItem item, bool bFromBarBuilder)
        {
            AddItem(item, bFromBarBuilder, null);
        }

        internal void AddItem(BaseItem item, bool bFromBarBuilder, Dictionary<string, string> tagParsingParams)
        {
            WND_BarElement element = null;
            string tag = item.Tag as string;
            // An empty or whitespace tag falls back to the item name, which is also written back
            // so later lookups by Tag find it.
            if(tag == null || tag.Trim() == "")
            {
                // it seems that AccessibleName is ignored at runtime
                // but if user edit .dlg file it can be passed
                tag = item.Name;
                item.Tag = tag;
            }
            
            if (item is RibbonTabItem)
            {
                WND_MpRibbonTabItem tab = item as WND_MpRibbonTabItem;
                if (tab != null)
                {
                    tag = tab.CoreProperties.ParseTag(tag);
                    item.Tag = tag;
                }
                RibbonTabItem tabItem = (RibbonTabItem)item;
                element = new Talredex.WND_TabElement(tag, tabItem);
                tabItem.Click += ClickHandler;
                tabItem.MouseDown += MouseDownHandler;
            }
            else if (item is ComboBoxItem)
            {
                WND_MpComboBoxItem comb = item as WND_MpComboBoxItem;
                if (comb != null)
                {
                    tag = comb.CoreProperties.ParseTag(tag);
                    item.Tag = tag;
                }
                ComboBoxItem comboBoxItem = (ComboBoxItem)item;
                element = new Talredex.WND_ComboBoxElement(tag, comboBoxItem);
                comboBoxItem.SelectedIndexChanged += ComboBoxSelectedIndexChangedHandler;
            }
            else if (item is ButtonItem)
            {
                ButtonItem buttonItem = (ButtonItem)item;

                // CAE-200392 - tag parsing called here - before these tests (if this is not from BarBuilder)
                WND_MpButtonItem mpButton = item as WND_MpButtonItem;
                if (mpButton != null)
                {
                    tag = mpButton.CoreProperties.ParseTag(tag);
                    item.Tag = tag;
                    // CAE-352 - can only have the property refreshed/reset when dialog is activated
                    if (bFromBarBuilder)
                    {
                        mpButton.CoreProperties.SetProperty("force.hide.without.model");
                    }
                    // CAE-195956 - set the resolution based on container to navigate from model 
                    // just for buttons & large buttons & small buttons
                    mpButton.Resolution = Resolution;

                    WND_MpLargeButtonItem largeButton = mpButton as WND_MpLargeButtonItem;
                    if (largeButton != null && ((BaseItem)largeButton).Style == eDotNetBarStyle.Office2007)
                    {
                        set_color_table(buttonItem);
                    }
                    if (mpButton != null && mpButton.Style == DevComponents.DotNetBar.eDotNetBarStyle.Office2007)
                    {
                        set_color_table(buttonItem);
                    }
                    WND_MpSmallButtonItem smallButton = mpButton as WND_MpSmallButtonItem;
                    if (smallButton != null && ((BaseItem)smallButton).Style == eDotNetBarStyle.Office2007)
                    {
                        set_color_table(buttonItem);
                    }
                }

                // CAE-200407 - DropDownReplaceableElement - it does not have its own ClickHandler - handled in ClickHandler
                if (tag.Contains(DropDownSuffix))
                {
                    element = new WND_DropDownReplaceableElement(tag, (BaseItem)buttonItem, this);
                    ((WND_ButtonElement)element).SetSuperTooltip(m_userControlSuperTooltip);
                }
                else if (tag.Contains("dropdownitem"))
                {
                    element = new Talredex.WND_DropDownItemElement(tag, (ButtonItem)buttonItem);
                    // CAE-195957 - adding super tooltip support - only for drop down items
                    if (bFromBarBuilder)
                    {
                        AddSuperTooltipToItem(buttonItem, tag);
                    }
                    ((WND_ButtonElement)element).SetSuperTooltip(m_userControlSuperTooltip);
                }
                else
                {
                    element = new Talredex.WND_ButtonElement(tag, (ButtonItem)buttonItem);
                    ((WND_ButtonElement)element).SetSuperTooltip(m_userControlSuperTooltip);
                }
// End CAE-200407

                tag = element.ToolID;
                // A button tagged "#share#" only points at a popup owned elsewhere, so it gets no
                // element and no handlers here.
                if (!tag.StartsWith("#share#"))
                {
                    // Bar-builder buttons that have sub-items open a popup instead of raising
                    // Click, so only leaf buttons get the click handler.
                    if (!bFromBarBuilder || (bFromBarBuilder && buttonItem.SubItems.Count == 0))
                    {
                        buttonItem.Click += ClickHandler;
                    }
                    buttonItem.MouseDown += MouseDownHandler;

                    registerPopupEventsForTheButton(buttonItem);

                    if (buttonItem.SubItems.Count > 0)
                    {
                        if (mpButton != null)
                        {
                            mpButton.SetResolutionDependantProperties(Resolution);
                        }
                        BaseItem firstSubItem = buttonItem.SubItems[0];
                        string firstSubItemTag = firstSubItem.Tag as string;
                        // Buttons whose first sub-item is already a placeholder are left as they
                        // are, so the items are never registered twice.
                        if (!firstSubItemTag.StartsWith("#share#"))
                        {
                            int len = buttonItem.SubItems.Count;
                            BaseItem[] buttons = new BaseItem[len];
                            buttonItem.SubItems.CopyTo(buttons, 0);

                            foreach (BaseItem button in buttons)
                            {
                                ButtonItem bItem = button as ButtonItem;
                                if (bItem != null)
                                {
                                    bItem.PopupSide = ePopupSide.Right;
                                }
                            }
                            // The real sub-items move into the shared popup registry under this
                            // tag, and a single "#share#." placeholder stands in for them;
                            // dropDownButton_PopupOpen resolves the placeholder back when the
                            // popup opens.
                            Wnd_UiServices.Instance.addSharedPopup(tag, buttons);

                            ButtonItem sharedItem = new ButtonItem("DummyShared", "Share");
                            sharedItem.Tag = "#share#." + tag;
                            buttonItem.SubItems.Clear();
                            buttonItem.SubItems.Add(sharedItem);
                        }
                    }

                    // CAE-200407 - Strip - ItemPinButton for Waving Mode
                    if (tag.StartsWith("gda.strip.waving.mode.trigger"))
                    {
                        buttonItem.MouseEnter += m_gdaStripDelayedEvents.GDATriggerButtonMouseEnterHandler;
                        buttonItem.MouseLeave += m_gdaStripDelayedEvents.GDATriggerButtonMouseLeaveHandler;
                    }
                    if (tag.StartsWith("gdastrip.pin"))
                    {
                        buttonItem.MouseEnter += m_gdaStripDelayedEvents.GDAStripPinButtonMouseEnterHandler;
                    }
                    // m_gdaScrollbarDelayedEvents is never assigned in this class, so a
                    // "scrollbarControl.pin" tag needs it set from outside first.
                    if (tag.Equals("scrollbarControl.pin"))
                    {
                        buttonItem.MouseEnter += m_gdaScrollbarDelayedEvents.GDAScrollbarPinButtonMouseEnterHandler;
                        buttonItem.MouseLeave += m_gdaScrollbarDelayedEvents.GDAScrollbarPinButtonMouseLeaveHandler;
                    }
                }
                else
                {
                    element = null; // nothing to do now for this button - 
                                    //it is the button that uses some Popup Item from some other controls - it is linked to it
                }
            }
            else if (item is LabelItem)
            {
                WND_MpLabelItem labelItem = item as WND_MpLabelItem;
                if (labelItem != null)
                {
                    tag = labelItem.CoreProperties.ParseTag(tag);
                    // CAE-195956 - set the resolution based on container to navigate from model
                    labelItem.Resolution = Resolution;
                }
                LabelItem label = (LabelItem)item;
                element = new Talredex.WND_LabelElement(tag, label);
            }
            else if (item is ItemContainer)
            {
                WND_MpItemContainer dynamicContainerItem = item as WND_MpItemContainer;
                if (dynamicContainerItem != null)
                {
                    // CAE-200392 - tag parsing called here - 
                    tag = dynamicContainerItem.CoreProperties.ParseTag(tag, tagParsingParams);
                    item.Tag = tag;
                }
                
                if (tag.Contains(".dynamic") && dynamicContainerItem != null)
                {
                    // CAE-195957 - modified to handle multiple lines
                    if (dynamicContainerItem.MpMultiLine)
                    {
                        dynamicContainerItem.LayoutOrientation = eOrientation.Vertical;
                        element = new Talredex.WND_MultiLinesDynamicContainerElement(tag, dynamicContainerItem);
                    }
                    else
                    {
                        element = new Talredex.WND_DynamicContainerElement(tag, dynamicContainerItem);
                    }
                    ((WND_DynamicContainerElement)element).NewDynamicButtonCreated +=
                        DynamicButtonCreatedHandler;
                }

                if (tag.Contains("taskpb.factory"))
                {
                    ItemContainer itemContainer = (ItemContainer)item;
                    element = new Talredex.WND_TaskProgressBarContainerElement(tag, itemContainer);
                    ((WND_TaskProgressBarContainerElement)element).NewTaskProgressBarCreated +=
                        TaskProgressBarCreatedHandler;
                }
            }
            else if (item is TextBoxItem)
            {
                TextBoxItem textBoxItem = (TextBoxItem)item;
                element = new Talredex.WND_TextBoxElement(tag, textBoxItem);
            }
            else if (item is ProgressBarItem)
            {
                ProgressBarItem progressBarItem = (ProgressBarItem)item;
                element = new Talredex.WND_ProgressBarElement(tag, progressBarItem);
            }
            else if (item is SliderItem)
            {
                SliderItem sliderBarItem = (SliderItem)item;
                element = new Talredex.WND_SliderElement(tag, sliderBarItem);
                ((WND_SliderElement)element).ValueChanged += sliderItem_ValueChanged;
            }
            
            // Dictionary.Add throws when the same item is added twice; visualElements keeps the
            // first item registered for a tag.
            if (element != null)
            {
                WND_BaseItemElement baseItemElement = element as WND_BaseItemElement;
                if (baseItemElement != null)
                {
                    baseItemElement.Resolution = Resolution; // CAE-195956
                    baseItemElement.GraphicContextType = this.GraphicContextType;
                }
                elements.Add(item, element);
                object tagVisualObject;
                // A later item with an already-registered tag is reachable through elements but
                // not by tag lookup.
                if(visualElements.TryGetValue(tag, out tagVisualObject)== false)
                {
                    visualElements.Add(tag, item);
                }
                dirtyElements.Add(element, true);
                element.SetDirty(true);
                element.DirtyChanged += DirtyHandler;
            }
//--- CAE-200407 End
        }

        /// <summary>
        /// Forwards the current slider value as a click event
        /// </summary>
        private void sliderItem_ValueChanged(object sender, EventArgs e)
        {
            if (Click != null)
            {
                SliderItem slider = sender as SliderItem;
                if (slider != null)
                {
                    m_eventArgs.ToolID = (string)slider.Tag;
                    m_eventArgs.MonitorID = MonitorID;// CAE-200337                    
                    m_eventArgs.ButtonStatus = 1;
                    m_eventArgs.UserData = slider.Value.ToString();

                    Click(sender, m_eventArgs);
                }
            }
        }

        internal void ReplaceItemInBarElement(BaseItem newItem)
        {
            string tag = (string)newItem.Tag;
            object itemObject;
            if (visualElements.TryGetValue(tag, out  itemObject))
            {
                BaseItem currentItem = (BaseItem)itemObject;
                visualElements.Remove(tag);

                WND_BarElement element;
                if (elements.TryGetValue(currentItem, out element))
                {
                    elements.Remove(currentItem);
                    WND_BaseItemElement baseElement = element as WND_BaseItemElement;
                    baseElement.barItem = newItem;
                    elements.Add(newItem, element);

                    object tagVisualObject;
                    if (visualElements.TryGetValue(tag, out tagVisualObject) == false)
                    {
                        visualElements.Add(tag, newItem);
                    }
                }
            }
        }

        protected internal void registerPopupEventsForTheButton(ButtonItem buttonItem)
        {
            if (buttonItem.SubItems.Count > 0 ||
                (buttonItem.SubItems.Count == 0 && m_bInShowPopup == true)) // CAE-156261 - attach also when no submenu - it might be that just needs some actions
            {
                buttonItem.PopupOpen += dropDownButton_PopupOpen;
                buttonItem.PopupClose += dropDownButton_PopupClose;
            }
        }

        #region AddDialogLauncherItem method

        internal void AddDialogLauncherItem(RibbonBar ribbonBar)
        {
            WND_BarElement element = null;
            string tag = ribbonBar.DialogLauncherAccessibleName;
            if (tag == null || tag.Trim() == "")
            {
                // it seems that AccessibleName is ignored at runtime
                // but if user edit .dlg file it can be passed
                tag = ribbonBar.Name;
                ribbonBar.Tag = tag;
            }
            element = new Talredex.WND_DialogLauncherButtonElement(tag, ribbonBar);
            
            ribbonBar.DialogLauncherMouseDown += ClickHandler;

            if (element != null)
            {
                elements.Add(ribbonBar, element);
                object tagVisualObject;
                if (visualElements.TryGetValue(tag, out tagVisualObject) == false)
                {
                    visualElements.Add(tag, ribbonBar);
                }
                dirtyElements.Add(element, true);
                element.SetDirty(true);
                element.DirtyChanged += DirtyHandler;
            }
        }
        #endregion AddDialogLauncherItem method

        /// <summary>
        /// Keeps dirtyElements in step with each element's dirty flag, and notes which ribbons,
        /// bars and panels need a refresh or relayout, deferred to PerformLayout4Controls.
        /// </summary>
        internal void DirtyHandler(WNDM_IBarElement element, bool dirtyState)
        {
            if (dirtyState == true && dirtyElements.ContainsKey(element) == false)
            {
                dirtyElements.Add(element, true);
            }
            else if (dirtyState == false && dirtyElements.ContainsKey(element) == true)
            {
                dirtyElements.Remove(element);
            }

            // CAE-202642
            if (dirtyState == true)
            {
                if (element is WND_TabElement)
                {
                    WND_TabElement tabEl = element as WND_TabElement;
                    WNDM_TabItemModel tabElModel = tabEl.tabItemModel;
                    if (tabElModel != null)   // silly check - but also is checked in guard
                    {
                        WNDM_IModelGuard modelGuard = tabEl.ModelGuard;
                        bool visible = tabElModel.Visible;
                        if (modelGuard != null)
                        {
                            object[] args = new object[] { 
                                tabElModel.ToolID, 
                                tabElModel.Visible,
                                tabEl.GetCoreProperty("basic.only")    // don't have model for it
                            };
                            // A tab's visibility is taken from the model guard when there is one,
                            // with the "basic.only" core property in the arguments.
                            visible = modelGuard.GetVisible(args);
                        }
                        // A tab whose visibility changes requires a refresh of the whole ribbon;
                        // returning here skips the button layout checks.
                        if (visible != tabEl.barItem.Visible)
                        {
                            m_bNeedToRefreshRibbon = true;
                            return;
                        }
                    }
                }
                else if (element is WND_LabelElement)
                {
                    // An empty patient-name label also forces a full ribbon refresh.
                    if (element.ToolID != null && element.ToolID.Equals("scn.patient.name"))
                    {
                        WND_LabelElement labEl = element as WND_LabelElement;
                        WNDM_LabelModel labElModel = labEl.LabelModel;
                        if (labElModel != null && labElModel.Text != null && labElModel.Text.Equals("") )
                        {
                            m_bNeedToRefreshRibbon = true;
                            return;
                        }
                    }
                }
                else if (element is WND_ButtonElement)
                {
                    WND_ButtonElement btnEl = element as WND_ButtonElement;
                    WNDM_ElementModel btnElModel = btnEl.ToolModel;
                    if (btnElModel != null)
                    {
                        // The guard is not consulted for buttons; model and item visibility are
                        // compared directly.
                        if (btnElModel.Visible != btnEl.barItem.Visible) // cannot use visible from guard in this case
                        {
                            // have to check what type of dirty element this is - CAE-174725
                            ButtonItem buttonItem = btnEl.barItem as ButtonItem;
                            if (buttonItem != null)
                            {
                                System.Windows.Forms.ContainerControl cControl = buttonItem.ContainerControl as System.Windows.Forms.ContainerControl;
                                if (cControl != null)
                                {
                                    RibbonBar ribbonBar = cControl as RibbonBar;
                                    if (ribbonBar != null)
                                    {
                                        // CAE-219159 - do the recalc at the end - just in case
                                        // some other buttons changed too
                                        if (m_needRecalcLayoutList.Contains(ribbonBar) == false)
                                        {
                                            m_needRecalcLayoutList.Add(ribbonBar);
                                        }
                                        // CAE-219296
                                        RibbonPanel rp = ribbonBar.Parent as RibbonPanel;
                                        if (rp != null && m_needPerformLayoutList.Contains(rp) == false)
                                        {
                                            m_needPerformLayoutList.Add(rp);
                                        }
                                    }
                                    else
                                    {
                                        ItemPanel itemPanel = cControl as ItemPanel;
                                        if (itemPanel != null && m_needRecalcLayoutList.Contains(itemPanel) == false)
                                        {
                                            m_needRecalcLayoutList.Add(itemPanel);
                                        }
                                    }
                                }   // eo NOT null ContainerControl
                            }
                        }
                    }
                }
            }   // CAE-202642 - END
        }

        private void set_color_table(ButtonItem buttonItem)
        {
            if (GraphicContextType == UPLib.GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                buttonItem.ColorTable = eButtonColor.Office2007WithBackground;
            }
            else
            {
                buttonItem.ColorTable = eButtonColor.Orange;
            }
        }

        public bool HasDirty()
        {
            return (dirtyElements.Count > 0);
        }
        
        internal virtual void MouseDownHandler(object sender, MouseEventArgs e)
        {
            m_clickedModelID = null;
            m_eventArgs.Reset();

            if (e.Button == MouseButtons.Right)
            {
                // The indexer throws if sender was never registered in elements.
                WND_ButtonElement buttonElement = elements[sender] as WND_ButtonElement;
                if (buttonElement != null)
                {
                    m_clickedModelID = buttonElement.ToolID;
                    WNDM_CheckButtonModel checkButton = buttonElement.ToolModel as WNDM_CheckButtonModel;
                    if (checkButton != null)
                    {
                        if (checkButton.Checked)
                        {
                            // Button status 2 means checked and 1 means unchecked; it stays unset
                            // for non-check buttons.
                            m_eventArgs.ButtonStatus = 2;
                        }
                        else
                        {
                            m_eventArgs.ButtonStatus = 1;
                        }
                    }
                }

                if (RightClick != null && m_clickedModelID != null)
                {
                    m_eventArgs.ToolID = m_clickedModelID;
                    m_eventArgs.MonitorID = MonitorID;
                    // Mouse button code 4 marks a right click for the receiver.
                    m_eventArgs.PressedMouseButton = 4; // CAE-349 - right button
                    m_eventArgs.UserData = ElementsContainerID.ToString();

                    RightClick(sender, m_eventArgs);
                }
            }
            else if (e.Button == MouseButtons.Left)
            {
                // CAE-221226 - special button that starts dragging of the view box
                WND_ButtonElement buttonElement = elements[sender] as WND_ButtonElement;
                if (buttonElement != null)
                {
                    string buttonTag = buttonElement.ToolID;

                    // Only this tag raises Click on a left mouse-down, to start dragging before
                    // the click completes; Click is raised without a null check.
                    if (buttonTag.Equals("layout.viewbox.startdrag"))
                    {
                        m_eventArgs.ToolID = buttonTag;
                        m_eventArgs.MonitorID = MonitorID;
                        // CAE-207668: This tag will finally be used by the client
                        m_eventArgs.UserData = ElementsContainerID.ToString();
                        Click(sender, m_eventArgs);
                    }
                }
            }
            
        }
        
        //CAE 224723 -Right click is not handled for user button in Trackin window
        internal virtual void BarBuilderElementsContainerRightClick(object source, WNDM_UiEventArgs eventArgs)
        {
            if (RightClick != null)
            {
                RightClick(source, eventArgs);
            }
        }

        private void ComboBoxSelectedIndexChangedHandler(object sender, EventArgs e)
        {
            m_clickedModelID = null;
            m_eventArgs.Reset();

            {
                ComboBoxItem comboBoxItem = sender as ComboBoxItem;
                if (comboBoxItem != null)
                {
                    ComboItem item = (ComboItem)comboBoxItem.SelectedItem;
                    if (item == null)
                    {
                        return;
                    }
                    m_clickedModelID = (string)item.Tag;

                    // CAE-202876 - if there is a model then we up-date current selected ID
                    // which will be then used to restore settings - but it has to be done only
                    // if this model and this combo really changed - not just because it was clicked.

                    WNDM_ElementModel model = this.model[(string)comboBoxItem.Tag];
                    if (model != null)
                    {
                        WNDM_ComboBoxModel comboBoxModel = model as WNDM_ComboBoxModel;
                        if (comboBoxModel != null)
                        {
                            // An unchanged selection is not reported, so a click without a real
                            // change neither updates the stored tag nor raises Click.
                            if (comboBoxModel.SelectedComboItemTag.Equals(m_clickedModelID))
                            {
                                // they are same - we do nothing
                                return;
                            }
                            comboBoxModel.SelectedComboItemTag = m_clickedModelID;
                        }
                    }

                    m_eventArgs.ToolID = m_clickedModelID;
                    m_eventArgs.MonitorID = MonitorID;// CAE-200337
                    m_eventArgs.UserData = ElementsContainerID.ToString();

                    Click(sender, m_eventArgs);
                }

            }
        }

        internal virtual void ClickHandler(object sender, EventArgs e)
        {
            m_clickedModelID = null;
            m_eventArgs.Reset();

            WND_BarElement element = elements[sender];

            // CAE-200407
            WND_DropDownReplaceableElement ddb = element as WND_DropDownReplaceableElement;
            if (ddb != null)
            {
                ButtonItem buttonItem = sender as ButtonItem;
                // Auto-expanding drop-downs open their popup instead, so no click is reported.
                if (buttonItem.AutoExpandOnClick)
                {
                    // we have to do nothing if auto expand is true 
                    // as the popup will be opened instead
                    return;
                }
                m_clickedModelID = ddb.DisplayedElementTag;
            }
            else
            {
                WND_TabElement tabElement = element as WND_TabElement;
                if (tabElement != null)
                {
                    m_clickedModelID = tabElement.ToolID;

                    // CAE-195957 - refresh controls on the ribbon tab - just for the one with a reminder, refresh it
                    object dynContainer;
                    WND_BarElement dynElement;
                    // Opening "my.tab" re-syncs its dynamic container so reminders on it are up to
                    // date.
                    if (m_clickedModelID.Equals("my.tab") &&
                        visualElements.TryGetValue("mytab.container.dynamic", out dynContainer) == true &&
                        elements.TryGetValue((ItemContainer)dynContainer, out dynElement) == true)
                    {
                        dynElement.SyncUI();
                    }
                }
                else
                {
                    WND_ButtonElement buttonElement = element as WND_ButtonElement;
                    if (buttonElement != null)
                    {
                        // Release focus - refer CAE-183768
                        ButtonItem buttonItem = sender as ButtonItem;
                        if (buttonItem != null)
                        {
                            // Focus is released before the click is forwarded.
                            buttonItem.ReleaseFocus();
                        }

                        m_clickedModelID = buttonElement.ToolID;
                        WNDM_CheckButtonModel checkButton = buttonElement.ToolModel as WNDM_CheckButtonModel;
                        if (checkButton != null)
                        {
                            if (checkButton.Checked)
                            {
                                m_eventArgs.ButtonStatus = 2;
                            }
                            else
                            {
                                m_eventArgs.ButtonStatus = 1;
                            }
                        }
                    }
                    else
                    {
                        WND_DialogLauncherButtonElement dialogLauncherElement = element as WND_DialogLauncherButtonElement;
                        if (dialogLauncherElement != null)
                        {
                            m_clickedModelID = dialogLauncherElement.ToolID;
                        }
                    }
                }
            }
//---- CAE-200407 End
            if (Click != null && m_clickedModelID != null)
            {
                m_eventArgs.ToolID = m_clickedModelID;
                m_eventArgs.MonitorID = MonitorID;// CAE-200337

                // CAE-99666 - audit only buttons that are not auto expanded
                ButtonItem buttonItem = sender as ButtonItem;
                // Only buttons that do not auto-expand are audited; tabs and dialog launchers
                // reach Click without an audit entry.
                if (buttonItem != null && buttonItem.AutoExpandOnClick != true)
                {
                    AuditUi(m_eventArgs.ToolID, m_eventArgs.MonitorID);// CAE-200337
                }

                Click(sender, m_eventArgs);
            }
        }

        internal virtual void BarBuilderElementsContainerClickHandler(object sender, WNDM_UiEventArgs eventArgs)
        {
            if (Click != null)
            {
                Click(sender, eventArgs);
            }
        }

        protected internal string GetTagWithoutMytabExt(string itemTag)
        {
            string returnString = itemTag;
            if (returnString.EndsWith(".mytab"))
            {
                // Replace removes every occurrence, not just the suffix; for example
                // "a.mytab.b.mytab" becomes "a.b".
                returnString = returnString.Replace(".mytab", "");
            }
                                
            if(returnString.EndsWith(".imgmytab"))
            {
                returnString = returnString.Replace(".imgmytab", "");
            }

            if (returnString.EndsWith(".fpmytab"))
            {
                returnString = returnString.Replace(".fpmytab", "");
            }

            return returnString;
        }
        
        protected internal void dropDownButton_PopupClose(object sender, EventArgs e)
        {
            // Runs for real closes and for the forced close from dropDownButton_PopupOpen alike.
            m_iOpenPopupsCounter--;
            ButtonItem openedButton = sender as ButtonItem;
            if (openedButton != null)
            {
                string itemTag = openedButton.Tag as string;

                // The ".tabplace" suffix is dropped so the tag matches the key used when the popup
                // was opened.
                if (itemTag.EndsWith(".tabplace"))
                {
                    itemTag = itemTag.Replace(".tabplace", "");
                }
                string itemTagVoPoEx = GetTagWithoutMytabExt(itemTag);
                
                if (popupElementsContainerDict.ContainsKey(itemTagVoPoEx))
                {
                    WND_BarBuilderContainer container = popupElementsContainerDict[itemTagVoPoEx];
                    
                    // CAE-200470 - 
                    if (container != null)
                    {
                        container.DisposeItems();
                        // Has to follow DisposeItems; the elements must go now or they would stay
                        // in this container's dictionaries.
                        container.RemoveAllElements(false); // CAE-200498 - elements must be removed now or
                        // they would remain in WND_BaseElementsContainer structures - 
                        // this has to be after DisposeItems

                        container.RightClick -= BarBuilderElementsContainerRightClick;
                        // remove the PopupCreateHandler to avoid that the required shared popups can be added
                        // within the elements container for a second time
                        container.PopupCreate -= BarBuilderElementsContainerPopupCreate;
                        // remove the PopupClosedHandler to avoid that the
                        // PopupClosed-Method is called a second time
                        container.PopupClosed -= BarBuilderElementsContainerPopupClosed;
                    }
                    
                    // END CAE-200470

                    // CAE-217343 - restore previously created shared button item
                    BaseItem dummySharedButton = container.dummySharedButton;
                    if (dummySharedButton != null)
                    {
                        // CAE-200498 - during close restore popup elements
                        openedButton.SubItems.Clear();
                        openedButton.SubItems.Add(dummySharedButton);
                    }
                    container.dummySharedButton = null;
                }
                if (PopupClosed != null)
                {
                    PopupClosed(itemTag);
                }
            }

            // The show-popup state and floating popup are reset only when the last open popup,
            // counted across all containers, has closed.
            if (m_bInShowPopup == true && m_iOpenPopupsCounter == 0) // CAE-193507 - CAE-193576
            {
                m_bInShowPopup = false;

                if (Wnd_UiServices.Instance.OpenedFloatingPopup != null)
                {
                    Wnd_UiServices.Instance.OpenedFloatingPopup = null;
                }
            }
        }

        //
        // Delegate for populating popup dynamically
        //
        protected internal virtual void dropDownButton_PopupOpen(object sender, PopupOpenEventArgs e)// CAE:176377
        {
            // CAE-195956
            ButtonItem dropDownButton = sender as ButtonItem;
            WND_MpButtonItem mpItem = dropDownButton as WND_MpButtonItem;
            bool bLocalCreateEB = false;
            if (mpItem != null)
            {
                // Image lists are swapped only when the monitor resolution has changed since this
                // button's popup was last shown, and bLocalCreateEB then tells the builder to
                // create new popup elements.
                if (mpItem.LastMonitorResolutionOfPopupAppearance != this.Resolution)
                {
                    mpItem.LastMonitorResolutionOfPopupAppearance = this.Resolution;
                    RibbonBar ribbonBar = dropDownButton.ContainerControl
                        as RibbonBar;
                    if (ribbonBar != null)
                    {
                        ribbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
                        ribbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
                        ribbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
                    }
                    bLocalCreateEB = true;
                }
            }
            // END CAE-195956

            ButtonItem openedButton = dropDownButton;
            string openedTag = openedButton.Tag as string;

            if (openedTag.EndsWith(".tabplace"))
            {
                openedTag = openedTag.Replace(".tabplace", "");
            }

            SetPopupAuditLocation();
            // This counter is static and shared by all containers; every increment here must be
            // matched by a decrement in dropDownButton_PopupClose, or the end-of-popup reset below
            // never fires.
            m_iOpenPopupsCounter++;

            WNDM_ContainersRegistry registry = WNDM_ContainersRegistry.GetInstance();
            List<WNDM_IElementsContainer> previousList = registry.ActiveElementsContainers;
            int contSize = previousList.Count;
                
            WNDM_IElementsContainer[] arrayElementsContainers = new WNDM_IElementsContainer[contSize];
            previousList.CopyTo(arrayElementsContainers);

            // Iterates a copy of the registry list, because clearing a popup container can change
            // the registry's active containers while this loop runs.
            foreach (WNDM_IElementsContainer previousItem in arrayElementsContainers)
            {
                WND_BaseElementsContainer previousContainer = 
                    previousItem as WND_BaseElementsContainer;
                if (previousContainer != null)
                {
                    previousContainer.ClearPopupElementsContainer(openedTag);
                }
            }

            // A single sub-item tagged "#share#.<tag>" is a placeholder; the real items come from
            // the shared popup registry under the base tag, with any ".mytab", ".imgmytab" or
            // ".fpmytab" suffix removed.
            BaseItem[] subItemArray = null;
            if(openedButton.SubItems.Count == 1)
            {
                BaseItem item = openedButton.SubItems[0];
                string tag = item.Tag as string;
                if (tag.StartsWith("#share#"))
                {
                    string newTag = tag.Replace("#share#.", "");

                    // CAE-376 - make it run for mytab as well - work with base tag
                    if (newTag.EndsWith(".mytab"))
                    {
                        newTag = newTag.Replace(".mytab", "");
                    }
                    if (newTag.EndsWith(".imgmytab"))
                    {
                        newTag = newTag.Replace(".imgmytab", "");
                    }
                    if (newTag.EndsWith(".fpmytab"))
                    {
                        newTag = newTag.Replace(".fpmytab", "");
                    }

                    if (Wnd_UiServices.Instance.SharedPopupElements.ContainsKey(newTag))
                    {
                        subItemArray = Wnd_UiServices.Instance.SharedPopupElements[newTag];
                    }
                }
            }

            // subItemArray stays null when the button holds its own sub-items rather than a shared
            // placeholder.
            WND_BarBuilder barBuilder = new WND_BarBuilder((BaseItem)openedButton, subItemArray, m_userControlSuperTooltip);

            if (PopupCreate != null)
            {
                PopupCreate(sender, (WNDM_IBarBuilder)barBuilder);
            }

            // CAE-195956 - need new popup
            barBuilder.elementsContainer.Resolution = this.Resolution;
            barBuilder.elementsContainer.NewPopupResolution = bLocalCreateEB;

            // Resolution and NewPopupResolution must be set on the builder's container before
            // BuildItem, which uses them.
            WND_BarBuilderContainer elementsContainer = barBuilder.BuildItem();

            elementsContainer.ElementsContainerID = this.ElementsContainerID;

            // CAE-200498
            WND_BarElement barPopupContainer;
            WND_DropDownReplaceableElement ddrpe;
            if (elements.TryGetValue(sender, out barPopupContainer))
            {
                ddrpe = barPopupContainer as WND_DropDownReplaceableElement;
                if (ddrpe != null)
                {
                    // CAE-200498 - remove and then set again the model
                    elementsContainer.RemoveBaseModelFromDropDownItems(ddrpe);
                    elementsContainer.SetBaseModelOnDropDownItems(ddrpe);
                }
            }
            // END CAE-200498            

            elementsContainer.MonitorID = MonitorID;
            elementsContainer.ConnectToModel(model);

            // Each pass of SyncUI can mark further elements dirty, so sync repeats until no dirty
            // element is left; an element that keeps re-marking itself dirty would keep this loop
            // running.
            while (elementsContainer.HasDirty() == true)
            {
                elementsContainer.SyncUI();
            }
            elementsContainer.Click += BarBuilderElementsContainerClickHandler;

            elementsContainer.RightClick += BarBuilderElementsContainerRightClick;

            elementsContainer.PopupCreate += BarBuilderElementsContainerPopupCreate;

            elementsContainer.PopupClosed += BarBuilderElementsContainerPopupClosed;

            // CAE-202764
            WNDM_ContainersRegistry containerRegistry = WNDM_ContainersRegistry.GetInstance();
            containerRegistry.RegisterElementsContainer(elementsContainer);

            {
                // CAE-156261
                string itemTagVoPoEx2 = GetTagWithoutMytabExt(openedTag);

                // Stored under the base tag without the mytab suffix, so the close handler and
                // ClearPopupElementsContainer find it whichever tag variant opened it.
                popupElementsContainerDict[itemTagVoPoEx2] = elementsContainer;
                // END CAE-156261
            }

            // The popup is cancelled when the button has no sub-items, or only the shared
            // placeholder, which means nothing real would be shown after the build.
            bool bShowPopup = false;
            // CAE-56452 - auto-close when empty - if Sub-Item is one and shared or if there are no Sub-Items
            if (openedButton.SubItems.Count == 0)
            {
                bShowPopup = true;
            }
            else if (openedButton.SubItems.Count == 1)
            {
                BaseItem item = openedButton.SubItems[0];
                string tag = item.Tag as string;
                if (tag.StartsWith("#share#"))
                {
                    bShowPopup = true;
                }
            }
            if (bShowPopup == true)
            {
                openedButton.ClosePopup();
                // The popup is closed here by hand, so the close handler is called directly to
                // decrement the open-popups counter and release the container built above;
                // otherwise the counter would stay one too high.
                dropDownButton_PopupClose(openedButton, null);// CAE-176377
                e.Cancel = true;  // CAE:20176377
            }
        }
        
        internal virtual void BarBuilderElementsContainerPopupCreate(object source, WNDM_IBarBuilder subItemsbarBuilder)
        {
            if (PopupCreate != null)
            {
                ButtonItem buttinItem = source as ButtonItem;
                string openedTag = buttinItem.Tag as string;

                // A nested popup replaces any earlier container built for the same tag before
                // subscribers build the new one.
                ClearPopupElementsContainer(openedTag);
                PopupCreate(source, subItemsbarBuilder);
            }
        }

        internal virtual void BarBuilderElementsContainerPopupClosed(object sourceTag)
        {
            if (PopupClosed != null)
            {
                PopupClosed(sourceTag);
            }
        }

        public bool IsUiElementExistOnThisElementContainer(string tag)
        {
            bool result = false;
            object container = null;
            if(visualElements.TryGetValue(tag, out container) == true)
            {
                result = true;
            }
            else
            {
                Dictionary<string, BaseItem[]> sharedPopupElements = Wnd_UiServices.Instance.SharedPopupElements;
                // On a tag miss, the shared popups referenced by this container's buttons are
                // searched; the first match returns.
                foreach (object itemObject in elements.Keys)
                {
                    ButtonItem item = itemObject as ButtonItem;
                    if (item != null && item.SubItems.Count > 0)
                    {
                        foreach (BaseItem subItem in item.SubItems)
                        {
                            string subItemTag = subItem.Tag as string;
                            // The prefix test is "#share" but the removal is "#share#.", so a tag
                            // missing the trailing "#." keeps its prefix and is not found.
                            if (subItemTag != null && subItemTag.StartsWith("#share"))
                            {
                                string key = subItemTag.Replace("#share#.", "");
                                BaseItem[] sharedItemArray;
                                if (sharedPopupElements.TryGetValue(key, out sharedItemArray) == true)
                                {
                                    foreach (BaseItem sharedItem in sharedItemArray)
                                    {
                                        if (sharedItem.Tag != null && (string)sharedItem.Tag == tag)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        public DevComponents.DotNetBar.BaseItem GetUiElementExistOnThisElementContainer(string tag)
        {
            DevComponents.DotNetBar.BaseItem result = null;
            object container = null;
            if (visualElements.TryGetValue(tag, out container) == true)
            {
                result = container as DevComponents.DotNetBar.BaseItem;
            }
            else
            {
                Dictionary<string, BaseItem[]> sharedPopupElements = Wnd_UiServices.Instance.SharedPopupElements;
                foreach (object itemObject in elements.Keys)
                {
                    ButtonItem item = itemObject as ButtonItem;
                    if (item != null && item.SubItems.Count > 0)
                    {
                        foreach (BaseItem subItem in item.SubItems)
                        {
                            string subItemTag = subItem.Tag as string;
                            if (subItemTag != null && subItemTag.StartsWith("#share"))
                            {
                                string key = subItemTag.Replace("#share#.", "");
                                BaseItem[] sharedItemArray;
                                if (sharedPopupElements.TryGetValue(key, out sharedItemArray) == true)
                                {
                                    foreach (BaseItem sharedItem in sharedItemArray)
                                    {
                                        // Unlike the check above, the search goes on, so the last
                                        // matching shared item is returned.
                                        if (sharedItem.Tag != null && (string)sharedItem.Tag == tag)
                                        {
                                            result = sharedItem;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        // CAE-99666 - do not refactor this CAE-90876
        public HandledType HandleShortcut(string tag, int iKeyPressed)
        {
            WNDM_ElementModel modelElement = null;
            
            // CAE-99666
            HandledType eHandled = HandledType.NOT_HANDLED_BUG;
            if (IsUiElementExistOnThisElementContainer(tag) == true)
            {
                if (model != null)
                {
                    modelElement = (WNDM_ElementModel)model[tag];
                    if (modelElement != null)
                    {
// CAE-300749 - work - start
                        // CAE-225607 - changed because of this 
                        WND_BarElement barElement;
                        object containerObject;
                        // With active synchronization the element carries its own active model,
                        // which takes precedence over the bar model entry.
                        if (modelElement.UseActiveSynchronizer && 
                            visualElements.TryGetValue(tag, out containerObject) &&
                            elements.TryGetValue(containerObject, out barElement))
                        {
                            modelElement = (WNDM_ElementModel)barElement.ToolModel;
                        }
                        
                        if (modelElement != null) // CAE-225607 - if active model is null it will generate exception, so make additional check in case that do not exist some model
// CAE-300749 - work - end
                        {
                            if (modelElement.Enabled == true)
                            {
                                // CAE-223164 - make a difference in buttons that are enabled but with BlockFlag mode on - can't be used (It works now with shortcut)
                                if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_RIBBON || WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_STRIP_MASTER)
                                {
                                    eHandled = HandledType.NOT_HANDLED_BUTTON_DISABLED;
                                }
                                else
                                {
                                    eHandled = HandledType.HANDLED;
                                }
                            }
                            else
                            {
                                eHandled = HandledType.NOT_HANDLED_BUTTON_DISABLED;
                            }

                        }
                        else
                        {
                            eHandled = HandledType.NOT_HANDLED_BUTTON_DISABLED;
                        }
                    }
                    else
                    {
                        // CAE-222720 - tabs that have no model - user controls
                        bool windowProfileShortcut = false;
                        object wndProfileUc;
                        if (visualElements.TryGetValue(tag, out wndProfileUc))
                        {
                            WND_MpButtonItem mpButton = wndProfileUc as WND_MpButtonItem;
                            if (mpButton != null)
                            {
                                WND_MpCoreBaseItemPrperties coreProps = mpButton.CoreProperties;
                                if (coreProps != null)
                                {
                                    windowProfileShortcut = coreProps.GetProperty("no.model");
                                }
                            }
                        }
                        if (windowProfileShortcut)
                        {
                            if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_RIBBON || WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_STRIP_MASTER)
                            {
                                eHandled = HandledType.NOT_HANDLED_BUTTON_DISABLED;
                            }
                            else
                            {
                                eHandled = HandledType.HANDLED;
                            }
                        }
                        else
                        {
                            eHandled = HandledType.NOT_HANDLED_BUTTON_DISABLED;
                        }
                    }
                }
            }
            else
            {
                eHandled = HandledType.NOT_HANDLED_NO_UI_BUTTON;
            }
                   
            if (eHandled == HandledType.HANDLED)// CAE-99666
            {
                SendEventForShortcut(tag, iKeyPressed);
            }

            return eHandled;
        }

        // CAE-146339

        public WNDM_IBarModel BarModel
        {
            get
            {
                return model;
            }
        }

        public virtual void SendEventForShortcut(string tag, int iKeyPressed)
        {
            // CAE-223164 - if BlockFlag == BLOCK_UI_FOR_RIBBON or  BLOCK_UI_FOR_STRIP_MASTER then do nothing
            if (WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_RIBBON ||
                WNDM_ContainersRegistry.GetInstance().BlockUIMode == eBlockUIMode.BLOCK_UI_FOR_STRIP_MASTER)
            {
                return; // this is not allowed
            }

            m_eventArgs.Reset();

            if (Click != null)
            {
                {
                    m_eventArgs.ToolID = tag;
                    m_eventArgs.MonitorID = MonitorID;// CAE-200337
                    m_eventArgs.KeyboardStatus = iKeyPressed;

                    object container = null;
                    WND_BarElement element;
                    if (visualElements.TryGetValue(tag, out container) == true)
                    {
                        if (elements.TryGetValue(container, out element) == true)
                        {
                            WND_ButtonElement buttonElement = element as WND_ButtonElement;
                            // When the tag maps to an element that is not a button element,
                            // buttonElement is null and no button status is set.
                            WNDM_CheckButtonModel checkButton = buttonElement != null ? buttonElement.ToolModel as WNDM_CheckButtonModel : null;
                            if (checkButton != null)
                            {
                                if (checkButton.Checked)
                                {
                                    m_eventArgs.ButtonStatus = 2;
                                }
                                else
                                {
                                    m_eventArgs.ButtonStatus = 1;
                                }
                            }

                            // CAE-196542 - fix for CAE-192082
                            WND_DropDownReplaceableElement dropDown = buttonElement as WND_DropDownReplaceableElement;
                            if (dropDown != null)
                            {
                                m_eventArgs.ToolID = dropDown.DisplayedElementTag;
                            }
                        }
                    }

                    // CAE-187628 - Update audit code
                    m_auditShortcut = "Shortcut";
                    AuditUi(tag, m_eventArgs.MonitorID);// CAE-200337

                    // A null sender tells receivers that the click came from a shortcut.
                    Click(null, m_eventArgs);
                }
            }
        }

        /// <summary>
        /// Both the newly assigned and the removed tag are invalidated, so each model refreshes its
        /// displayed shortcut.
        /// </summary>
        public virtual void ShortcutChangeEventHandler(object source, Wnd_ShortcutChangeEventArgs eventArgs)
        {
            if (model != null)
            {
                string tag = eventArgs.AssignedTag;

                if (tag != null)
                {
                    WNDM_ElementModel modelElement = (WNDM_ElementModel)model[tag];

                    if (modelElement != null)
                    {
                        modelElement.InvalidateModel();
                    }
                }

                tag = eventArgs.RemovedShortcutTag;
                if (tag != null)
                {
                    WNDM_ElementModel modelElement = (WNDM_ElementModel)model[tag];
                    if (modelElement != null)
                    {
                        modelElement.InvalidateModel();
                    }
                }
            }
        }

        public virtual void SyncUI()
        {
            eBlockUIMode blockFlag = WNDM_ContainersRegistry.GetInstance().BlockUIMode;

            // Full sync only when the scene asks for it or nothing is blocked; otherwise only item
            // elements are synced, and dirty flags stay set.
            if (WNDM_ContainersRegistry.GetInstance().SyncFromScene
                || blockFlag == eBlockUIMode.NO_BLOCKING
            )
            {
                // Gathering tabs so that thay can be synchronized in reversed order
                // so that containers are visible - refer bug AN-125239 (dirty-hack-1101568), 
                // point 8 comment.
                List<WNDM_IBarElement> elements2Sync = new List<WNDM_IBarElement>(this.dirtyElements.Keys);
                List<WND_RibbonBarElement> ribbonBars = new List<WND_RibbonBarElement>();
                List<WND_TabsContainerElement> tabsContainers = new List<WND_TabsContainerElement>();
                    
                foreach (WNDM_IBarElement el2Sync in elements2Sync)
                {
                    WND_TabsContainerElement ctEl = el2Sync as WND_TabsContainerElement;
                    if (ctEl != null)
                    {
                        tabsContainers.Add(ctEl);
                        continue;
                    }

                    WND_RibbonBarElement rbEl = el2Sync as WND_RibbonBarElement;
                    if (rbEl != null)
                    {
                        ribbonBars.Add(rbEl);
                        continue;
                    }

                    el2Sync.SyncUI();
                }

                // CAE-219242 - ribbon bars are synchronized after the other elements
                foreach (WND_RibbonBarElement rbe in ribbonBars)
                {
                    rbe.SyncUI();
                }

                // Ensure that tabes are synchronized in reverse order
                if (tabsContainers.Count > 0)
                {
                    m_bNeed2UpdateTabModels = true;
                }
                foreach (WND_TabsContainerElement ctEl in tabsContainers)
                {
                    ctEl.SyncUI();
                }
                
                PerformLayout4Controls();
            }
            else
            {
                // CAE-178095 - just sync any element that is visible
                switch (blockFlag)
                {
                    case eBlockUIMode.BLOCK_UI_FOR_RIBBON:
                    case eBlockUIMode.BLOCK_UI_FOR_STRIP_MASTER: // CAE-100202 - the same logic
                    case eBlockUIMode.BLOCK_UI_TABS_ONLY:
                    {
                        // Because it could in special case (right click on ES when no patient) elements 
                        // might be removed - so they cannot be used anymore onElements variable - it must be list but not reference!!!
                        List<WND_BarElement> onElements = new List<WND_BarElement>();  
                        foreach (WND_BarElement element in elements.Values)
                        {
                            onElements.Add(element);
                        }
                        for (int i = 0; i < onElements.Count; ++i)
                        {
                            WND_BarElement element = onElements[i];

                            // CAE-190500
                            WND_BaseItemElement baseItem = element as WND_BaseItemElement;
                            if (baseItem != null)
                            {
                                baseItem.SyncUI();
                            }
                        }
                        if (blockFlag == eBlockUIMode.BLOCK_UI_FOR_RIBBON)
                        {
                            if (containers != null)
                            {
                                foreach (Control container in containers)
                                {
                                    // It is needed to check for Disposed container elements
                                    if (!container.IsDisposed)
                                    {
                                        container.Refresh();
                                    }
                                }
                            }
                        }
                    }
                    break;
                    default:
                    break;
                }
            }
        }

        protected void PerformLayout4Controls()
        {
            // Start CAE-219159
            //
            // This is done here to avoid performance penalties during patient change
            //
            foreach (ItemControl itemControl in m_needRecalcLayoutList)
            {
                // CAE-224980 - ribbon bar visibility follows the visibility of its items
                RibbonBar ribbonBar = itemControl as RibbonBar;
                if (ribbonBar != null)
                {
                    bool barVisibility = false;
                    SubItemsCollection itemsCollection = ribbonBar.Items; // call collection only once!!!
                    foreach (BaseItem button in itemsCollection)
                    {
                        if (button.Visible == true)
                        {
                            barVisibility = true;
                            break; // leave loop
                        }
                    }
                    if(ribbonBar.Visible != barVisibility)
                    {
                        ribbonBar.Visible = barVisibility;
                    }
                }

                if (itemControl.Visible == true)
                {
                    itemControl.RecalcLayout();
                }
            }

            // CAE-219296 - do the same for RibbonPanel
            foreach (RibbonPanel rp in m_needPerformLayoutList)
            {
                rp.PerformLayout();
            }

            // The lists are cleared after layout, so each control is laid out once per sync.
            m_needRecalcLayoutList.Clear();
            m_needPerformLayoutList.Clear();

            // CAE-202642 - Check for refreshing ribbon here
            {
                object ribbonControlObject;
                if (m_bNeedToRefreshRibbon)
                {
                    if (visualElements.TryGetValue("ribbon.control", out ribbonControlObject))
                    {
                        RibbonControl contRibbonCont = ribbonControlObject as RibbonControl;
                        // The ribbon control is registered under "ribbon.control" in AddControl;
                        // another object under that key would make this null and throw.
                        contRibbonCont.Refresh();
                    }
                    m_bNeedToRefreshRibbon = false;
                }
            }
            // CAE-202642 - END
            //
            // End CAE-219159
            //
        }

        public bool Need2UpdateTabModels
        {
            get
            {
                return m_bNeed2UpdateTabModels;
            }
            set
            {
                m_bNeed2UpdateTabModels = value;
            }
        }

        //CAE-153369--S & R, and other tab issue.. 
        public virtual void ResetTabsContainerModelWithoutSync() // CAE-200389
        {
            if (IsElementsOfRibbon && model != null)
            {
                // CAE-200458
                WNDM_TabsContainerModel tabsContainerModel = model["ribbon.control"]
                    as WNDM_TabsContainerModel;
                if (tabsContainerModel != null)
                {
                    // CAE-196021 - 1. case - when delicate mode - and has to force navigation
                    if (tabsContainerModel.ForceNavigate == true)   
                    {
                        tabsContainerModel.ResetWithoutSync(true);
                        return;
                    }

                    // CAE-196021 - 2. case - normal case
                    if (tabsContainerModel.CurrentTabTag != null)
                    {
                        // If tab is not visible - page will not be activated
                        WNDM_TabItemModel lastCurrentTab = model[tabsContainerModel.CurrentTabTag]
                            as WNDM_TabItemModel;
                        if (lastCurrentTab != null)
                        {
                            if (lastCurrentTab.Visible == true)
                            {
                                // if tab is visible then I can set Current Tag so it will be activated!!!
                                // Just Synchronization for tab have to be done (reset models), but it will be done in normal sync cycle
                                tabsContainerModel.ResetWithoutSync(false);
                                return;
                            }

                            // Last current tab is hidden
                            tabsContainerModel.ResetWithoutSync(true);
                        }
                    }
                }
            }
        }
        // CAE-153369
        public virtual void ConnectToModel(WNDM_IBarModel newModel)
        {
            // Reconnecting the same model is skipped so synchronizers and subscriptions are not
            // rebuilt.
            if (model == newModel)
            {// CAE-155819
                // Nothing to do
                return;
            }

            if (model != null)
            {
                // Both subscriptions to the old model are removed before the new model is
                // attached; the container model handler is added after the bar handler, so it runs
                // second.
                model.BarModelChanged -= BarModelChanged;

                // CAE-200458
                WNDM_TabsContainerModel contModel = model["ribbon.control"]
                    as WNDM_TabsContainerModel;
                if (contModel != null)
                {
                    model.BarModelChanged -= contModel.BarModelChangedHandler;
                }
                // CAE-200458 - END
            }

            // Active synchronizers belong to the old model and are detached before every element
            // is reconnected.
            foreach (WNDM_ActiveModelSynchronizer activeSync in activeSynchronizers.Values)
            {
                activeSync.Detach();
            }
            activeSynchronizers.Clear();

            model = newModel;

            // CAE-100013 - Sequence is important
            
            if (newModel != null)
            {
                model.BarModelChanged += BarModelChanged;

                // CAE-167738 - CAE-200458
                WNDM_TabsContainerModel contModel = model["ribbon.control"]
                    as WNDM_TabsContainerModel;
                if (contModel != null)
                {
                    model.BarModelChanged += contModel.BarModelChangedHandler;
                }
                // CAE-200458 - END
            }

            foreach (WND_BarElement element in elements.Values)
            {
                ConnectElement(element);
            }
        }

        /// <summary>
        /// Binds an element to its model under the tag without the mytab suffix, so "x.mytab" and
        /// "x" share one model; an active synchronizer is used when the model asks for one.
        /// </summary>
        protected virtual void ConnectElement(WND_BarElement el)
        {
            if (activeSynchronizers.ContainsKey(el))
            {
                activeSynchronizers[el].Detach();
                activeSynchronizers.Remove(el);
            }

            WNDM_ElementModel tmpModel = null;
            WNDM_ElementModel oldModel = el.ToolModel;
            if (model != null)
            {
                string tmpTag = el.ToolID;// CAE-207668, CAE-200337
                // CAE-365 - small and larg buttons not tested in the above context - need to be since now mytab not in normal mode during the tests
                if (tmpTag.EndsWith(".mytab"))
                {
                    tmpTag = tmpTag.Replace(".mytab", "");
                }
                if (tmpTag.EndsWith(".imgmytab"))
                {
                    tmpTag = tmpTag.Replace(".imgmytab", "");
                }
                if (tmpTag.EndsWith(".fpmytab"))
                {
                    tmpTag = tmpTag.Replace(".fpmytab", "");
                }
                // CAE-365 - end

                tmpModel = model[tmpTag];
            }

            // Elements on an active synchronizer are not connected directly; the synchronizer
            // drives them.
            if (tmpModel != null && tmpModel.UseActiveSynchronizer)
            {
                WNDM_ActiveModelSynchronizer activeSynchronizer = new WNDM_ActiveModelSynchronizer(el);
                activeSynchronizer.Attach(model);
                activeSynchronizer.Synchronize();
                activeSynchronizers.Add(el, activeSynchronizer);
            }
            else
            {
                el.Connect(tmpModel);
            }
            
            if (tmpModel is WNDM_TabItemModel)
            {
                WNDM_TabItemModel tregTabItem = tmpModel as WNDM_TabItemModel;

                // CAE-200458
                WNDM_TabsContainerModel tabContainerModel = model["ribbon.control"]
                    as WNDM_TabsContainerModel;
                // CAE-200458 - END

                if (tabContainerModel != null)
                {
                    // The old tab model is unsubscribed first, so a reconnect never adds the
                    // handler twice.
                    WNDM_TabItemModel currentTabItemModel = oldModel as WNDM_TabItemModel;
                    if (currentTabItemModel != null)
                    {
                        currentTabItemModel.ModelChanged -= tabContainerModel.TabModelChanged;
                    }
                    tregTabItem.ModelChanged += tabContainerModel.TabModelChanged;
                    tabContainerModel.AddTabModel(tregTabItem);
                    // The tab matching the current tab is checked without raising a sync.
                    if (tabContainerModel.CurrentTabTag != null && tabContainerModel.CurrentTabTag.Equals(tregTabItem.ToolID))
                    {
                        tregTabItem.CheckWithoutSync = true;
                    }

                    el.ConnectModelGuard(tabContainerModel);
                }
            }
        }

        // CAE-200458
        internal virtual void BarModelChanged(BarModelDelta delta)
        {
            // We have to reconnect just certain elements
            Dictionary<string, bool> changes = new Dictionary<string, bool>();
            foreach (KeyValuePair<string, WNDM_ElementModel> keyValuePair in delta.RemovedModels)
            {
                changes[keyValuePair.Key] = true;
            }
            foreach (KeyValuePair<string, WNDM_ElementModel> keyValuePair in delta.AddedModels)
            {
                changes[keyValuePair.Key] = true;
            }

            // Reconnect the elements whose models were added or removed
            foreach (WND_BarElement barElement in elements.Values)
            {
                string tag = barElement.ToolID;// CAE-207668, CAE-200337
                // CAE-365 - small and larg buttons not tested in the above context - need to be since now mytab not in normal mode during the tests
                if (tag.EndsWith(".mytab"))
                {
                    tag = tag.Replace(".mytab", "");
                }
                if (tag.EndsWith(".imgmytab"))
                {
                    tag = tag.Replace(".imgmytab", "");
                }
                if (tag.EndsWith(".fpmytab"))
                {
                    tag = tag.Replace(".fpmytab", "");
                }
                // CAE-365 - end
                
                if (changes.ContainsKey(tag))
                {
                    ConnectElement(barElement);
                }
            }
        }

        public bool IsElementsOfRibbon
        {
            get
            {
                return m_bIsElementsOfRibbon;
            }
            set
            {
                m_bIsElementsOfRibbon = value;
            }
        }

        public void DynamicButtonCreatedHandler(object source, NewItemCreatedEventArgs eventArgs)
        {
            List<BaseItem> baseItems = eventArgs.NewItems;
            List<string> removedItems = eventArgs.TagItemsToRemove;
            WND_BarElement element;
            string tag = null;
            
            // Items listed for removal are dropped first, and any existing item with a new item's
            // tag is replaced, so each tag maps to one item.
            foreach (string tagRemove in removedItems)
            {
                object tagObject;
                if (visualElements.TryGetValue(tagRemove, out tagObject))
                {
                    // The casts assume only buttons are registered under these tags; any other
                    // item type throws.
                    ButtonItem buttonItem = (ButtonItem)tagObject;
                    RemoveItem(buttonItem, true);
                }
            }

            foreach (BaseItem btn in baseItems)
            {
                tag = (string)btn.Tag;

                // For recreate newItems - do not clear models
                object tagObject;
                if (visualElements.TryGetValue(tag, out tagObject))
                {
                    ButtonItem buttonItem = (ButtonItem)tagObject;
                    RemoveItem(buttonItem, true);
                }

                // CAE-231019 - Strip non unique tag fix
                string dynBtnTag = tag;

                if (tag.EndsWith(".mytab"))
                {
                    dynBtnTag = tag.Replace(".mytab", "");
                    // CAE-186876 - dynamic buttons with shared items get a shared dummy button
                    if (Wnd_UiServices.Instance.HasSharedItems(dynBtnTag))
                    {
                        AddSharedDummyButton(btn);
                    }
                    else if(HasDynamicOnlySharedItems(dynBtnTag) == true)
                    {
                        AddSharedDummyButton(btn);
                    }
                    
                }
                else if (tag.EndsWith(".imgmytab"))
                {
                    dynBtnTag = tag.Replace(".imgmytab", "");
                    // CAE-186876 - dynamic buttons with shared items get a shared dummy button
                    if (Wnd_UiServices.Instance.HasSharedItems(dynBtnTag))
                    {
                        AddSharedDummyButton(btn);
                    }
                    else if (HasDynamicOnlySharedItems(dynBtnTag) == true)
                    {
                        AddSharedDummyButton(btn);
                    }
                }
                else if (tag.EndsWith(".fpmytab"))
                {
                    dynBtnTag = tag.Replace(".fpmytab", "");
                    // CAE-186876
                    if (Wnd_UiServices.Instance.HasSharedItems(dynBtnTag))
                    {
                        AddSharedDummyButton(btn);
                    }
                    else if (HasDynamicOnlySharedItems(dynBtnTag) == true)
                    {
                        AddSharedDummyButton(btn);
                    }
                }

                // ".layoutmytab" only shapes the tooltip key; it adds no placeholder.
                if (tag.EndsWith(".layoutmytab"))
                {
                    dynBtnTag = tag.Replace(".layoutmytab", "");
                }
                // END CAE-231019
                // CAE-867 - add tooltip to item

                AddSuperTooltipToItem(btn, dynBtnTag);
                
                AddItem(btn);// CAE-217343 - Fix for mytab - dynamic

                // New items are connected and synced now, then marked clean so the next SyncUI
                // skips them.
                if (elements.TryGetValue(btn, out element))
                {
                    ConnectElement(element);
                    element.SyncUI();
                    element.SetDirty(false);
                }
            }

            ItemContainer container = eventArgs.DynamicItemContinaer;
            if (container != null)
            {
                container.Refresh();
            }
        }

        protected bool HasDynamicOnlySharedItems(string itemTag)
        {
            bool result = false;
            object tagObject;
            if (visualElements.TryGetValue(itemTag, out tagObject))
            {
                WND_MpButtonItem mpButton = tagObject as WND_MpButtonItem;
                if (mpButton != null)
                {
                    if (mpButton.SubItems.Count > 0)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }

        protected void AddSharedDummyButton(BaseItem btn)
        {
            string tag = (string)btn.Tag;
            ButtonItem item = new ButtonItem("DummyShared", "Share");
            item.Tag = "#share#." + tag;
            btn.SubItems.Add(item);
        }


        public void TaskProgressBarCreatedHandler(object source, NewItemCreatedEventArgs eventArgs)
        {
            object tagObject;
            BaseItem itemToRemove;
            
            List<string> removedItems = eventArgs.TagItemsToRemove;
            string tag;
            foreach (string tagRemove in removedItems)
            {
                // A task progress bar is a pair of items tagged "bar.<id>" and "label.<id>"; both
                // are removed.
                tag = "bar." + tagRemove;
                if (visualElements.TryGetValue(tag, out tagObject))
                {
                    itemToRemove = (ProgressBarItem)tagObject;
                    RemoveItem(itemToRemove);
                }

                tag = "label." + tagRemove;
                if (visualElements.TryGetValue(tag, out tagObject))
                {
                    itemToRemove = (LabelItem)tagObject;
                    RemoveItem(itemToRemove);
                }
            }

            WND_BarElement element;
            // All sub-items are added again; any already registered makes Dictionary.Add throw.
            foreach (BaseItem item in eventArgs.DynamicItemContinaer.SubItems)
            {
                AddItem(item);

                if (elements.TryGetValue(item, out element))
                {
                    ConnectElement(element);
                    element.SyncUI();
                    element.SetDirty(false);
                }
            }
        }
        
        public void SetCorePropertyForUiElement(string toolId, string property)
        {
            BaseItem baseItem = GetUiElementExistOnThisElementContainer(toolId);
            if (baseItem != null)
            {
                WND_MpButtonItem mpButton = baseItem as WND_MpButtonItem;
                if (mpButton != null)
                {
                    mpButton.CoreProperties.SetProperty(property);
                }
            }
        }

        public void RemoveCorePropertyForUiElement(string toolId, string property)
        {
            BaseItem baseItem = GetUiElementExistOnThisElementContainer(toolId);
            if (baseItem != null)
            {
                WND_MpButtonItem mpButton = baseItem as WND_MpButtonItem;
                if (mpButton != null)
                {
                    mpButton.CoreProperties.RemoveProperty(property);
                }
            }
        }
        
        /// <summary>
        /// Looks the tag up among this container's popups and then, recursively, in nested popup
        /// containers, stopping at the first match; returns true when one was cleared.
        /// </summary>
        internal bool ClearPopupElementsContainer(string itemTag)
        {
            bool result = false;
            // CAE-218412
            itemTag = GetTagWithoutMytabExt(itemTag);
            WND_BarBuilderContainer wndBarBuilderContainer;

            if (popupElementsContainerDict.ContainsKey(itemTag))
            {
                wndBarBuilderContainer = popupElementsContainerDict[itemTag];
                // Models are released before the nested containers are cleared.
                wndBarBuilderContainer.ConnectToModel(null); // CAE-217343 - Release models first
                wndBarBuilderContainer.ClearElementContainers();
                popupElementsContainerDict.Remove(itemTag);
                result = true;
            }
            else
            {
                // CAE-218412 - search the nested popup containers
                foreach (KeyValuePair<string, WND_BarBuilderContainer> item in popupElementsContainerDict)
                {
                    wndBarBuilderContainer = item.Value;
                    if (wndBarBuilderContainer != null)
                    {
                        result = wndBarBuilderContainer.ClearPopupElementsContainer(itemTag);
                        if (result)
                        {
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Tears down nested popup containers first, then this one: it leaves the registry, drops
        /// all elements and unsubscribes the bar-builder handlers.
        /// </summary>
        public void ClearElementContainers()
        {
            // CAE-202764 - Track Tab issue
            WNDM_ContainersRegistry registry = WNDM_ContainersRegistry.GetInstance();

            WND_BarBuilderContainer wndBarBuilderContainer;
            foreach (KeyValuePair<string, WND_BarBuilderContainer> keyValue in popupElementsContainerDict)
            {
                wndBarBuilderContainer = keyValue.Value;
                if (wndBarBuilderContainer != null)
                {
                    registry.RemoveElementsContainer(wndBarBuilderContainer);

                    wndBarBuilderContainer.ClearElementContainers();

                    // CAE-200470 - remove all items from container
                    wndBarBuilderContainer.RemoveAllElements(true);   // CAE-200470 - see method implementation

                    wndBarBuilderContainer.Click -= BarBuilderElementsContainerClickHandler;

                    wndBarBuilderContainer.RightClick -= BarBuilderElementsContainerRightClick;

                    wndBarBuilderContainer.PopupCreate -= BarBuilderElementsContainerPopupCreate;
                    // END CAE-200470
                }
            }

            popupElementsContainerDict.Clear();
            // CAE-202764 - Track Tab issue
            registry.RemoveElementsContainer(this);

            // CAE-200470
            RemoveAllElements(true);// CAE-200470 - see implementation of method

            Click -= BarBuilderElementsContainerClickHandler;

            RightClick -= BarBuilderElementsContainerRightClick;

            PopupCreate -= BarBuilderElementsContainerPopupCreate;

            // CAE-200470 - end
        }
        
        /// <summary>
        /// CAE-200498
        /// This method is to remove all previously connected elements - to use Model 
        /// as ElementModelSource - used for some case with dynamic buttons - 
        /// but these new elements should stil be connected to them - so important is to
        /// remove previously created and create new one
        /// </summary>
        /// <param name="removeClickEvent"></param>
        internal void RemoveAllElements(bool removeClickEvent)
        {
            // Snapshot, since RemoveItem changes visualElements.
            List<BaseItem> allElements = new List<BaseItem>();

            // The foreach cast throws if a visual element is not a BaseItem, as with controls
            // added through AddControl or AddDialogLauncherItem.
            foreach (BaseItem element in visualElements.Values)
            {
                allElements.Add(element);
            }

            foreach (BaseItem element in allElements)
            {
                RemoveItem(element, removeClickEvent);
            }

            // Without click removal only events are detached and elements stay registered.
            if (removeClickEvent)
            {
                visualElements.Clear();
                elements.Clear();
            }

        }   // END CAE-200498 RemoveAllElements

        /// <summary>
        /// CAE-200498
        /// Removes the item and its element from the container structures
        /// </summary>
        internal void RemoveItem(BaseItem item)
        {
            string tag = (string)item.Tag;
            
            visualElements.Remove(tag);
            WND_BarElement element;
            if (elements.TryGetValue(item, out element))
            {
                // CAE-867 - remove item from user control super tooltip
                RemoveSuperTooltipFromItem(item);

                // CAE-99666 - remove add super tooltip from this button (if exist)
                WND_ButtonElement buttonElement = element as WND_ButtonElement;
                if (buttonElement != null)
                {
                    buttonElement.SetSuperTooltip(null);
                }

                // Unsubscribed first, so the disconnect does not reach DirtyHandler.
                element.DirtyChanged -= DirtyHandler;
                element.Connect(null);
                elements.Remove(item);
                bool dirtyFlag = false;
                if (dirtyElements.TryGetValue(element, out dirtyFlag))
                {
                    dirtyElements.Remove(element);
                }
            }

        }   // END CAE-200498 RemoveItem

        internal void RemoveItem(BaseItem item, bool bRemoveClickEvent)
        {
            // Only button items are removed here; other item types are left untouched.
            if (item is ButtonItem)
            {
                RemoveEvents(item, bRemoveClickEvent);
                if (bRemoveClickEvent == true)
                {
                    // CAE-200498
                    RemoveItem(item);
                }
            }
        }   // END CAE-200498 RemoveItem


        // CAE-200498 - 
        internal void RemoveEvents(BaseItem item, bool bRemoveClickEvent)
        {
            ButtonItem button = (ButtonItem)item;
            if (bRemoveClickEvent)
            {
                button.Click -= ClickHandler;
            }
            button.PopupOpen -= dropDownButton_PopupOpen;
            button.PopupClose -= dropDownButton_PopupClose;
            button.MouseDown -= MouseDownHandler;
        }   // END CAE-200498 RemoveEvents

        public MONITOR_RESOLUTION Resolution
        {
            get
            {
                return m_resolution;
            }
            set
            {
                m_resolution = value;
            }
        }// CAE-195956 - END

        public GRAPHIC_CONTEXT_TYPE GraphicContextType
        {
            get
            {
                return m_eGCType;
            }
            set
            {
                m_eGCType = value;
            }
        }

        /// <summary>
        /// The audit fields are static and shared by all containers; each entry takes the pending
        /// type, shortcut and location and then resets them to " ".
        /// </summary>
        public virtual void AuditUi(string toolID, int monitorID)// CAE-200337
        {
            SetAuditLocation();
            // A type already set by the caller is kept; otherwise tags ending in ".tab" count as
            // tabs and the rest as buttons.
            if (m_auditType.Equals(" "))
            {
                if (toolID.EndsWith(".tab"))
                {
                    m_auditType = "Tab";
                }
                else
                {
                    m_auditType = "Button";
                }
            }
// CAE-200337
            Infra.PackageID id = Infra.PackageID.WND;
            Infra.Log.Info(id, String.Format("*** FeatureLog ***, {0}, {1}, {2}, {3}, {4}\n",
                toolID, m_auditType, m_auditShortcut, m_auditLocation, monitorID));
            // CAE-200337 - also added the same into SL to be able to compare how many times was clicked each button on each monitor
            {
                string sUserMessage = m_auditType;
                if (m_auditShortcut != " ")
                {
                    sUserMessage = sUserMessage + "(" + m_auditShortcut + ")";
                }
                string sOtherInfo = String.Format("Type={0}, Location={1}, MonitorID={2}", sUserMessage, m_auditLocation, monitorID);
                Infra.SessionLog.Context("UserAction", toolID, 28672, sOtherInfo);
            }

// END - CAE-200337
            m_auditType = " ";
            m_auditShortcut = " ";
            m_auditLocation = " ";
        }

        // CAE-185709
        public virtual void SetPopupAuditLocation()
        {
            // Location becomes "RibbonPopup" when none is set or when no popup is yet open.
            if (m_auditLocation.Equals(" ") || (m_bInShowPopup == false && m_iOpenPopupsCounter == 0))
            {
                m_auditLocation = "RibbonPopup";
            }
        }

        public virtual void SetAuditLocation()
        {
            m_auditLocation = "Ribbon";
        }

        /// <summary>
        /// CAE-867 - set super tooltip to be used in the user conrol
        /// </summary>
        public void SetSuperTooltip(SuperTooltip superTooltip)
        {
            // A null tooltip leaves the current one in place.
            if (superTooltip != null)
            {
                m_userControlSuperTooltip = superTooltip;

                WNDM_ContainersRegistry regInstance = WNDM_ContainersRegistry.GetInstance();
                // Apply the current full super tooltip mode
                bool bShowFullSuperTooltip = regInstance.GetShowSuperTooltips();
                ShowFullSuperTooltip(bShowFullSuperTooltip);
            }
        }// CAE-867 - END

        /// <summary>
        /// CAE-867 - setup user control super tooltip if exist to show or not full super tooltip
        /// for its items
        /// </summary>
        public void ShowFullSuperTooltip(bool bShowSuperTooltip)
        {
            if (m_userControlSuperTooltip != null)
            {
                m_userControlSuperTooltip.ShowTooltipDescription = bShowSuperTooltip;
            }
        }// CAE-867 - 
    }
}
