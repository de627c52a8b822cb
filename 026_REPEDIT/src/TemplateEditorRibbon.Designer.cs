namespace REPEDIT
{
    using System.Drawing;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;

    using LNGM;
    using CFGLib;
    using DevComponents.DotNetBar;
    using Talredex;
    using UPLib;

    public class TemplateEditorRibbon : WND_UserControl
    {
        private System.ComponentModel.IContainer components;

        private WND_MpRibbonBar mainRibbonBar;
        private WND_MpLargeButtonItem saveMasterTemplateButton;
        public WND_MpRibbonControl m_templateEditortRibbonControl;
        private RibbonPanel ribbonPanel1;
        private WND_MpRibbonTabItem wnD_MpRibbonTabItem1;
        private RibbonTabItem ribbonTabItem1;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItemRunInsertDataField;
        private WND_MpLargeButtonItem saveAddendumButton;
        private WND_MpLargeButtonItem newMasterTemplateButton;
        private WND_MpLargeButtonItem savePreliminaryButton;
        private WND_MpSmallButtonItem newAddendumButton;
        private WND_MpSmallButtonItem newPreliminaryButton;
        private WND_MpLargeButtonItem wnD_MpLargeButtonItem1;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem1;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem2;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem3;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem4;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem5;
        private WND_MpSmallButtonItem wnD_MpSmallButtonItem6;
        private WND_MpSmallButtonItem newMasterTemplateSmallButton;

        public TemplateEditorRibbon()
        {
            this.InitializeComponent();
            this.elementsContainer.IsElementsOfRibbon = true;
            this.elementsContainer.InitFrom(this);
        }

        public WND_MpRibbonControl Ribbon
        {
            get
            {
                return this.m_templateEditortRibbonControl;
            }
        }

        public override Control[] GetContainers()
        {
            Control[] containers = { m_templateEditortRibbonControl };
            return containers;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_templateEditortRibbonControl = new WND_MpRibbonControl();
            this.ribbonPanel1 = new RibbonPanel();
            this.mainRibbonBar = new WND_MpRibbonBar();
            this.newMasterTemplateButton = new WND_MpLargeButtonItem();
            this.newAddendumButton = new WND_MpSmallButtonItem();
            this.newPreliminaryButton = new WND_MpSmallButtonItem();
            this.wnD_MpLargeButtonItem1 = new WND_MpLargeButtonItem();
            this.saveMasterTemplateButton = new WND_MpLargeButtonItem();
            this.wnD_MpSmallButtonItem4 = new WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem1 = new WND_MpSmallButtonItem();
            this.saveAddendumButton = new WND_MpLargeButtonItem();
            this.wnD_MpSmallButtonItem5 = new WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem2 = new WND_MpSmallButtonItem();
            this.savePreliminaryButton = new WND_MpLargeButtonItem();
            this.wnD_MpSmallButtonItem6 = new WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem3 = new WND_MpSmallButtonItem();
            this.wnD_MpLargeButtonItemRunInsertDataField = new WND_MpLargeButtonItem();
            this.wnD_MpRibbonTabItem1 = new WND_MpRibbonTabItem();
            this.ribbonTabItem1 = new RibbonTabItem();
            this.newMasterTemplateSmallButton = new WND_MpSmallButtonItem();
            this.m_templateEditortRibbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // m_templateEditortRibbonControl
            this.m_templateEditortRibbonControl.BackgroundStyle.Class = "";
            this.m_templateEditortRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.m_templateEditortRibbonControl.CaptionVisible = true;
            this.m_templateEditortRibbonControl.Controls.Add(this.ribbonPanel1);
            this.m_templateEditortRibbonControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_templateEditortRibbonControl.EnableQatPlacement = false;
            this.m_templateEditortRibbonControl.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.m_templateEditortRibbonControl.ImagesLarge = Wnd_UiServices.Instance.GetSemiLargeImageList(this.Resolution);
            this.m_templateEditortRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpRibbonTabItem1});
            this.m_templateEditortRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.m_templateEditortRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.m_templateEditortRibbonControl.Name = "m_templateEditortRibbonControl";
            this.m_templateEditortRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.m_templateEditortRibbonControl.Size = new System.Drawing.Size(656, 166);
            this.m_templateEditortRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.m_templateEditortRibbonControl.TabGroupHeight = 14;
            this.m_templateEditortRibbonControl.TabIndex = 0;
            this.m_templateEditortRibbonControl.Tag = "template.editor.ribbon";
            this.m_templateEditortRibbonControl.Text = "Template Editor";
            // ribbonPanel1
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonPanel1.Controls.Add(this.mainRibbonBar);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(656, 108);
            this.ribbonPanel1.Style.Class = "";
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.Class = "";
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.Class = "";
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // mainRibbonBar
            this.mainRibbonBar.AccessibleName = "reporting_template_editor_main_bar";
            this.mainRibbonBar.AccessibleRole = AccessibleRole.Grouping;
            this.mainRibbonBar.AutoOverflowEnabled = false;
            this.mainRibbonBar.BackgroundMouseOverStyle.Class = "";
            this.mainRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainRibbonBar.BackgroundStyle.Class = "";
            this.mainRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainRibbonBar.CanCustomize = false;
            this.mainRibbonBar.ContainerControlProcessDialogKey = true;
            this.mainRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.mainRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.mainRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.mainRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newMasterTemplateButton,
            this.wnD_MpLargeButtonItem1,
            this.saveMasterTemplateButton,
            this.saveAddendumButton,
            this.savePreliminaryButton,
            this.wnD_MpLargeButtonItemRunInsertDataField});
            this.mainRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.mainRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.mainRibbonBar.Name = "mainRibbonBar";
            this.mainRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.mainRibbonBar.Size = new System.Drawing.Size(631, 105);
            this.mainRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.mainRibbonBar.TabIndex = 0;
            this.mainRibbonBar.Tag = "reporting.template.editor.main.bar";
            this.mainRibbonBar.Text = LanguageSupport.Instance.GetString("reporting_template_editor_main_bar_text");
            this.mainRibbonBar.TitleStyle.Class = "";
            this.mainRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mainRibbonBar.TitleStyleMouseOver.Class = "";
            this.mainRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // newMasterTemplateButton
            this.newMasterTemplateButton.AccessibleName = "reporting_new_master_template";
            this.newMasterTemplateButton.CanCustomize = false;
            this.newMasterTemplateButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.new.master.template.png");
            this.newMasterTemplateButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.newMasterTemplateButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newMasterTemplateButton.Name = "newMasterTemplateButton";
            this.newMasterTemplateButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newMasterTemplateButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.newMasterTemplateSmallButton,
            this.newAddendumButton,
            this.newPreliminaryButton});
            this.newMasterTemplateButton.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.newMasterTemplateButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_new_master_template_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_master_template_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_master_template_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.newMasterTemplateButton.Tag = "reporting.new.master.template";
            this.newMasterTemplateButton.Text = LanguageSupport.Instance.GetString("reporting_new_master_template_text");
            // newAddendumButton
            this.newAddendumButton.AccessibleName = "reporting_new_addendum_master_template_dropdown";
            this.newAddendumButton.CanCustomize = false;
            this.newAddendumButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.new.addendum.master.template.dropdown.png");
            this.newAddendumButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.newAddendumButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newAddendumButton.Name = "newAddendumButton";
            this.newAddendumButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.newAddendumButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_new_addendum_master_template_dropdown_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_addendum_master_template_dropdown_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_addendum_master_template_dropdown_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.newAddendumButton.Tag = "reporting.new.addendum.master.template.dropdown";
            this.newAddendumButton.Text = LanguageSupport.Instance.GetString("reporting_new_addendum_master_template_dropdown_text");
            // newPreliminaryButton
            this.newPreliminaryButton.AccessibleName = "reporting_new_preliminary_master_template";
            this.newPreliminaryButton.CanCustomize = false;
            this.newPreliminaryButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.new.preliminary.master.template.png");
            this.newPreliminaryButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.newPreliminaryButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newPreliminaryButton.Name = "newPreliminaryButton";
            this.newPreliminaryButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.newPreliminaryButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_new_preliminary_master_template_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_preliminary_master_template_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_preliminary_master_template_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.newPreliminaryButton.Tag = "reporting.new.preliminary.master.template";
            this.newPreliminaryButton.Text = LanguageSupport.Instance.GetString("reporting_new_preliminary_master_template_text");
            // wnD_MpLargeButtonItem1
            this.wnD_MpLargeButtonItem1.AccessibleName = "reporting_new_addendum_master_template";
            this.wnD_MpLargeButtonItem1.CanCustomize = false;
            this.wnD_MpLargeButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.new.addendum.master.template.png");
            this.wnD_MpLargeButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpLargeButtonItem1.Name = "wnD_MpLargeButtonItem1";
            this.wnD_MpLargeButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpLargeButtonItem1.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_new_addendum_master_template_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_addendum_master_template_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_addendum_master_template_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem1.Tag = "reporting.new.addendum.master.template";
            this.wnD_MpLargeButtonItem1.Text = LanguageSupport.Instance.GetString("reporting_new_addendum_master_template_text");
            // saveMasterTemplateButton
            this.saveMasterTemplateButton.AccessibleName = "reporting_template_editor_save";
            this.saveMasterTemplateButton.CanCustomize = false;
            this.saveMasterTemplateButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.template.editor.save.png");
            this.saveMasterTemplateButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.saveMasterTemplateButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.saveMasterTemplateButton.Name = "saveMasterTemplateButton";
            this.saveMasterTemplateButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.saveMasterTemplateButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem4,
            this.wnD_MpSmallButtonItem1});
            this.saveMasterTemplateButton.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.saveMasterTemplateButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.saveMasterTemplateButton.Tag = "reporting.template.editor.save";
            this.saveMasterTemplateButton.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_text");
            // wnD_MpSmallButtonItem4
            this.wnD_MpSmallButtonItem4.AccessibleName = "reporting_template_editor_save";
            this.wnD_MpSmallButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.png");
            this.wnD_MpSmallButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem4.Name = "wnD_MpSmallButtonItem4";
            this.wnD_MpSmallButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem4.Tag = "reporting.template.editor.save";
            this.wnD_MpSmallButtonItem4.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_text");
            // wnD_MpSmallButtonItem1
            this.wnD_MpSmallButtonItem1.AccessibleName = "reporting_template_editor_save_as";
            this.wnD_MpSmallButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.as.png");
            this.wnD_MpSmallButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem1.Name = "wnD_MpSmallButtonItem1";
            this.wnD_MpSmallButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_as_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_as_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_as_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem1.Tag = "reporting.template.editor.save.as";
            this.wnD_MpSmallButtonItem1.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_as_text");
            // saveAddendumButton
            this.saveAddendumButton.AccessibleName = "reporting_template_editor_save_addendum";
            this.saveAddendumButton.CanCustomize = false;
            this.saveAddendumButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.template.editor.save.addendum.png");
            this.saveAddendumButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.saveAddendumButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.saveAddendumButton.Name = "saveAddendumButton";
            this.saveAddendumButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.saveAddendumButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem5,
            this.wnD_MpSmallButtonItem2});
            this.saveAddendumButton.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.saveAddendumButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_addendum_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_addendum_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_addendum_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.saveAddendumButton.Tag = "reporting.template.editor.save.addendum";
            this.saveAddendumButton.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_addendum_text");
            // wnD_MpSmallButtonItem5
            this.wnD_MpSmallButtonItem5.AccessibleName = "reporting_template_editor_save_addendum";
            this.wnD_MpSmallButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.addendum.png");
            this.wnD_MpSmallButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem5.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem5.Name = "wnD_MpSmallButtonItem5";
            this.wnD_MpSmallButtonItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem5, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_addendum_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_addendum_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_addendum_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem5.Tag = "reporting.template.editor.save.addendum";
            this.wnD_MpSmallButtonItem5.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_addendum_text");
            // wnD_MpSmallButtonItem2
            this.wnD_MpSmallButtonItem2.AccessibleName = "reporting_template_editor_save_as_addendum";
            this.wnD_MpSmallButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.as.addendum.png");
            this.wnD_MpSmallButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem2.Name = "wnD_MpSmallButtonItem2";
            this.wnD_MpSmallButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_as_addendum_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_as_addendum_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_as_addendum_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem2.Tag = "reporting.template.editor.save.as.addendum";
            this.wnD_MpSmallButtonItem2.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_as_addendum_text");
            // savePreliminaryButton
            this.savePreliminaryButton.AccessibleName = "reporting_template_editor_save_preliminary";
            this.savePreliminaryButton.CanCustomize = false;
            this.savePreliminaryButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.template.editor.save.preliminary.png");
            this.savePreliminaryButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.savePreliminaryButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.savePreliminaryButton.Name = "savePreliminaryButton";
            this.savePreliminaryButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.savePreliminaryButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem6,
            this.wnD_MpSmallButtonItem3});
            this.savePreliminaryButton.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.savePreliminaryButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_preliminary_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_preliminary_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_preliminary_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.savePreliminaryButton.Tag = "reporting.template.editor.save.preliminary";
            this.savePreliminaryButton.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_preliminary_text");
            // wnD_MpSmallButtonItem6
            this.wnD_MpSmallButtonItem6.AccessibleName = "reporting_template_editor_save_preliminary";
            this.wnD_MpSmallButtonItem6.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.preliminary.png");
            this.wnD_MpSmallButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem6.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem6.Name = "wnD_MpSmallButtonItem6";
            this.wnD_MpSmallButtonItem6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem6, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_save_preliminary_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_preliminary_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_save_preliminary_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem6.Tag = "reporting.template.editor.save.preliminary";
            this.wnD_MpSmallButtonItem6.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_preliminary_text");
            // wnD_MpSmallButtonItem3
            this.wnD_MpSmallButtonItem3.AccessibleName = "reporting_template_editor_save_as_preliminary";
            this.wnD_MpSmallButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.template.editor.save.as.preliminary.png");
            this.wnD_MpSmallButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem3.Name = "wnD_MpSmallButtonItem3";
            this.wnD_MpSmallButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpSmallButtonItem3.Tag = "reporting.template.editor.save.as.preliminary";
            this.wnD_MpSmallButtonItem3.Text = LanguageSupport.Instance.GetString("reporting_template_editor_save_as_preliminary_text");
            // wnD_MpLargeButtonItemRunInsertDataField
            this.wnD_MpLargeButtonItemRunInsertDataField.AccessibleName = "reporting_run_insert_data_field_tool";
            this.wnD_MpLargeButtonItemRunInsertDataField.CanCustomize = false;
            this.wnD_MpLargeButtonItemRunInsertDataField.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.run.insert.data.field.tool.png");
            this.wnD_MpLargeButtonItemRunInsertDataField.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItemRunInsertDataField.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpLargeButtonItemRunInsertDataField.Name = "wnD_MpLargeButtonItemRunInsertDataField";
            this.wnD_MpLargeButtonItemRunInsertDataField.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpLargeButtonItemRunInsertDataField.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItemRunInsertDataField, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_run_insert_data_field_tool_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_run_insert_data_field_tool_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_run_insert_data_field_tool_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItemRunInsertDataField.Tag = "reporting.run.insert.data.field.tool";
            this.wnD_MpLargeButtonItemRunInsertDataField.Text = LanguageSupport.Instance.GetString("reporting_run_insert_data_field_tool_text");
            // wnD_MpRibbonTabItem1
            this.wnD_MpRibbonTabItem1.AccessibleName = "reporting_template_editor_tab";
            this.wnD_MpRibbonTabItem1.Checked = true;
            this.wnD_MpRibbonTabItem1.Name = "wnD_MpRibbonTabItem1";
            this.wnD_MpRibbonTabItem1.Panel = this.ribbonPanel1;
            this.wnD_MpRibbonTabItem1.Tag = "reporting.template.editor.tab";
            this.wnD_MpRibbonTabItem1.Text = LanguageSupport.Instance.GetString("reporting_template_editor_tab_text");
            this.wnD_MpRibbonTabItem1.WndTabElement = null;
            // ribbonTabItem1
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "ribbonTabItem1";
            // newMasterTemplateSmallButton
            this.newMasterTemplateSmallButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.newMasterTemplateSmallButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newMasterTemplateSmallButton.Name = "newMasterTemplateSmallButton";
            this.newMasterTemplateSmallButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.newMasterTemplateSmallButton.Tag = "reporting.new.master.template";
            this.newMasterTemplateSmallButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.new.master.template.png");
            this.newMasterTemplateSmallButton.Text = LanguageSupport.Instance.GetString("reporting_new_master_template_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.newMasterTemplateSmallButton,new SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_new_master_template_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_master_template_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_new_master_template_supertooltip_body"), null, null, eTooltipColor.Gray));
            this.newMasterTemplateSmallButton.AccessibleName = "reporting_new_master_template";
            // TemplateEditorRibbon
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_templateEditortRibbonControl);
            this.Name = "TemplateEditorRibbon";
            this.Size = new System.Drawing.Size(656, 166);
            this.m_templateEditortRibbonControl.ResumeLayout(false);
            this.m_templateEditortRibbonControl.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
