/*
 * Configures ribbon buttons with localized labels, tooltips and image indices, and fills the
 * hidden ribbonPanel2 with its ribbon bars.
 */
using System.Data;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.Metro;
using LNGM;


namespace Talredex
{
	public partial class AERibbonContainer : WND_UserControl
	{
		/// <summary>
		/// Image lists and indices are looked up from this.Resolution as it stands when this method
		/// runs.
		/// </summary>
		private void InitializeComponentPart3() 
                {
			this.wnD_MpMediumButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.wnD_MpMediumButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpMediumButtonItem2.Name = "wnD_MpMediumButtonItem2";
			this.wnD_MpMediumButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_color_display_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_color_display_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_color_display_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.wnD_MpMediumButtonItem2.Tag = "ae.color.display";
			this.wnD_MpMediumButtonItem2.Text = LanguageSupport.Instance.GetString("ae_color_display_text");
			//
			// aeWorklistSaveAsDefault
			//
			this.aeWorklistSaveAsDefault.AccessibleName = "ae_save_as_default_settings";
			this.aeWorklistSaveAsDefault.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.save.as.default.settings.png");
			this.aeWorklistSaveAsDefault.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeWorklistSaveAsDefault.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistSaveAsDefault.Name = "aeWorklistSaveAsDefault";
			this.aeWorklistSaveAsDefault.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistSaveAsDefault.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistSaveAsDefault, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_save_as_default_settings_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_save_as_default_settings_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_save_as_default_settings_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeWorklistSaveAsDefault.Tag = "ae.save.as.default.settings";
			this.aeWorklistSaveAsDefault.Text = LanguageSupport.Instance.GetString("ae_save_as_default_settings_text");
			//
			// ribbonPanel2
			//
			this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel2.Controls.Add(this.ae_manage_home_ribbon_bar);
			this.ribbonPanel2.Controls.Add(this.ribbonBar2);
			this.ribbonPanel2.Controls.Add(this.wnD_MpRibbonBar1);
			this.ribbonPanel2.Controls.Add(this.aeManageAssignToRibbonBar);
			this.ribbonPanel2.Controls.Add(this.aeManageCloseRibbonBar);
			this.ribbonPanel2.Controls.Add(this.aeManageSpoolerRibbonBar);
			this.ribbonPanel2.Controls.Add(this.aeManagePushRibbonBar);
			this.ribbonPanel2.Controls.Add(this.aeManageSelectionRibbonBar);
			this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel2.Location = new System.Drawing.Point(0, 56);
			this.ribbonPanel2.Name = "ribbonPanel2";
			this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ribbonPanel2.Size = new System.Drawing.Size(1446, 91);
			this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel2.TabIndex = 2;
			this.ribbonPanel2.Visible = false;
			//
			// ae_manage_home_ribbon_bar
			//
			this.ae_manage_home_ribbon_bar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.ae_manage_home_ribbon_bar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.ae_manage_home_ribbon_bar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.ae_manage_home_ribbon_bar.AccessibleName = "ae_view_home_ribbon_bar";
			this.ae_manage_home_ribbon_bar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ae_manage_home_ribbon_bar.AutoOverflowEnabled = false;
			this.ae_manage_home_ribbon_bar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ae_manage_home_ribbon_bar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ae_manage_home_ribbon_bar.ContainerControlProcessDialogKey = true;
			this.ae_manage_home_ribbon_bar.DragDropSupport = true;
			this.ae_manage_home_ribbon_bar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ae_manage_home});
			this.ae_manage_home_ribbon_bar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ae_manage_home_ribbon_bar.Location = new System.Drawing.Point(539, 0);
			this.ae_manage_home_ribbon_bar.Name = "ae_manage_home_ribbon_bar";
			this.ae_manage_home_ribbon_bar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.ae_manage_home_ribbon_bar.Size = new System.Drawing.Size(65, 89);
			this.ae_manage_home_ribbon_bar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ae_manage_home_ribbon_bar.TabIndex = 14;
			this.ae_manage_home_ribbon_bar.Tag = "ae.view.home.ribbon.bar";
			this.ae_manage_home_ribbon_bar.Text = LanguageSupport.Instance.GetString("ae_view_home_ribbon_bar_text");
			this.ae_manage_home_ribbon_bar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ae_manage_home_ribbon_bar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// ae_manage_home
			//
			this.ae_manage_home.AccessibleName = "ae_home";
			this.ae_manage_home.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.home.png");
			this.ae_manage_home.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.ae_manage_home.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.ae_manage_home.Name = "ae_manage_home";
			this.ae_manage_home.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.ae_manage_home.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_manage_home, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_home_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_home_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_home_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.ae_manage_home.Tag = "ae.home";
			this.ae_manage_home.Text = LanguageSupport.Instance.GetString("ae_home_text");
			//
			// ribbonBar2
			//
			this.ribbonBar2.AutoOverflowEnabled = true;
			this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.ContainerControlProcessDialogKey = true;
			this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.ribbonBar2.DragDropSupport = true;
			this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.ribbonBar2.Location = new System.Drawing.Point(489, 0);
			this.ribbonBar2.Name = "ribbonBar2";
			this.ribbonBar2.Size = new System.Drawing.Size(41, 88);
			this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonBar2.TabIndex = 13;
			this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonBar2.TitleVisible = false;
			//
			// wnD_MpRibbonBar1
			//
			this.wnD_MpRibbonBar1.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.wnD_MpRibbonBar1.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.wnD_MpRibbonBar1.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.wnD_MpRibbonBar1.AccessibleName = "ae_load_ribbon_bar";
			this.wnD_MpRibbonBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.wnD_MpRibbonBar1.AutoOverflowEnabled = false;
			this.wnD_MpRibbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wnD_MpRibbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wnD_MpRibbonBar1.ContainerControlProcessDialogKey = true;
			this.wnD_MpRibbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.wnD_MpRibbonBar1.DragDropSupport = true;
			this.wnD_MpRibbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeManageEditReport,
            this.aeManageDictateReport,
            this.aeManageloadBtn,
            this.aeViewReportsBtn2,
            this.aeBatchSign2,
            this.aeManageUpOneLevel,
            this.wnD_MpItemContainer19,
            this.wnD_MpItemContainer10,
            this.aeManageStop,
            this.aeManageRefresh});
			this.wnD_MpRibbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.wnD_MpRibbonBar1.Location = new System.Drawing.Point(3, 0);
			this.wnD_MpRibbonBar1.Name = "wnD_MpRibbonBar1";
			this.wnD_MpRibbonBar1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpRibbonBar1.Size = new System.Drawing.Size(486, 88);
			this.wnD_MpRibbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.wnD_MpRibbonBar1.TabIndex = 11;
			this.wnD_MpRibbonBar1.Tag = "ae.load.ribbon.bar";
			this.wnD_MpRibbonBar1.Text = LanguageSupport.Instance.GetString("ae_load_ribbon_bar_text");
			this.wnD_MpRibbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wnD_MpRibbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// aeManageEditReport
			//
			this.aeManageEditReport.AccessibleName = "ae_edit_report";
			this.aeManageEditReport.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.edit.report.png");
			this.aeManageEditReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageEditReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageEditReport.Name = "aeManageEditReport";
			this.aeManageEditReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageEditReport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem1});
			this.aeManageEditReport.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageEditReport, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_edit_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageEditReport.Tag = "ae.edit.report";
			this.aeManageEditReport.Text = LanguageSupport.Instance.GetString("ae_edit_report_text");
			//
			// wnD_MpSmallButtonItem1
			//
			this.wnD_MpSmallButtonItem1.AccessibleName = "ae_dictate_report_sub_item";
			this.wnD_MpSmallButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.wnD_MpSmallButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpSmallButtonItem1.Name = "wnD_MpSmallButtonItem1";
			this.wnD_MpSmallButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpSmallButtonItem1.Tag = "ae.dictate.report.sub.item";
			this.wnD_MpSmallButtonItem1.Text = LanguageSupport.Instance.GetString("ae_dictate_report_sub_item_text");
			this.wnD_MpSmallButtonItem1.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "ae.dictate.report.sub.item.png");
			//
			// aeManageDictateReport
			//
			this.aeManageDictateReport.AccessibleName = "ae_dictate_report";
			this.aeManageDictateReport.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.dictate.report.png");
			this.aeManageDictateReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageDictateReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageDictateReport.Name = "aeManageDictateReport";
			this.aeManageDictateReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageDictateReport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem2});
			this.aeManageDictateReport.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageDictateReport, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_dictate_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_dictate_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_dictate_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageDictateReport.Tag = "ae.dictate.report";
			this.aeManageDictateReport.Text = LanguageSupport.Instance.GetString("ae_dictate_report_text");
			//
			// wnD_MpSmallButtonItem2
			//
			this.wnD_MpSmallButtonItem2.AccessibleName = "ae_edit_report_sub_item";
			this.wnD_MpSmallButtonItem2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "ae.edit.report.sub.item.png");
			this.wnD_MpSmallButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.wnD_MpSmallButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpSmallButtonItem2.Name = "wnD_MpSmallButtonItem2";
			this.wnD_MpSmallButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_edit_report_sub_item_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_sub_item_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_sub_item_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.wnD_MpSmallButtonItem2.Tag = "ae.edit.report.sub.item";
			this.wnD_MpSmallButtonItem2.Text = LanguageSupport.Instance.GetString("ae_edit_report_sub_item_text");
			//
			// aeManageloadBtn
			//
			this.aeManageloadBtn.AccessibleName = "ae_load_dropdownbase";
			this.aeManageloadBtn.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.dropdownbase.png");
			this.aeManageloadBtn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageloadBtn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageloadBtn.Name = "aeManageloadBtn";
			this.aeManageloadBtn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageloadBtn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeManageLoad,
            this.aeWorklistLoadKeyImagesSubItem,
            this.aeWorklistLoadSegSeriesSubItem,
            this.aeWorklistLoadPresentationSubItem,
            this.aeLoadWorklistSubItem2,
            this.aeLoadDictationWorklistSubItem2,
            this.aewLoadWorklistWithPresentationSubItem,
            this.wnD_MpLargeButtonItem8,
            this.aeManageLoadQuickVue,
            this.wnD_MpLargeButtonItem9});
			this.aeManageloadBtn.SubItemsExpandWidth = 14;
			this.aeManageloadBtn.Tag = "ae.load.dropdownbase";
			this.aeManageloadBtn.Text = LanguageSupport.Instance.GetString("ae_load_dropdownbase_text");
			//
			// aeManageLoad
			//
			this.aeManageLoad.AccessibleName = "ae_load";
			this.aeManageLoad.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.png");
			this.aeManageLoad.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageLoad.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageLoad.Name = "aeManageLoad";
			this.aeManageLoad.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageLoad, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageLoad.Tag = "ae.load";
			this.aeManageLoad.Text = LanguageSupport.Instance.GetString("ae_load_text");
			//
			// aeWorklistLoadKeyImagesSubItem
			//
			this.aeWorklistLoadKeyImagesSubItem.AccessibleName = "ae_load_key_images";
			this.aeWorklistLoadKeyImagesSubItem.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.key.images.png");
			this.aeWorklistLoadKeyImagesSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeWorklistLoadKeyImagesSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistLoadKeyImagesSubItem.Name = "aeWorklistLoadKeyImagesSubItem";
			this.aeWorklistLoadKeyImagesSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistLoadKeyImagesSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_load_key_images_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_key_images_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_key_images_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeWorklistLoadKeyImagesSubItem.Tag = "ae.load.key.images";
			this.aeWorklistLoadKeyImagesSubItem.Text = LanguageSupport.Instance.GetString("ae_load_key_images_text");
			//
			// aeWorklistLoadSegSeriesSubItem
			//
			this.aeWorklistLoadSegSeriesSubItem.AccessibleName = "ae_load_significant_series";
			this.aeWorklistLoadSegSeriesSubItem.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.significant.series.png");
			this.aeWorklistLoadSegSeriesSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeWorklistLoadSegSeriesSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistLoadSegSeriesSubItem.Name = "aeWorklistLoadSegSeriesSubItem";
			this.aeWorklistLoadSegSeriesSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistLoadSegSeriesSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_load_significant_series_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_significant_series_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_significant_series_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeWorklistLoadSegSeriesSubItem.Tag = "ae.load.significant.series";
			this.aeWorklistLoadSegSeriesSubItem.Text = LanguageSupport.Instance.GetString("ae_load_significant_series_text");
			//
			// aeWorklistLoadPresentationSubItem
			//
			this.aeWorklistLoadPresentationSubItem.AccessibleName = "ae_load_with_presentation";
			this.aeWorklistLoadPresentationSubItem.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.with.presentation.png");
			this.aeWorklistLoadPresentationSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeWorklistLoadPresentationSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistLoadPresentationSubItem.Name = "aeWorklistLoadPresentationSubItem";
			this.aeWorklistLoadPresentationSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeWorklistLoadPresentationSubItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1});
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistLoadPresentationSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_load_with_presentation_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_with_presentation_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_with_presentation_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeWorklistLoadPresentationSubItem.Tag = "ae.load.with.presentation";
			this.aeWorklistLoadPresentationSubItem.Text = LanguageSupport.Instance.GetString("ae_load_with_presentation_text");
			//
			// buttonItem1
			//
			this.buttonItem1.Name = "buttonItem1";
			this.buttonItem1.Tag = "#share#.ae.load.with.presentation";
			this.buttonItem1.Text = "Shared";
			//
			// aeLoadWorklistSubItem2
			//
			this.aeLoadWorklistSubItem2.AccessibleName = "ae_worklist";
			this.aeLoadWorklistSubItem2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.worklist.png");
			this.aeLoadWorklistSubItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeLoadWorklistSubItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeLoadWorklistSubItem2.Name = "aeLoadWorklistSubItem2";
			this.aeLoadWorklistSubItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeLoadWorklistSubItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_worklist_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_worklist_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_worklist_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeLoadWorklistSubItem2.Tag = "ae.worklist";
			this.aeLoadWorklistSubItem2.Text = LanguageSupport.Instance.GetString("ae_worklist_text");
			//
			// aeLoadDictationWorklistSubItem2
			//
			this.aeLoadDictationWorklistSubItem2.AccessibleName = "ae_dictation_worklist";
			this.aeLoadDictationWorklistSubItem2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.dictation.worklist.png");
			this.aeLoadDictationWorklistSubItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeLoadDictationWorklistSubItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeLoadDictationWorklistSubItem2.Name = "aeLoadDictationWorklistSubItem2";
			this.aeLoadDictationWorklistSubItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeLoadDictationWorklistSubItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_dictation_worklist_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_dictation_worklist_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_dictation_worklist_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeLoadDictationWorklistSubItem2.Tag = "ae.dictation.worklist";
			this.aeLoadDictationWorklistSubItem2.Text = LanguageSupport.Instance.GetString("ae_dictation_worklist_text");
			//
			// aewLoadWorklistWithPresentationSubItem
			//
			this.aewLoadWorklistWithPresentationSubItem.AccessibleName = "ae_load_worklist_with_ps";
			this.aewLoadWorklistWithPresentationSubItem.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.worklist.with.ps.png");
			this.aewLoadWorklistWithPresentationSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aewLoadWorklistWithPresentationSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aewLoadWorklistWithPresentationSubItem.Name = "aewLoadWorklistWithPresentationSubItem";
			this.aewLoadWorklistWithPresentationSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aewLoadWorklistWithPresentationSubItem.Tag = "ae.load.worklist.with.ps";
			this.aewLoadWorklistWithPresentationSubItem.Text = LanguageSupport.Instance.GetString("ae_load_worklist_with_ps_text");
			//
			// wnD_MpLargeButtonItem8
			//
			this.wnD_MpLargeButtonItem8.AccessibleName = "ae_d3print";
			this.wnD_MpLargeButtonItem8.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.d3print.png");
			this.wnD_MpLargeButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.wnD_MpLargeButtonItem8.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpLargeButtonItem8.Name = "wnD_MpLargeButtonItem8";
			this.wnD_MpLargeButtonItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem8, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_d3print_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_d3print_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_d3print_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.wnD_MpLargeButtonItem8.Tag = "ae.d3print";
			this.wnD_MpLargeButtonItem8.Text = LanguageSupport.Instance.GetString("ae_d3print_text");
			//
			// aeManageLoadQuickVue
			//
			this.aeManageLoadQuickVue.AccessibleName = "ae_load_quick_vue";
			this.aeManageLoadQuickVue.BeginGroup = true;
			this.aeManageLoadQuickVue.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.load.quick.vue.png");
			this.aeManageLoadQuickVue.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageLoadQuickVue.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageLoadQuickVue.Name = "aeManageLoadQuickVue";
			this.aeManageLoadQuickVue.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageLoadQuickVue.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageLoadQuickVue, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_load_quick_vue_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_quick_vue_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_load_quick_vue_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageLoadQuickVue.Tag = "ae.load.quick.vue";
			this.aeManageLoadQuickVue.Text = LanguageSupport.Instance.GetString("ae_load_quick_vue_text");
			//
			// wnD_MpLargeButtonItem9
			//
			this.wnD_MpLargeButtonItem9.AccessibleName = "ae_global_query";
			this.wnD_MpLargeButtonItem9.BeginGroup = true;
			this.wnD_MpLargeButtonItem9.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.global.query.png");
			this.wnD_MpLargeButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.wnD_MpLargeButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpLargeButtonItem9.Name = "wnD_MpLargeButtonItem9";
			this.wnD_MpLargeButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_global_query_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_global_query_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_global_query_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.wnD_MpLargeButtonItem9.Tag = "ae.global.query";
			this.wnD_MpLargeButtonItem9.Text = LanguageSupport.Instance.GetString("ae_global_query_text");
			//
			// aeViewReportsBtn2
			//
			this.aeViewReportsBtn2.AccessibleName = "ae_view_reports";
			this.aeViewReportsBtn2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.view.reports.png");
			this.aeViewReportsBtn2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeViewReportsBtn2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeViewReportsBtn2.Name = "aeViewReportsBtn2";
			this.aeViewReportsBtn2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeViewReportsBtn2.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewReportsBtn2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_view_reports_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_view_reports_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_view_reports_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeViewReportsBtn2.Tag = "ae.view.reports";
			this.aeViewReportsBtn2.Text = LanguageSupport.Instance.GetString("ae_view_reports_text");
			//
			// aeBatchSign2
			//
			this.aeBatchSign2.AccessibleName = "ae_batch_sign_dropdownbase";
			this.aeBatchSign2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.dropdownbase.png");
			this.aeBatchSign2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSign2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSign2.Name = "aeBatchSign2";
			this.aeBatchSign2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSign2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeBatchSignApproved2,
            this.aeBatchSignFinal2,
            this.aeBatchSignPreliminary2,
            this.aeBatchSignWetread2,
            this.aeBatchSignReviewed2});
			this.aeBatchSign2.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSign2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSign2.Tag = "ae.batch.sign.dropdownbase";
			this.aeBatchSign2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_dropdownbase_text");
			//
			// aeBatchSignFinal2
			//
			this.aeBatchSignFinal2.AccessibleName = "ae_batch_sign_final";
			this.aeBatchSignFinal2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.final.png");
			this.aeBatchSignFinal2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSignFinal2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSignFinal2.Name = "aeBatchSignFinal2";
			this.aeBatchSignFinal2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignFinal2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_final_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_final_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_final_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSignFinal2.Tag = "ae.batch.sign.final";
			this.aeBatchSignFinal2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_final_text");
			//
			// aeBatchSignPreliminary2
			//
			this.aeBatchSignPreliminary2.AccessibleName = "ae_batch_sign_preliminary";
			this.aeBatchSignPreliminary2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.preliminary.png");
			this.aeBatchSignPreliminary2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSignPreliminary2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSignPreliminary2.Name = "aeBatchSignPreliminary2";
			this.aeBatchSignPreliminary2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignPreliminary2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_preliminary_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_preliminary_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_preliminary_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSignPreliminary2.Tag = "ae.batch.sign.preliminary";
			this.aeBatchSignPreliminary2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_preliminary_text");
			//
			// aeBatchSignWetread2
			//
			this.aeBatchSignWetread2.AccessibleName = "ae_batch_sign_wetread";
			this.aeBatchSignWetread2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.wetread.png");
			this.aeBatchSignWetread2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSignWetread2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSignWetread2.Name = "aeBatchSignWetread2";
			this.aeBatchSignWetread2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignWetread2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_wetread_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_wetread_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_wetread_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSignWetread2.Tag = "ae.batch.sign.wetread";
			this.aeBatchSignWetread2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_wetread_text");
			//
			// aeBatchSignApproved2
			//
			this.aeBatchSignApproved2.AccessibleName = "ae_batch_sign_approved";
			this.aeBatchSignApproved2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.approved.png");
			this.aeBatchSignApproved2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSignApproved2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSignApproved2.Name = "aeBatchSignApproved2";
			this.aeBatchSignApproved2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignApproved2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_approved_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_approved_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_approved_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSignApproved2.Tag = "ae.batch.sign.approved";
			this.aeBatchSignApproved2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_approved_text");
			//
			// aeBatchSignReviewed2
			//
			this.aeBatchSignReviewed2.AccessibleName = "ae_batch_sign_reviewed";
			this.aeBatchSignReviewed2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.batch.sign.reviewed.png");
			this.aeBatchSignReviewed2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeBatchSignReviewed2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeBatchSignReviewed2.Name = "aeBatchSignReviewed2";
			this.aeBatchSignReviewed2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignReviewed2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_batch_sign_reviewed_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_reviewed_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_reviewed_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeBatchSignReviewed2.Tag = "ae.batch.sign.reviewed";
			this.aeBatchSignReviewed2.Text = LanguageSupport.Instance.GetString("ae_batch_sign_reviewed_text");
			//
			// aeManageUpOneLevel
			//
			this.aeManageUpOneLevel.AccessibleName = "aeManageUpOneLevel";
			this.aeManageUpOneLevel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.aeManageUpOneLevel.BeginGroup = true;
			this.aeManageUpOneLevel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.aeManageUpOneLevel.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.aeManageUpOneLevel.MpMultiLine = false;
			this.aeManageUpOneLevel.Name = "aeManageUpOneLevel";
			this.aeManageUpOneLevel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageUpOneLevel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem1,
            this.aeManageExplore});
			this.aeManageUpOneLevel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// wnD_MpMediumButtonItem1
			//
			this.wnD_MpMediumButtonItem1.AccessibleName = "ae_up_one_level";
			this.wnD_MpMediumButtonItem1.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.up.one.level.png");
			this.wnD_MpMediumButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.wnD_MpMediumButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpMediumButtonItem1.Name = "wnD_MpMediumButtonItem1";
			this.wnD_MpMediumButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_up_one_level_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_up_one_level_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_up_one_level_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.wnD_MpMediumButtonItem1.Tag = "ae.up.one.level";
			this.wnD_MpMediumButtonItem1.Text = LanguageSupport.Instance.GetString("ae_up_one_level_text");
			//
			// aeManageExplore
			//
			this.aeManageExplore.AccessibleName = "ae_explore";
			this.aeManageExplore.BeginGroup = true;
			this.aeManageExplore.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.explore.png");
			this.aeManageExplore.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.aeManageExplore.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageExplore.Name = "aeManageExplore";
			this.aeManageExplore.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageExplore, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_explore_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_explore_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_explore_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageExplore.Tag = "ae.explore";
			this.aeManageExplore.Text = LanguageSupport.Instance.GetString("ae_explore_text");
			//
			// wnD_MpItemContainer19
			//
			this.wnD_MpItemContainer19.AccessibleName = "wnD_MpItemContainer19";
			this.wnD_MpItemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wnD_MpItemContainer19.BeginGroup = true;
			this.wnD_MpItemContainer19.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.wnD_MpItemContainer19.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.wnD_MpItemContainer19.MpMultiLine = false;
			this.wnD_MpItemContainer19.Name = "wnD_MpItemContainer19";
			this.wnD_MpItemContainer19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpItemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewOnlyMode2,
            this.aeAnonymizedMode2});
			this.wnD_MpItemContainer19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// aeViewOnlyMode2
			//
			this.aeViewOnlyMode2.AccessibleName = "scn_view_only_mode";
			this.aeViewOnlyMode2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.view.only.mode.png");
			this.aeViewOnlyMode2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.aeViewOnlyMode2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeViewOnlyMode2.Name = "aeViewOnlyMode2";
			this.aeViewOnlyMode2.PressedImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.view.only.mode.pressed.png");
			this.aeViewOnlyMode2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewOnlyMode2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_view_only_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_view_only_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_view_only_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeViewOnlyMode2.Tag = "scn.view.only.mode";
			this.aeViewOnlyMode2.Text = LanguageSupport.Instance.GetString("scn_view_only_mode_text");
			//
			// aeAnonymizedMode2
			//
			this.aeAnonymizedMode2.AccessibleName = "ae_anonymized_mode";
			this.aeAnonymizedMode2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.anonymized.mode.png");
			this.aeAnonymizedMode2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.aeAnonymizedMode2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeAnonymizedMode2.Name = "aeAnonymizedMode2";
			this.aeAnonymizedMode2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeAnonymizedMode2, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_anonymized_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_anonymized_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_anonymized_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeAnonymizedMode2.Tag = "ae.anonymized.mode";
			this.aeAnonymizedMode2.Text = LanguageSupport.Instance.GetString("ae_anonymized_mode_text");
			//
			// wnD_MpItemContainer10
			//
			this.wnD_MpItemContainer10.AccessibleName = "wnD_MpItemContainer10";
			this.wnD_MpItemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.wnD_MpItemContainer10.BeginGroup = true;
			this.wnD_MpItemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.wnD_MpItemContainer10.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.wnD_MpItemContainer10.MpMultiLine = false;
			this.wnD_MpItemContainer10.Name = "wnD_MpItemContainer10";
			this.wnD_MpItemContainer10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.wnD_MpItemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeManageStickyNotes});
			this.wnD_MpItemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			//
			// aeManageStickyNotes
			//
			this.aeManageStickyNotes.AccessibleName = "ae_sticky_notes";
			this.aeManageStickyNotes.BeginGroup = true;
			this.aeManageStickyNotes.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.sticky.notes.png");
			this.aeManageStickyNotes.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.aeManageStickyNotes.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageStickyNotes.Name = "aeManageStickyNotes";
			this.aeManageStickyNotes.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageStickyNotes, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageStickyNotes.Tag = "ae.sticky.notes";
			this.aeManageStickyNotes.Text = LanguageSupport.Instance.GetString("ae_sticky_notes_text");
			//
			// aeManageStop
			//
			this.aeManageStop.AccessibleName = "ae_stop";
			this.aeManageStop.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.stop.png");
			this.aeManageStop.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.aeManageStop.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageStop.Name = "aeManageStop";
			this.aeManageStop.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.aeManageStop.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeManageAutoRefreshOnstop});
			this.aeManageStop.SubItemsExpandWidth = 14;
			this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageStop, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ae_stop_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ae_stop_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ae_stop_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.aeManageStop.Tag = "ae.stop";
			this.aeManageStop.Text = LanguageSupport.Instance.GetString("ae_stop_text");
			//
			// aeManageAutoRefreshOnstop
			//
			this.aeManageAutoRefreshOnstop.AccessibleName = "ae_auto_refresh";
		}

	}
}
