/*
 * Sets up ribbon bars with nested buttons and containers, drawing images, localized text and
 * tooltips.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Collections.Generic;
using LNGM;
using UPLib;
using CFGLib;

namespace Talredex
{
	public partial class RibbonContainer : WND_UserControl
	{
		/// <summary>
		/// Image indexes and lists come from this.Resolution, so it must be set before this runs.
		/// </summary>
		private void InitializeComponentPart14() 
		{
			
			// talreDex_MpRibbonBar42
			// 
			this.talreDex_MpRibbonBar42.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar42.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar42.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar42.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar42.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar42.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar42.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar42.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem62,
            this.talreDex_MpItemContainer105});
			this.talreDex_MpRibbonBar42.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar42.Location = new System.Drawing.Point(487, 0);
			this.talreDex_MpRibbonBar42.Name = "talreDex_MpRibbonBar42";
			this.talreDex_MpRibbonBar42.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar42.Size = new System.Drawing.Size(145, 92);
			this.talreDex_MpRibbonBar42.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar42.TabIndex = 12;
			this.talreDex_MpRibbonBar42.Tag = "bar.volume";
			this.talreDex_MpRibbonBar42.Text = LanguageSupport.Instance.GetString("bar_volume_text");
			this.talreDex_MpRibbonBar42.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar42.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar42.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar42.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem62
			// 
			this.talreDex_MpLargeButtonItem62.AccessibleName = "img_3dorient_swivel_mode";
			this.talreDex_MpLargeButtonItem62.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.swivel.mode.png");
			this.talreDex_MpLargeButtonItem62.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem62.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem62.Name = "talreDex_MpLargeButtonItem62";
			this.talreDex_MpLargeButtonItem62.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem62.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem87});
			this.talreDex_MpLargeButtonItem62.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem62.Tag = "img.3dorient.swivel.mode";
			this.talreDex_MpLargeButtonItem62.Text = LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem62, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem87
			// 
			this.buttonItem87.AccessibleName = "img_3dorient_swivel_mode";
			this.buttonItem87.Name = "buttonItem87";
			this.buttonItem87.Tag = "#share#.img.3dorient.swivel.mode";
			this.buttonItem87.Text = "Shared";
			// 
			// talreDex_MpItemContainer105
			// 
			this.talreDex_MpItemContainer105.AccessibleName = "talreDex_MpItemContainer105";
			this.talreDex_MpItemContainer105.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer105.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer105.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer105.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer105.MpMultiLine = false;
			this.talreDex_MpItemContainer105.Name = "talreDex_MpItemContainer105";
			this.talreDex_MpItemContainer105.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer105.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer106,
            this.talreDex_MpItemContainer107});
			// 
			// talreDex_MpItemContainer106
			// 
			this.talreDex_MpItemContainer106.AccessibleName = "talreDex_MpItemContainer106";
			this.talreDex_MpItemContainer106.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer106.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer106.BeginGroup = true;
			this.talreDex_MpItemContainer106.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer106.MpMultiLine = false;
			this.talreDex_MpItemContainer106.Name = "talreDex_MpItemContainer106";
			this.talreDex_MpItemContainer106.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer106.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem62,
            this.talreDex_MpMediumButtonItem112});
			// 
			// talreDex_MpMediumButtonItem62
			// 
			this.talreDex_MpMediumButtonItem62.AccessibleName = "img_3dorient_roll_mode";
			this.talreDex_MpMediumButtonItem62.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.roll.mode.png");
			this.talreDex_MpMediumButtonItem62.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem62.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem62.Name = "talreDex_MpMediumButtonItem62";
			this.talreDex_MpMediumButtonItem62.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem62.Tag = "img.3dorient.roll.mode";
			this.talreDex_MpMediumButtonItem62.Text = LanguageSupport.Instance.GetString("img_3dorient_roll_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem62, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3dorient_roll_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpMediumButtonItem112
			// 
			this.talreDex_MpMediumButtonItem112.AccessibleName = "img_3dorient_auto_roll";
			this.talreDex_MpMediumButtonItem112.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.auto.roll.png");
			this.talreDex_MpMediumButtonItem112.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem112.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem112.Name = "talreDex_MpMediumButtonItem112";
			this.talreDex_MpMediumButtonItem112.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem112.Tag = "img.3dorient.auto.roll";
			this.talreDex_MpMediumButtonItem112.Text = LanguageSupport.Instance.GetString("img_3dorient_auto_roll_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem112, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3dorient_auto_roll_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpItemContainer107
			// 
			this.talreDex_MpItemContainer107.AccessibleName = "talreDex_MpItemContainer107";
			this.talreDex_MpItemContainer107.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer107.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer107.BeginGroup = true;
			this.talreDex_MpItemContainer107.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer107.MpMultiLine = false;
			this.talreDex_MpItemContainer107.Name = "talreDex_MpItemContainer107";
			this.talreDex_MpItemContainer107.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer107.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem113});
			// 
			// talreDex_MpMediumButtonItem113
			// 
			this.talreDex_MpMediumButtonItem113.AccessibleName = "img_3dorient_relate_mode";
			this.talreDex_MpMediumButtonItem113.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
			this.talreDex_MpMediumButtonItem113.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem113.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem113.Name = "talreDex_MpMediumButtonItem113";
			this.talreDex_MpMediumButtonItem113.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem113.Tag = "img.3dorient.relate.mode";
			this.talreDex_MpMediumButtonItem113.Text = LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem113, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// imageBar
			// 
			this.imageBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.imageBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.imageBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.imageBar.AccessibleName = "bar_image";
			this.imageBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.imageBar.AutoOverflowEnabled = false;
			this.imageBar.BackgroundMouseOverStyle.Class = "";
			this.imageBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageBar.BackgroundStyle.Class = "";
			this.imageBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageBar.ContainerControlProcessDialogKey = true;
			this.imageBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mprZoom, this.mprWindowing});
			this.imageBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.imageBar.Location = new System.Drawing.Point(335, 0);
			this.imageBar.Name = "imageBar";
			this.imageBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageBar.Size = new System.Drawing.Size(152, 92);
			this.imageBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.imageBar.TabIndex = 8;
			this.imageBar.Tag = "bar.image";
			this.imageBar.Text = LanguageSupport.Instance.GetString("bar_image_text");
			this.imageBar.TitleStyle.Class = "";
			this.imageBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageBar.TitleStyleMouseOver.Class = "";
			this.imageBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// mprZoom
			// 
			this.mprZoom.AccessibleName = "img_general_zoom_dropdownbase";
			this.mprZoom.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.general.zoom.dropdownbase.png");
			this.mprZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.mprZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.mprZoom.Name = "mprZoom";
			this.mprZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.mprZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem107});
			this.mprZoom.SubItemsExpandWidth = 14;
			this.mprZoom.Tag = "img.general.zoom.dropdownbase";
			this.mprZoom.Text = LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.mprZoom, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem107
			// 
			this.buttonItem107.AccessibleName = "img_general_zoom_dropdownbase";
			this.buttonItem107.Name = "buttonItem107";
			this.buttonItem107.Tag = "#share#.img.general.zoom.dropdownbase";
			this.buttonItem107.Text = "Share";
			// 
			// mprWindowing
			// 
			this.mprWindowing.AccessibleName = "img_wlp_windowingmode_mode";
			this.mprWindowing.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.wlp.windowingmode.mode.png");
			this.mprWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.mprWindowing.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.mprWindowing.Name = "mprWindowing";
			this.mprWindowing.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.mprWindowing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem121});
			this.mprWindowing.SubItemsExpandWidth = 14;
			this.mprWindowing.Tag = "img.wlp.windowingmode.mode";
			this.mprWindowing.Text = LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.mprWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem121
			// 
			this.buttonItem121.AccessibleName = "img_wlp_windowingmode_mode";
			this.buttonItem121.Name = "buttonItem121";
			this.buttonItem121.Tag = "#share#.img.wlp.windowingmode.mode";
			this.buttonItem121.Text = "Shared";
			// 
			// talreDex_MpRibbonBar2
			// 
			this.talreDex_MpRibbonBar2.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar2.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar2.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar2.AccessibleName = "";
			this.talreDex_MpRibbonBar2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar2.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar2.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar2.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar2.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar2.Location = new System.Drawing.Point(294, 0);
			this.talreDex_MpRibbonBar2.Name = "talreDex_MpRibbonBar2";
			this.talreDex_MpRibbonBar2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar2.Size = new System.Drawing.Size(41, 92);
			this.talreDex_MpRibbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar2.TabIndex = 4;
			this.talreDex_MpRibbonBar2.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar2.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar2.TitleVisible = false;
			this.talreDex_MpRibbonBar2.Text = LanguageSupport.Instance.GetString("");
			// 
			// talreDex_MpRibbonBar4
			// 
			this.talreDex_MpRibbonBar4.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar4.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar4.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar4.AccessibleName = "scn_bar";
			this.talreDex_MpRibbonBar4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar4.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar4.BackColor = System.Drawing.SystemColors.Control;
			this.talreDex_MpRibbonBar4.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem5,
            this.talreDex_MpLargeButtonItem6,
            this.talreDex_MpLargeButtonItem7,
            this.talreDex_MpItemContainer43,
            this.talreDex_MpItemContainer13});
			this.talreDex_MpRibbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar4.Location = new System.Drawing.Point(3, 0);
			this.talreDex_MpRibbonBar4.Name = "talreDex_MpRibbonBar4";
			this.talreDex_MpRibbonBar4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar4.Size = new System.Drawing.Size(291, 92);
			this.talreDex_MpRibbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar4.TabIndex = 13;
			this.talreDex_MpRibbonBar4.Tag = "scn.bar";
			this.talreDex_MpRibbonBar4.Text = LanguageSupport.Instance.GetString("scn_bar_text");
			this.talreDex_MpRibbonBar4.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem5
			// 
			this.talreDex_MpLargeButtonItem5.AccessibleName = "scn_confirm";
			this.talreDex_MpLargeButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
			this.talreDex_MpLargeButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem5.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.talreDex_MpLargeButtonItem5.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem5.Name = "talreDex_MpLargeButtonItem5";
			this.talreDex_MpLargeButtonItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem7});
			this.talreDex_MpLargeButtonItem5.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem5.Tag = "scn.confirm&no.text";
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem5, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem7
			// 
			this.buttonItem7.AccessibleName = "scn_confirm";
			this.buttonItem7.Name = "buttonItem7";
			this.buttonItem7.Tag = "#share#.scn.confirm";
			this.buttonItem7.Text = "share";
			// 
			// talreDex_MpLargeButtonItem6
			// 
			this.talreDex_MpLargeButtonItem6.AccessibleName = "scn_dismiss";
			this.talreDex_MpLargeButtonItem6.BeginGroup = true;
			this.talreDex_MpLargeButtonItem6.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
			this.talreDex_MpLargeButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem6.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.talreDex_MpLargeButtonItem6.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem6.Name = "talreDex_MpLargeButtonItem6";
			this.talreDex_MpLargeButtonItem6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem10});
			this.talreDex_MpLargeButtonItem6.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem6.Tag = "scn.dismiss&no.text";
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem6, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem10
			// 
			this.buttonItem10.AccessibleName = "scn_dismiss";
			this.buttonItem10.Name = "buttonItem10";
			this.buttonItem10.Tag = "#share#.scn.dismiss";
			this.buttonItem10.Text = "share";
			// 
			// talreDex_MpLargeButtonItem7
			// 
			this.talreDex_MpLargeButtonItem7.AccessibleName = "scn_pma";
			this.talreDex_MpLargeButtonItem7.BeginGroup = true;
			this.talreDex_MpLargeButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
			this.talreDex_MpLargeButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem7.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
			this.talreDex_MpLargeButtonItem7.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem7.Name = "talreDex_MpLargeButtonItem7";
			this.talreDex_MpLargeButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem7.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem7.Tag = "scn.pma&no.text";
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpItemContainer43
			// 
			this.talreDex_MpItemContainer43.AccessibleName = "talreDex_MpItemContainer43";
			this.talreDex_MpItemContainer43.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer43.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer43.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer43.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer43.MpMultiLine = false;
			this.talreDex_MpItemContainer43.Name = "talreDex_MpItemContainer43";
			this.talreDex_MpItemContainer43.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem19, this.talreDex_MpMediumButtonItem9});
			// 
			// talreDex_MpMediumButtonItem19
			// 
			this.talreDex_MpMediumButtonItem19.AccessibleName = "scn_sticky_notes";
			this.talreDex_MpMediumButtonItem19.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
			this.talreDex_MpMediumButtonItem19.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem19.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem19.Name = "talreDex_MpMediumButtonItem19";
			this.talreDex_MpMediumButtonItem19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem19.Tag = "scn.sticky.notes";
			this.talreDex_MpMediumButtonItem19.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem19, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpMediumButtonItem9
			// 
			this.talreDex_MpMediumButtonItem9.AccessibleName = "scn_load";
			this.talreDex_MpMediumButtonItem9.BeginGroup = true;
			this.talreDex_MpMediumButtonItem9.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
			this.talreDex_MpMediumButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem9.Name = "talreDex_MpMediumButtonItem9";
			this.talreDex_MpMediumButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem9.Tag = "scn.load";
			this.talreDex_MpMediumButtonItem9.Text = LanguageSupport.Instance.GetString("scn_load_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpItemContainer13
			// 
			this.talreDex_MpItemContainer13.AccessibleName = "talreDex_MpItemContainer13";
			this.talreDex_MpItemContainer13.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer13.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer13.MpMultiLine = false;
			this.talreDex_MpItemContainer13.Name = "talreDex_MpItemContainer13";
			this.talreDex_MpItemContainer13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer14, this.talreDex_MpMediumButtonItem20});
			// 
			// talreDex_MpItemContainer14
			// 
			this.talreDex_MpItemContainer14.AccessibleName = "talreDex_MpItemContainer14";
			this.talreDex_MpItemContainer14.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer14.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer14.MpMultiLine = false;
			this.talreDex_MpItemContainer14.Name = "talreDex_MpItemContainer14";
			this.talreDex_MpItemContainer14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem7, this.talreDex_MpMediumButtonItem8});
			// 
			// talreDex_MpMediumButtonItem7
			// 
			this.talreDex_MpMediumButtonItem7.AccessibleName = "scn_dictate_toggle";
			this.talreDex_MpMediumButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
			this.talreDex_MpMediumButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem7.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem7.Name = "talreDex_MpMediumButtonItem7";
			this.talreDex_MpMediumButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem7.Tag = "scn.dictate.toggle";
			this.talreDex_MpMediumButtonItem7.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// talreDex_MpMediumButtonItem8
			// 
			this.talreDex_MpMediumButtonItem8.AccessibleName = "scn_dictate_dropdownbase";
			this.talreDex_MpMediumButtonItem8.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
			this.talreDex_MpMediumButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem8.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem8.Name = "talreDex_MpMediumButtonItem8";
			this.talreDex_MpMediumButtonItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem27});
			this.talreDex_MpMediumButtonItem8.Tag = "scn.dictate.dropdownbase&no.text";
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem8, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem27
			// 
			this.buttonItem27.AccessibleName = "scn_dictate_dropdownbase";
			this.buttonItem27.Name = "buttonItem27";
			this.buttonItem27.Tag = "#share#.scn.dictate.dropdownbase";
			this.buttonItem27.Text = "Shared";
			// 
			// talreDex_MpMediumButtonItem20
			// 
			this.talreDex_MpMediumButtonItem20.AccessibleName = "scn_report";
			this.talreDex_MpMediumButtonItem20.BeginGroup = true;
			this.talreDex_MpMediumButtonItem20.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
			this.talreDex_MpMediumButtonItem20.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem20.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpMediumButtonItem20.Name = "talreDex_MpMediumButtonItem20";
			this.talreDex_MpMediumButtonItem20.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem20.Tag = "scn.report";
			this.talreDex_MpMediumButtonItem20.Text = LanguageSupport.Instance.GetString("scn_report_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem20, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// ribbonPanel14
			// 
			this.ribbonPanel14.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar67);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar66);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar64);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar65);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar63);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar62);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar19);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar60);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar61);
			this.ribbonPanel14.Controls.Add(this.talreDex_MpRibbonBar59);
			this.ribbonPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel14.Location = new System.Drawing.Point(0, 56);
			this.ribbonPanel14.Name = "ribbonPanel14";
			this.ribbonPanel14.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ribbonPanel14.Size = new System.Drawing.Size(1500, 95);
			this.ribbonPanel14.Style.Class = "";
			this.ribbonPanel14.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel14.StyleMouseDown.Class = "";
			this.ribbonPanel14.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel14.StyleMouseOver.Class = "";
			this.ribbonPanel14.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel14.TabIndex = 18;
			this.ribbonPanel14.Visible = false;
			// 
			// talreDex_MpRibbonBar67
			// 
			this.talreDex_MpRibbonBar67.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar67.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar67.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar67.AccessibleName = "bar_selection";
			this.talreDex_MpRibbonBar67.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar67.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar67.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar67.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar67.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar67.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar67.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar67.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar67.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem118});
			this.talreDex_MpRibbonBar67.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar67.Location = new System.Drawing.Point(1090, 0);
			this.talreDex_MpRibbonBar67.Name = "talreDex_MpRibbonBar67";
			this.talreDex_MpRibbonBar67.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar67.Size = new System.Drawing.Size(81, 92);
			this.talreDex_MpRibbonBar67.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar67.TabIndex = 14;
			this.talreDex_MpRibbonBar67.Tag = "bar.selection";
			this.talreDex_MpRibbonBar67.Text = LanguageSupport.Instance.GetString("bar_selection_text");
			this.talreDex_MpRibbonBar67.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar67.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar67.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar67.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem118
			// 
			this.talreDex_MpLargeButtonItem118.AccessibleName = "img_selection";
			this.talreDex_MpLargeButtonItem118.AutoExpandOnClick = true;
			this.talreDex_MpLargeButtonItem118.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.talreDex_MpLargeButtonItem118.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.selection.png");
			this.talreDex_MpLargeButtonItem118.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem118.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem118.Name = "talreDex_MpLargeButtonItem118";
			this.talreDex_MpLargeButtonItem118.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem118.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem67});
			this.talreDex_MpLargeButtonItem118.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem118.Tag = "img.selection";
			this.talreDex_MpLargeButtonItem118.Text = LanguageSupport.Instance.GetString("img_selection_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem118, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_selection_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem67
			// 
			this.buttonItem67.AccessibleName = "img_selection";
			this.buttonItem67.Name = "buttonItem67";
			this.buttonItem67.Tag = "#share#.img.selection";
			this.buttonItem67.Text = "Share";
			// 
			// talreDex_MpRibbonBar66
			// 
			this.talreDex_MpRibbonBar66.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar66.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar66.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar66.AccessibleName = "bar_save";
			this.talreDex_MpRibbonBar66.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar66.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar66.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar66.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar66.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar66.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar66.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar66.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar66.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem115});
			this.talreDex_MpRibbonBar66.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar66.Location = new System.Drawing.Point(1010, 0);
			this.talreDex_MpRibbonBar66.Name = "talreDex_MpRibbonBar66";
			this.talreDex_MpRibbonBar66.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar66.Size = new System.Drawing.Size(80, 92);
			this.talreDex_MpRibbonBar66.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar66.TabIndex = 13;
			this.talreDex_MpRibbonBar66.Tag = "bar.save";
			this.talreDex_MpRibbonBar66.Text = LanguageSupport.Instance.GetString("bar_save_text");
			this.talreDex_MpRibbonBar66.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar66.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar66.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar66.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem115
			// 
			this.talreDex_MpLargeButtonItem115.AccessibleName = "exp_save";
			this.talreDex_MpLargeButtonItem115.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "exp.save.png");
			this.talreDex_MpLargeButtonItem115.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem115.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem115.Name = "talreDex_MpLargeButtonItem115";
			this.talreDex_MpLargeButtonItem115.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem115.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem55});
			this.talreDex_MpLargeButtonItem115.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem115.Tag = "exp.save";
			this.talreDex_MpLargeButtonItem115.Text = LanguageSupport.Instance.GetString("exp_save_text");
			m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem115, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("exp_save_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
			// 
			// buttonItem55
			// 
			this.buttonItem55.AccessibleName = "exp_save";
			this.buttonItem55.Name = "buttonItem55";
			this.buttonItem55.Tag = "#share#.exp.save";
			this.buttonItem55.Text = "Shared";
			// 
			// talreDex_MpRibbonBar64
			// 
			this.talreDex_MpRibbonBar64.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar64.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar64.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar64.AccessibleName = "bar_reference";
			this.talreDex_MpRibbonBar64.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar64.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar64.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar64.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar64.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar64.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar64.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar64.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar64.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem114});
			this.talreDex_MpRibbonBar64.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar64.Location = new System.Drawing.Point(930, 0);
			this.talreDex_MpRibbonBar64.Name = "talreDex_MpRibbonBar64";
			this.talreDex_MpRibbonBar64.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar64.Size = new System.Drawing.Size(80, 92);
			this.talreDex_MpRibbonBar64.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar64.TabIndex = 12;
			this.talreDex_MpRibbonBar64.Tag = "bar.reference";
			this.talreDex_MpRibbonBar64.Text = LanguageSupport.Instance.GetString("bar_reference_text");
			this.talreDex_MpRibbonBar64.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar64.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar64.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar64.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem114
			// 
			this.talreDex_MpLargeButtonItem114.AccessibleName = "img_3dorient_relate_mode";
			this.talreDex_MpLargeButtonItem114.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
			this.talreDex_MpLargeButtonItem114.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem114.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW; 
			this.talreDex_MpLargeButtonItem114.Name = "talreDex_MpLargeButtonItem114";
			this.talreDex_MpLargeButtonItem114.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem114.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem43});
			this.talreDex_MpLargeButtonItem114.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem114.Tag = "img.3dorient.relate.mode";
		}
}

}
