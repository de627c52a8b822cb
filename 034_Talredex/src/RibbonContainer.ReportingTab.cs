/*
 * Sets layout, images, localized text and tooltips on existing ribbon items.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LNGM;

namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {
        /// <summary>
        /// Fields must already be constructed; image lookups use this.Resolution.
        /// </summary>
        private void InitializeComponentPart4()
        {
            //
            // talreDex_MpLargeButtonItem72
            //
            this.talreDex_MpLargeButtonItem72.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem36});
            this.talreDex_MpLargeButtonItem72.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem72.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem72, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // buttonItem36
            //
            this.buttonItem36.AccessibleName = "scn_confirm";
            this.buttonItem36.Name = "buttonItem36";
            this.buttonItem36.Tag = "#share#.scn.confirm";
            this.buttonItem36.Text = "share";
            //
            // talreDex_MpLargeButtonItem73
            //
            this.talreDex_MpLargeButtonItem73.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem73.BeginGroup = true;
            this.talreDex_MpLargeButtonItem73.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem73.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem73.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem73.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem73.Name = "talreDex_MpLargeButtonItem73";
            this.talreDex_MpLargeButtonItem73.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem73.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem38});
            this.talreDex_MpLargeButtonItem73.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem73.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem73, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // buttonItem38
            //
            this.buttonItem38.AccessibleName = "scn_dismiss";
            this.buttonItem38.Name = "buttonItem38";
            this.buttonItem38.Tag = "#share#.scn.dismiss";
            this.buttonItem38.Text = "share";
            //
            // talreDex_MpLargeButtonItem74
            //
            this.talreDex_MpLargeButtonItem74.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem74.BeginGroup = true;
            this.talreDex_MpLargeButtonItem74.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem74.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem74.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem74.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem74.Name = "talreDex_MpLargeButtonItem74";
            this.talreDex_MpLargeButtonItem74.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem74.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem74.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem74, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // talreDex_MpItemContainer85
            //
            this.talreDex_MpItemContainer85.AccessibleName = "talreDex_MpItemContainer85";
            this.talreDex_MpItemContainer85.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer85.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer85.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer85.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer85.MpMultiLine = false;
            this.talreDex_MpItemContainer85.Name = "talreDex_MpItemContainer85";
            this.talreDex_MpItemContainer85.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem72,
            this.talreDex_MpMediumButtonItem71});
            //
            // talreDex_MpMediumButtonItem72
            //
            this.talreDex_MpMediumButtonItem72.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem72.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem72.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem72.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem72.Name = "talreDex_MpMediumButtonItem72";
            this.talreDex_MpMediumButtonItem72.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem72.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem72.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem72, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // talreDex_MpMediumButtonItem71
            //
            this.talreDex_MpMediumButtonItem71.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem71.BeginGroup = true;
            this.talreDex_MpMediumButtonItem71.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem71.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem71.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem71.Name = "talreDex_MpMediumButtonItem71";
            this.talreDex_MpMediumButtonItem71.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem71.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem71.Text = LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem71, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // talreDex_MpItemContainer62
            //
            this.talreDex_MpItemContainer62.AccessibleName = "talreDex_MpItemContainer62";
            this.talreDex_MpItemContainer62.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer62.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer62.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer62.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer62.MpMultiLine = false;
            this.talreDex_MpItemContainer62.Name = "talreDex_MpItemContainer62";
            this.talreDex_MpItemContainer62.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer62.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer63,
            this.talreDex_MpMediumButtonItem78});
            //
            // talreDex_MpItemContainer63
            //
            this.talreDex_MpItemContainer63.AccessibleName = "talreDex_MpItemContainer63";
            this.talreDex_MpItemContainer63.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer63.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer63.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer63.MpMultiLine = false;
            this.talreDex_MpItemContainer63.Name = "talreDex_MpItemContainer63";
            this.talreDex_MpItemContainer63.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer63.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem14,
            this.talreDex_MpMediumButtonItem70});
            //
            // talreDex_MpMediumButtonItem14
            //
            this.talreDex_MpMediumButtonItem14.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem14.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem14.Name = "talreDex_MpMediumButtonItem14";
            this.talreDex_MpMediumButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem14.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem14.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // talreDex_MpMediumButtonItem70
            //
            this.talreDex_MpMediumButtonItem70.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem70.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem70.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem70.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem70.Name = "talreDex_MpMediumButtonItem70";
            this.talreDex_MpMediumButtonItem70.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem70.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem39});
            this.talreDex_MpMediumButtonItem70.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem70, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            //
            // buttonItem39
            //
            this.buttonItem39.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem39.Name = "buttonItem39";
            this.buttonItem39.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem39.Text = "Shared";
            //
            // talreDex_MpMediumButtonItem78
            //
            this.talreDex_MpMediumButtonItem78.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem78.BeginGroup = true;
            this.talreDex_MpMediumButtonItem78.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem78.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem78.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem78.Name = "talreDex_MpMediumButtonItem78";
            this.talreDex_MpMediumButtonItem78.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem78.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem78.Text = LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem78, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // itemContainer8
            // 
            this.itemContainer8.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer8.Name = "itemContainer8";
            // 
            // ribbonTabItem10
            // 
            this.ribbonTabItem10.Name = "ribbonTabItem10";
            this.ribbonTabItem10.Panel = this.ribbonPanel12;
            this.ribbonTabItem10.Text = "ribbonTabItem10";
            // 
            // ribbonPanel12
            // 
            this.ribbonPanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel12.Controls.Add(this.reportingApplicationSettingsBtn);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar49);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar56);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar8);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar14);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar48);
            this.ribbonPanel12.Controls.Add(this.ribbonBar10);
            this.ribbonPanel12.Controls.Add(this.talreDex_MpRibbonBar9);
            this.ribbonPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel12.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel12.Name = "ribbonPanel12";
            this.ribbonPanel12.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel12.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel12.Style.Class = "";
            this.ribbonPanel12.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.StyleMouseDown.Class = "";
            this.ribbonPanel12.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.StyleMouseOver.Class = "";
            this.ribbonPanel12.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel12.TabIndex = 16;
            // 
            // reportingApplicationSettingsBtn
            // 
            this.reportingApplicationSettingsBtn.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.reportingApplicationSettingsBtn.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.reportingApplicationSettingsBtn.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.reportingApplicationSettingsBtn.AccessibleName = "reporting_bar_application_settin";
            this.reportingApplicationSettingsBtn.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.reportingApplicationSettingsBtn.AutoOverflowEnabled = false;
            this.reportingApplicationSettingsBtn.BackgroundMouseOverStyle.Class = "";
            this.reportingApplicationSettingsBtn.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportingApplicationSettingsBtn.BackgroundStyle.Class = "";
            this.reportingApplicationSettingsBtn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportingApplicationSettingsBtn.ContainerControlProcessDialogKey = true;
            this.reportingApplicationSettingsBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.reportingApplicationSettingsBtn.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.reportingApplicationSettingsBtnSubitem});
            this.reportingApplicationSettingsBtn.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.reportingApplicationSettingsBtn.Location = new System.Drawing.Point(1164, 0);
            this.reportingApplicationSettingsBtn.Name = "reportingApplicationSettingsBtn";
            this.reportingApplicationSettingsBtn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.reportingApplicationSettingsBtn.Size = new System.Drawing.Size(121, 92);
            this.reportingApplicationSettingsBtn.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.reportingApplicationSettingsBtn.TabIndex = 19;
            this.reportingApplicationSettingsBtn.Tag = "reporting.bar.application.settin";
            this.reportingApplicationSettingsBtn.TitleStyle.Class = "";
            this.reportingApplicationSettingsBtn.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportingApplicationSettingsBtn.TitleStyleMouseOver.Class = "";
            this.reportingApplicationSettingsBtn.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportingApplicationSettingsBtn.Text = LanguageSupport.Instance.GetString("reporting_bar_application_settin_text");
            // 
            // reportingApplicationSettingsBtnSubitem
            // 
            this.reportingApplicationSettingsBtnSubitem.AccessibleName = "reporting_application_settings";
            this.reportingApplicationSettingsBtnSubitem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.application.settings.png");
            this.reportingApplicationSettingsBtnSubitem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.reportingApplicationSettingsBtnSubitem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.reportingApplicationSettingsBtnSubitem.Name = "reportingApplicationSettingsBtnSubitem";
            this.reportingApplicationSettingsBtnSubitem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.reportingApplicationSettingsBtnSubitem.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.reportingApplicationSettingsBtnSubitem, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_bar_application_setting_text"), LanguageSupport.Instance.GetString("reporting_bar_application_setting_text"), LanguageSupport.Instance.GetSuperTooltipString("reporting_application_settings_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            this.reportingApplicationSettingsBtnSubitem.Tag = "reporting.application.settings";
            this.reportingApplicationSettingsBtnSubitem.Text = LanguageSupport.Instance.GetString("reporting_application_settings_text");
            // 
            // talreDex_MpRibbonBar49
            // 
            this.talreDex_MpRibbonBar49.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar49.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar49.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar49.AccessibleName = "reporting_bar_modes";
            this.talreDex_MpRibbonBar49.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar49.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar49.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar49.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar49.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar49.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar49.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar49.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem92,
            this.labelItemFillerRecognitionMode});
            this.talreDex_MpRibbonBar49.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar49.Location = new System.Drawing.Point(1064, 0);
            this.talreDex_MpRibbonBar49.Name = "talreDex_MpRibbonBar49";
            this.talreDex_MpRibbonBar49.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpRibbonBar49.Size = new System.Drawing.Size(100, 92);
            this.talreDex_MpRibbonBar49.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar49.TabIndex = 18;
            this.talreDex_MpRibbonBar49.Tag = "reporting.bar.modes";
            this.talreDex_MpRibbonBar49.Text = LanguageSupport.Instance.GetString("reporting_bar_modes_text");
            this.talreDex_MpRibbonBar49.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar49.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar49.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar49.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem92
            // 
            this.talreDex_MpLargeButtonItem92.AccessibleName = "reporting_recognizer_mode_dropdownbase";
            this.talreDex_MpLargeButtonItem92.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem92.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem92.Name = "talreDex_MpLargeButtonItem92";
            this.talreDex_MpLargeButtonItem92.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpLargeButtonItem92.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem42,
            this.talreDex_MpSmallButtonItem43,
            this.talreDex_MpSmallButtonItem44,
            this.talreDex_MpSmallButtonItem47});
            this.talreDex_MpLargeButtonItem92.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem92.Tag = "reporting.recognizer.mode.dropdownbase&cut.text.word.wrap";
            this.talreDex_MpLargeButtonItem92.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.recognizer.mode.dropdownbase.png");
            this.talreDex_MpLargeButtonItem92.Text = LanguageSupport.Instance.GetString("reporting_recognizer_mode_dropdownbase_text");
            // 
            // talreDex_MpSmallButtonItem42
            // 
            this.talreDex_MpSmallButtonItem42.AccessibleName = "reporting_switch_to_command_dropdownitem";
            this.talreDex_MpSmallButtonItem42.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem42.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem42.Name = "talreDex_MpSmallButtonItem42";
            this.talreDex_MpSmallButtonItem42.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem42.Tag = "reporting.switch.to.command.dropdownitem";
            this.talreDex_MpSmallButtonItem42.Text = LanguageSupport.Instance.GetString("reporting_switch_to_command_dropdownitem_text");
            this.talreDex_MpSmallButtonItem42.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType,  "reporting.switch.to.command.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem42, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_switch_to_command_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_command_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_command_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpSmallButtonItem43
            // 
            this.talreDex_MpSmallButtonItem43.AccessibleName = "reporting_switch_to_dictation_dropdownitem";
            this.talreDex_MpSmallButtonItem43.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem43.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem43.Name = "talreDex_MpSmallButtonItem43";
            this.talreDex_MpSmallButtonItem43.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem43.Tag = "reporting.switch.to.dictation.dropdownitem";
            this.talreDex_MpSmallButtonItem43.Text = LanguageSupport.Instance.GetString("reporting_switch_to_dictation_dropdownitem_text");
            this.talreDex_MpSmallButtonItem43.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "reporting.switch.to.dictation.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem43, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_switch_to_dictation_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_dictation_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_dictation_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpSmallButtonItem44
            // 
            this.talreDex_MpSmallButtonItem44.AccessibleName = "reporting_switch_to_spelling_dropdownitem";
            this.talreDex_MpSmallButtonItem44.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem44.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem44.Name = "talreDex_MpSmallButtonItem44";
            this.talreDex_MpSmallButtonItem44.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem44.Tag = "reporting.switch.to.spelling.dropdownitem";
            this.talreDex_MpSmallButtonItem44.Text = LanguageSupport.Instance.GetString("reporting_switch_to_spelling_dropdownitem_text");
            this.talreDex_MpSmallButtonItem44.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType,  "reporting.switch.to.spelling.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem44, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_switch_to_spelling_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_spelling_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_spelling_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpSmallButtonItem47
            // 
            this.talreDex_MpSmallButtonItem47.AccessibleName = "reporting_switch_to_pacs_command_dropdownitem";
            this.talreDex_MpSmallButtonItem47.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem47.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem47.Name = "talreDex_MpSmallButtonItem47";
            this.talreDex_MpSmallButtonItem47.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem47.Tag = "reporting.switch.to.pacs.command.dropdownitem";
            this.talreDex_MpSmallButtonItem47.Text = LanguageSupport.Instance.GetString("reporting_switch_to_pacs_command_dropdownitem_text");
            this.talreDex_MpSmallButtonItem47.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,  this.GraphicContextType,  "reporting.switch.to.pacs.command.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem47, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_switch_to_pacs_command_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_pacs_command_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_switch_to_pacs_command_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // labelItemFillerRecognitionMode
            // 
            this.labelItemFillerRecognitionMode.Name = "labelItemFillerRecognitionMode";
            this.labelItemFillerRecognitionMode.Text = "                          ";
            // 
            // talreDex_MpRibbonBar56
            // 
            this.talreDex_MpRibbonBar56.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar56.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar56.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar56.AccessibleName = "reporting_bar_tools";
            this.talreDex_MpRibbonBar56.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar56.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar56.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar56.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar56.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar56.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar56.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar56.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem140,
            this.synchronizeProfile,
            this.progressSync,
            this.importProfile});
            this.talreDex_MpRibbonBar56.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar56.Location = new System.Drawing.Point(821, 0);
            this.talreDex_MpRibbonBar56.Name = "talreDex_MpRibbonBar56";
            this.talreDex_MpRibbonBar56.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar56.Size = new System.Drawing.Size(243, 92);
            this.talreDex_MpRibbonBar56.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar56.TabIndex = 16;
            this.talreDex_MpRibbonBar56.Tag = "reporting.bar.tools";
            this.talreDex_MpRibbonBar56.Text = LanguageSupport.Instance.GetString("reporting_bar_tools_text");
            this.talreDex_MpRibbonBar56.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar56.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar56.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar56.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem140
            // 
            this.talreDex_MpLargeButtonItem140.AccessibleName = "reporting_audio_wizard";
            this.talreDex_MpLargeButtonItem140.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.audio.wizard.png");
            this.talreDex_MpLargeButtonItem140.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem140.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem140.Name = "talreDex_MpLargeButtonItem140";
            this.talreDex_MpLargeButtonItem140.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem140.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem140.Tag = "reporting.audio.wizard";
            this.talreDex_MpLargeButtonItem140.Text = LanguageSupport.Instance.GetString("reporting_audio_wizard_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem140, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_audio_wizard_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_audio_wizard_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_audio_wizard_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // synchronizeProfile
            // 
            this.synchronizeProfile.AccessibleName = "reporting_tools_sync_profile";
            this.synchronizeProfile.BeginGroup = true;
            this.synchronizeProfile.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.tools.sync.profile.png");
            this.synchronizeProfile.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.synchronizeProfile.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.synchronizeProfile.Name = "synchronizeProfile";
            this.synchronizeProfile.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.synchronizeProfile.SubItemsExpandWidth = 14;
            this.synchronizeProfile.Tag = "reporting.tools.sync.profile";
            this.synchronizeProfile.Text = LanguageSupport.Instance.GetString("reporting_tools_sync_profile_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.synchronizeProfile, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_tools_sync_profile_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_sync_profile_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_sync_profile_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // progressSync
            // 
            this.progressSync.AccessibleName = "reporting_tools_synchronization_progress";
            this.progressSync.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.tools.synchronization.progress.png");
            this.progressSync.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.progressSync.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.progressSync.Name = "progressSync";
            this.progressSync.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.progressSync.Tag = "reporting.tools.synchronization.progress";
            this.progressSync.Text = LanguageSupport.Instance.GetString("reporting_tools_synchronization_progress_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.progressSync, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_tools_synchronization_progress_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_synchronization_progress_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_synchronization_progress_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // importProfile
            // 
            this.importProfile.AccessibleName = "reporting_tools_import_profile";
            this.importProfile.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.tools.import.profile.png");
            this.importProfile.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.importProfile.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.importProfile.Name = "importProfile";
            this.importProfile.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.importProfile.Tag = "reporting.tools.import.profile";
            this.importProfile.Text = LanguageSupport.Instance.GetString("reporting_tools_import_profile_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.importProfile, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_tools_import_profile_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_import_profile_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_tools_import_profile_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpRibbonBar8
            // 
            this.talreDex_MpRibbonBar8.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.AccessibleName = "reporting_bar_pacs_integration";
            this.talreDex_MpRibbonBar8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar8.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar8.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem75,
            this.talreDex_MpLargeButtonItem80});
            this.talreDex_MpRibbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar8.Location = new System.Drawing.Point(700, 0);
            this.talreDex_MpRibbonBar8.Name = "talreDex_MpRibbonBar8";
            this.talreDex_MpRibbonBar8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar8.Size = new System.Drawing.Size(121, 92);
            this.talreDex_MpRibbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar8.TabIndex = 14;
            this.talreDex_MpRibbonBar8.Tag = "reporting.bar.pacs.integration";
            this.talreDex_MpRibbonBar8.Text = LanguageSupport.Instance.GetString("reporting_bar_pacs_integration_text");
            this.talreDex_MpRibbonBar8.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem75
            // 
            this.talreDex_MpLargeButtonItem75.AccessibleName = "reporting_copy_key_images";
            this.talreDex_MpLargeButtonItem75.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.copy.key.images.png");
            this.talreDex_MpLargeButtonItem75.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem75.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem75.Name = "talreDex_MpLargeButtonItem75";
            this.talreDex_MpLargeButtonItem75.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem75.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem75.Tag = "reporting.copy.key.images";
            this.talreDex_MpLargeButtonItem75.Text = LanguageSupport.Instance.GetString("reporting_copy_key_images_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem75, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_copy_key_images_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_copy_key_images_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_copy_key_images_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpLargeButtonItem80
            // 
            this.talreDex_MpLargeButtonItem80.AccessibleName = "reporting_copy_vessel_report";
            this.talreDex_MpLargeButtonItem80.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.copy.vessel.report.png");
            this.talreDex_MpLargeButtonItem80.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem80.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem80.Name = "talreDex_MpLargeButtonItem80";
            this.talreDex_MpLargeButtonItem80.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem80.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem80.Tag = "reporting.copy.vessel.report";
            this.talreDex_MpLargeButtonItem80.Text = LanguageSupport.Instance.GetString("reporting_copy_vessel_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem80, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_copy_vessel_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_copy_vessel_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_copy_vessel_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpRibbonBar14
            // 
            this.talreDex_MpRibbonBar14.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar14.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar14.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar14.AccessibleName = "reporting_bar_basic";
            this.talreDex_MpRibbonBar14.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar14.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar14.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar14.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar14.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar14.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar14.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar14.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem87_generated_6,
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1});
            this.talreDex_MpRibbonBar14.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar14.Location = new System.Drawing.Point(522, 0);
            this.talreDex_MpRibbonBar14.Name = "talreDex_MpRibbonBar14";
            this.talreDex_MpRibbonBar14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar14.Size = new System.Drawing.Size(178, 92);
            this.talreDex_MpRibbonBar14.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar14.TabIndex = 13;
            this.talreDex_MpRibbonBar14.Tag = "reporting.bar.basic";
            this.talreDex_MpRibbonBar14.Text = LanguageSupport.Instance.GetString("reporting_bar_basic_text");
            this.talreDex_MpRibbonBar14.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar14.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar14.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem87_generated_6
            // 
            this.talreDex_MpLargeButtonItem87_generated_6.AccessibleName = "reporting_default_template";
            this.talreDex_MpLargeButtonItem87_generated_6.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.default.template.png");
            this.talreDex_MpLargeButtonItem87_generated_6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem87_generated_6.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem87_generated_6.Name = "talreDex_MpLargeButtonItem87_generated_6";
            this.talreDex_MpLargeButtonItem87_generated_6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem87_generated_6.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem87_generated_6.Tag = "reporting.default.template";
            this.talreDex_MpLargeButtonItem87_generated_6.Text = LanguageSupport.Instance.GetString("reporting_default_template_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem87_generated_6, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_default_template_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_default_template_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_default_template_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
            // 
            // talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1
            // 
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.AccessibleName = "reporting_template_editor_form_run";
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "reporting.template.editor.form.run.png");
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.Name = "talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1";
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.Tag = "reporting.template.editor.form.run";
            this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1.Text = LanguageSupport.Instance.GetString("reporting_template_editor_form_run_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItemrumMasterTemplateEditor_generated_1, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("reporting_template_editor_form_run_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_form_run_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("reporting_template_editor_form_run_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Silver));
        }
    }
}
