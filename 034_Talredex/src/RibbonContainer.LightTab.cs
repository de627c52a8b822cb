/*
 * Builds ribbon bars and their buttons, with localized text, super tooltips and resolution-based
 * images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using UPLib;

namespace Talredex
{
	public partial class RibbonContainer:WND_UserControl
	{
		/// <summary>
		/// Each bar is docked left at a fixed X location, and small buttons are grouped in vertical
		/// item containers.
		/// </summary>
		private void InitializeComponentPart15()
		{
			this.talreDex_MpLargeButtonItem114.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem114, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// buttonItem43
			// 
			this.buttonItem43.AccessibleName = "img_3dorient_relate_mode";
			this.buttonItem43.Name = "buttonItem43";
			this.buttonItem43.Tag = "#share#.img.3dorient.relate.mode";
			this.buttonItem43.Text = "Share";
			// 
			// talreDex_MpRibbonBar65
			// 
			this.talreDex_MpRibbonBar65.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar65.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar65.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar65.AccessibleName = "bar_link";
			this.talreDex_MpRibbonBar65.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar65.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar65.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar65.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar65.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar65.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar65.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar65.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar65.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem116,
            this.talreDex_MpItemContainer130});
			this.talreDex_MpRibbonBar65.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar65.Location = new System.Drawing.Point(832, 0);
			this.talreDex_MpRibbonBar65.Name = "talreDex_MpRibbonBar65";
			this.talreDex_MpRibbonBar65.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar65.Size = new System.Drawing.Size(98, 92);
			this.talreDex_MpRibbonBar65.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar65.TabIndex = 11;
			this.talreDex_MpRibbonBar65.Tag = "bar.link";
			this.talreDex_MpRibbonBar65.Text = LNGM.LanguageSupport.Instance.GetString("bar_link_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar65.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar65.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar65.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar65.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem116
			// 
			this.talreDex_MpLargeButtonItem116.AccessibleName = "comparison_link_tool_mode";
			this.talreDex_MpLargeButtonItem116.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.link.tool.mode.png");
			this.talreDex_MpLargeButtonItem116.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem116.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem116.Name = "talreDex_MpLargeButtonItem116";
			this.talreDex_MpLargeButtonItem116.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem116.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem116.Tag = "comparison.link.tool.mode";
			this.talreDex_MpLargeButtonItem116.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem116, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpItemContainer130
			// 
			this.talreDex_MpItemContainer130.AccessibleName = "talreDex_MpItemContainer130";
			// 
			// 
			// 
			this.talreDex_MpItemContainer130.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer130.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer130.BeginGroup = true;
			this.talreDex_MpItemContainer130.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer130.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer130.MpMultiLine = false;
			this.talreDex_MpItemContainer130.Name = "talreDex_MpItemContainer130";
			this.talreDex_MpItemContainer130.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer130.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem178,
            this.talreDex_MpMediumButtonItem179});
			// 
			// talreDex_MpMediumButtonItem178
			// 
			this.talreDex_MpMediumButtonItem178.AccessibleName = "comparison_link_auto";
			this.talreDex_MpMediumButtonItem178.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "comparison.link.auto.png");
			this.talreDex_MpMediumButtonItem178.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem178.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem178.Name = "talreDex_MpMediumButtonItem178";
			this.talreDex_MpMediumButtonItem178.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem178.Tag = "comparison.link.auto";
			this.talreDex_MpMediumButtonItem178.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_auto_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem178, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_auto_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_auto_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_auto_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpMediumButtonItem179
			// 
			this.talreDex_MpMediumButtonItem179.AccessibleName = "comparison_link_unlinkall";
			this.talreDex_MpMediumButtonItem179.BeginGroup = true;
			this.talreDex_MpMediumButtonItem179.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "comparison.link.unlinkall.png");
			this.talreDex_MpMediumButtonItem179.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem179.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem179.Name = "talreDex_MpMediumButtonItem179";
			this.talreDex_MpMediumButtonItem179.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem179.Tag = "comparison.link.unlinkall";
			this.talreDex_MpMediumButtonItem179.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem179, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpRibbonBar63
			// 
			this.talreDex_MpRibbonBar63.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar63.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar63.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar63.AccessibleName = "bar_flip";
			this.talreDex_MpRibbonBar63.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar63.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar63.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar63.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar63.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar63.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar63.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar63.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar63.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer39});
			this.talreDex_MpRibbonBar63.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar63.Location = new System.Drawing.Point(759, 0);
			this.talreDex_MpRibbonBar63.Name = "talreDex_MpRibbonBar63";
			this.talreDex_MpRibbonBar63.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar63.Size = new System.Drawing.Size(73, 92);
			this.talreDex_MpRibbonBar63.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar63.TabIndex = 10;
			this.talreDex_MpRibbonBar63.Tag = "bar.flip";
			this.talreDex_MpRibbonBar63.Text = LNGM.LanguageSupport.Instance.GetString("bar_flip_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar63.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar63.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar63.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar63.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpItemContainer39
			// 
			this.talreDex_MpItemContainer39.AccessibleName = "talreDex_MpItemContainer39";
			// 
			// 
			// 
			this.talreDex_MpItemContainer39.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer39.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer39.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer39.MpMultiLine = false;
			this.talreDex_MpItemContainer39.Name = "talreDex_MpItemContainer39";
			this.talreDex_MpItemContainer39.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer39.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer128,
            this.talreDex_MpItemContainer129});
			// 
			// talreDex_MpItemContainer128
			// 
			this.talreDex_MpItemContainer128.AccessibleName = "talreDex_MpItemContainer128";
			// 
			// 
			// 
			this.talreDex_MpItemContainer128.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer128.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer128.BeginGroup = true;
			this.talreDex_MpItemContainer128.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer128.MpMultiLine = false;
			this.talreDex_MpItemContainer128.Name = "talreDex_MpItemContainer128";
			this.talreDex_MpItemContainer128.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer128.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem173,
            this.talreDex_MpMediumButtonItem174});
			// 
			// talreDex_MpMediumButtonItem173
			// 
			this.talreDex_MpMediumButtonItem173.AccessibleName = "img_flp_horizontal";
			this.talreDex_MpMediumButtonItem173.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.flp.horizontal.png");
			this.talreDex_MpMediumButtonItem173.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem173.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem173.Name = "talreDex_MpMediumButtonItem173";
			this.talreDex_MpMediumButtonItem173.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem173.Tag = "img.flp.horizontal";
			this.talreDex_MpMediumButtonItem173.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem173, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpMediumButtonItem174
			// 
			this.talreDex_MpMediumButtonItem174.AccessibleName = "img_flp_vertical";
			this.talreDex_MpMediumButtonItem174.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.flp.vertical.png");
			this.talreDex_MpMediumButtonItem174.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem174.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem174.Name = "talreDex_MpMediumButtonItem174";
			this.talreDex_MpMediumButtonItem174.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem174.Tag = "img.flp.vertical";
			this.talreDex_MpMediumButtonItem174.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem174, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpItemContainer129
			// 
			this.talreDex_MpItemContainer129.AccessibleName = "talreDex_MpItemContainer129";
			// 
			// 
			// 
			this.talreDex_MpItemContainer129.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer129.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer129.BeginGroup = true;
			this.talreDex_MpItemContainer129.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer129.MpMultiLine = false;
			this.talreDex_MpItemContainer129.Name = "talreDex_MpItemContainer129";
			this.talreDex_MpItemContainer129.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer129.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem175,
            this.talreDex_MpMediumButtonItem176});
			// 
			// talreDex_MpMediumButtonItem175
			// 
			this.talreDex_MpMediumButtonItem175.AccessibleName = "img_rotate_left";
			this.talreDex_MpMediumButtonItem175.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.rotate.left.png");
			this.talreDex_MpMediumButtonItem175.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem175.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem175.Name = "talreDex_MpMediumButtonItem175";
			this.talreDex_MpMediumButtonItem175.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem175.Tag = "img.rotate.left";
			this.talreDex_MpMediumButtonItem175.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_left_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem175, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_left_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpMediumButtonItem176
			// 
			this.talreDex_MpMediumButtonItem176.AccessibleName = "img_rotate_right";
			this.talreDex_MpMediumButtonItem176.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.rotate.right.png");
			this.talreDex_MpMediumButtonItem176.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem176.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem176.Name = "talreDex_MpMediumButtonItem176";
			this.talreDex_MpMediumButtonItem176.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem176.Tag = "img.rotate.right";
			this.talreDex_MpMediumButtonItem176.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_right_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem176, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_right_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpRibbonBar62
			// 
			this.talreDex_MpRibbonBar62.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar62.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar62.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar62.AccessibleName = "bar_layout_refering";
			this.talreDex_MpRibbonBar62.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar62.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar62.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar62.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar62.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar62.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar62.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar62.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar62.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem34});
			this.talreDex_MpRibbonBar62.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar62.Location = new System.Drawing.Point(694, 0);
			this.talreDex_MpRibbonBar62.Name = "talreDex_MpRibbonBar62";
			this.talreDex_MpRibbonBar62.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar62.Size = new System.Drawing.Size(65, 92);
			this.talreDex_MpRibbonBar62.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar62.TabIndex = 9;
			this.talreDex_MpRibbonBar62.Tag = "bar.layout.refering";
			this.talreDex_MpRibbonBar62.Text = LNGM.LanguageSupport.Instance.GetString("bar_layout_refering_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar62.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar62.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar62.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar62.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem34
			// 
			this.talreDex_MpLargeButtonItem34.AccessibleName = "layout_viewer_custom_matrix";
			this.talreDex_MpLargeButtonItem34.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "layout.viewer.custom.matrix.png");
			this.talreDex_MpLargeButtonItem34.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem34.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem34.Name = "talreDex_MpLargeButtonItem34";
			this.talreDex_MpLargeButtonItem34.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem34.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem34.Tag = "layout.viewer.custom.matrix";
			this.talreDex_MpLargeButtonItem34.Text = LNGM.LanguageSupport.Instance.GetString("layout_viewer_custom_matrix_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem34, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("layout_viewer_custom_matrix_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_custom_matrix_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_custom_matrix_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpRibbonBar19
			// 
			this.talreDex_MpRibbonBar19.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar19.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar19.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar19.AccessibleName = "bar_measurments_refering";
			this.talreDex_MpRibbonBar19.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar19.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar19.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar19.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar19.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar19.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar19.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar19.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem113});
			this.talreDex_MpRibbonBar19.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar19.Location = new System.Drawing.Point(614, 0);
			this.talreDex_MpRibbonBar19.Name = "talreDex_MpRibbonBar19";
			this.talreDex_MpRibbonBar19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar19.Size = new System.Drawing.Size(80, 92);
			this.talreDex_MpRibbonBar19.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar19.TabIndex = 8;
			this.talreDex_MpRibbonBar19.Tag = "bar.measurments.refering";
			this.talreDex_MpRibbonBar19.Text = LNGM.LanguageSupport.Instance.GetString("bar_measurments_refering_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar19.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar19.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar19.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem113
			// 
			this.talreDex_MpLargeButtonItem113.AccessibleName = "img_graphics_lineMeasurement_mode";
			this.talreDex_MpLargeButtonItem113.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.lineMeasurement.mode.png");
			this.talreDex_MpLargeButtonItem113.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem113.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem113.Name = "talreDex_MpLargeButtonItem113";
			this.talreDex_MpLargeButtonItem113.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem113.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem74});
			this.talreDex_MpLargeButtonItem113.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem113.Tag = "img.graphics.lineMeasurement.mode";
			this.talreDex_MpLargeButtonItem113.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem113, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// buttonItem74
			// 
			this.buttonItem74.AccessibleName = "viewer_graphics";
			this.buttonItem74.Name = "buttonItem74";
			this.buttonItem74.Tag = "#share#.viewer.graphics";
			this.buttonItem74.Text = "Share";
			// 
			// talreDex_MpRibbonBar60
			// 
			this.talreDex_MpRibbonBar60.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar60.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar60.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar60.AccessibleName = "bar_wlp";
			this.talreDex_MpRibbonBar60.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar60.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar60.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar60.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar60.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar60.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar60.DialogLauncherAccessibleName = "launcher";
			this.talreDex_MpRibbonBar60.DialogLauncherVisible = true;
			this.talreDex_MpRibbonBar60.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar60.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem105,
            this.talreDex_MpItemContainer124});
			this.talreDex_MpRibbonBar60.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar60.Location = new System.Drawing.Point(488, 0);
			this.talreDex_MpRibbonBar60.Name = "talreDex_MpRibbonBar60";
			this.talreDex_MpRibbonBar60.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar60.Size = new System.Drawing.Size(126, 92);
			this.talreDex_MpRibbonBar60.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar60.TabIndex = 7;
			this.talreDex_MpRibbonBar60.Tag = "bar.wlp";
			this.talreDex_MpRibbonBar60.Text = LNGM.LanguageSupport.Instance.GetString("bar_wlp_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar60.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar60.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar60.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar60.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem105
			// 
			this.talreDex_MpLargeButtonItem105.AccessibleName = "img_wlp_windowingmode_mode";
			this.talreDex_MpLargeButtonItem105.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.wlp.windowingmode.mode.png");
			this.talreDex_MpLargeButtonItem105.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem105.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem105.Name = "talreDex_MpLargeButtonItem105";
			this.talreDex_MpLargeButtonItem105.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem105.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem42});
			this.talreDex_MpLargeButtonItem105.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem105.Tag = "img.wlp.windowingmode.mode";
			this.talreDex_MpLargeButtonItem105.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem105, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// buttonItem42
			// 
			this.buttonItem42.AccessibleName = "img_wlp_windowingmode_mode";
			this.buttonItem42.Name = "buttonItem42";
			this.buttonItem42.Tag = "#share#.img.wlp.windowingmode.mode";
			this.buttonItem42.Text = "Shared";
			// 
			// talreDex_MpItemContainer124
			// 
			this.talreDex_MpItemContainer124.AccessibleName = "talreDex_MpItemContainer124";
			// 
			// 
			// 
			this.talreDex_MpItemContainer124.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer124.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer124.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer124.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer124.MpMultiLine = false;
			this.talreDex_MpItemContainer124.Name = "talreDex_MpItemContainer124";
			this.talreDex_MpItemContainer124.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer124.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer125,
            this.talreDex_MpItemContainer126});
			// 
			// talreDex_MpItemContainer125
			// 
			this.talreDex_MpItemContainer125.AccessibleName = "talreDex_MpItemContainer125";
			// 
			// 
			// 
			this.talreDex_MpItemContainer125.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer125.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer125.BeginGroup = true;
			this.talreDex_MpItemContainer125.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer125.MpMultiLine = false;
			this.talreDex_MpItemContainer125.Name = "talreDex_MpItemContainer125";
			this.talreDex_MpItemContainer125.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer125.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem170});
			// 
			// talreDex_MpMediumButtonItem170
			// 
			this.talreDex_MpMediumButtonItem170.AccessibleName = "img_wlp_autowindowing";
			this.talreDex_MpMediumButtonItem170.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.autowindowing.png");
			this.talreDex_MpMediumButtonItem170.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem170.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem170.Name = "talreDex_MpMediumButtonItem170";
			this.talreDex_MpMediumButtonItem170.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpMediumButtonItem170.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem41});
			this.talreDex_MpMediumButtonItem170.Tag = "img.wlp.autowindowing&no.text";
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem170, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// buttonItem41
			// 
			this.buttonItem41.AccessibleName = "img_wlp_autowindowing";
			this.buttonItem41.Name = "buttonItem41";
			this.buttonItem41.Tag = "#share#.img.wlp.autowindowing";
			this.buttonItem41.Text = "Shared";
			// 
			// talreDex_MpItemContainer126
			// 
			this.talreDex_MpItemContainer126.AccessibleName = "talreDex_MpItemContainer126";
			// 
			// 
			// 
			this.talreDex_MpItemContainer126.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer126.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer126.BeginGroup = true;
			this.talreDex_MpItemContainer126.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer126.MpMultiLine = false;
			this.talreDex_MpItemContainer126.Name = "talreDex_MpItemContainer126";
			this.talreDex_MpItemContainer126.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer126.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem172});
			// 
			// talreDex_MpMediumButtonItem172
			// 
			this.talreDex_MpMediumButtonItem172.AccessibleName = "img_wlp_inverse";
			this.talreDex_MpMediumButtonItem172.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.inverse.png");
			this.talreDex_MpMediumButtonItem172.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem172.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem172.Name = "talreDex_MpMediumButtonItem172";
			this.talreDex_MpMediumButtonItem172.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem172.Tag = "img.wlp.inverse";
			this.talreDex_MpMediumButtonItem172.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem172, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpRibbonBar61
			// 
			this.talreDex_MpRibbonBar61.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar61.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar61.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar61.AccessibleName = "bar_general";
			this.talreDex_MpRibbonBar61.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar61.AutoOverflowEnabled = false;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar61.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar61.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar61.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar61.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar61.CanCustomize = false;
			this.talreDex_MpRibbonBar61.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar61.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar61.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem106,
            this.talreDex_MpLargeButtonItem108,
            this.talreDex_MpLargeButtonItem112,
            this.talreDex_MpItemContainer127});
			this.talreDex_MpRibbonBar61.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar61.Location = new System.Drawing.Point(261, 0);
			this.talreDex_MpRibbonBar61.Name = "talreDex_MpRibbonBar61";
			this.talreDex_MpRibbonBar61.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar61.Size = new System.Drawing.Size(227, 92);
			this.talreDex_MpRibbonBar61.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar61.TabIndex = 6;
			this.talreDex_MpRibbonBar61.Tag = "bar.general";
			this.talreDex_MpRibbonBar61.Text = LNGM.LanguageSupport.Instance.GetString("bar_general_text");
			// 
			// 
			// 
			this.talreDex_MpRibbonBar61.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar61.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar61.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar61.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem106
			// 
			this.talreDex_MpLargeButtonItem106.AccessibleName = "img_general_pointer_mode";
			this.talreDex_MpLargeButtonItem106.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.general.pointer.mode.png");
			this.talreDex_MpLargeButtonItem106.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem106.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem106.Name = "talreDex_MpLargeButtonItem106";
			this.talreDex_MpLargeButtonItem106.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem106.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem106.Tag = "img.general.pointer.mode";
			this.talreDex_MpLargeButtonItem106.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem106, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpLargeButtonItem108
			// 
			this.talreDex_MpLargeButtonItem108.AccessibleName = "img_general_zoom_dropdownbase";
			this.talreDex_MpLargeButtonItem108.CanCustomize = false;
			this.talreDex_MpLargeButtonItem108.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.general.zoom.dropdownbase.png");
			this.talreDex_MpLargeButtonItem108.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem108.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem108.Name = "talreDex_MpLargeButtonItem108";
			this.talreDex_MpLargeButtonItem108.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem108.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem44});
			this.talreDex_MpLargeButtonItem108.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem108.Tag = "img.general.zoom.dropdownbase";
			this.talreDex_MpLargeButtonItem108.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem108, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// buttonItem44
			// 
			this.buttonItem44.AccessibleName = "img_general_zoom_dropdownbase";
			this.buttonItem44.Name = "buttonItem44";
			this.buttonItem44.Tag = "#share#.img.general.zoom.dropdownbase";
			this.buttonItem44.Text = "Share";
			// 
			// talreDex_MpLargeButtonItem112
			// 
			this.talreDex_MpLargeButtonItem112.AccessibleName = "img_general_pan_mode";
			this.talreDex_MpLargeButtonItem112.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.general.pan.mode.png");
			this.talreDex_MpLargeButtonItem112.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem112.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem112.Name = "talreDex_MpLargeButtonItem112";
			this.talreDex_MpLargeButtonItem112.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem112.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem112.Tag = "img.general.pan.mode";
			this.talreDex_MpLargeButtonItem112.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem112, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpItemContainer127
			// 
			this.talreDex_MpItemContainer127.AccessibleName = "talreDex_MpItemContainer127";
			// 
			// 
			// 
			this.talreDex_MpItemContainer127.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer127.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer127.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer127.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
			this.talreDex_MpItemContainer127.MpMultiLine = false;
			this.talreDex_MpItemContainer127.Name = "talreDex_MpItemContainer127";
			this.talreDex_MpItemContainer127.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			// 
			// 
			// 
			this.talreDex_MpItemContainer127.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem40,
            this.talreDex_MpMediumButtonItem165});
			// 
			// talreDex_MpMediumButtonItem40
			// 
			this.talreDex_MpMediumButtonItem40.AccessibleName = "img_general_magnify_mode";
			this.talreDex_MpMediumButtonItem40.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.magnify.mode.png");
			this.talreDex_MpMediumButtonItem40.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem40.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem40.Name = "talreDex_MpMediumButtonItem40";
			this.talreDex_MpMediumButtonItem40.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem40.Tag = "img.general.magnify.mode";
			this.talreDex_MpMediumButtonItem40.Text = LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem40, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpMediumButtonItem165
			// 
			this.talreDex_MpMediumButtonItem165.AccessibleName = "img_general_reset_all";
			this.talreDex_MpMediumButtonItem165.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.reset.all.png");
			this.talreDex_MpMediumButtonItem165.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem165.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem165.Name = "talreDex_MpMediumButtonItem165";
			this.talreDex_MpMediumButtonItem165.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem165.Tag = "img.general.reset.all";
			this.talreDex_MpMediumButtonItem165.Text = LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem165, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
			// 
			// talreDex_MpRibbonBar59
			// 
			this.talreDex_MpRibbonBar59.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.talreDex_MpRibbonBar59.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.talreDex_MpRibbonBar59.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.talreDex_MpRibbonBar59.AccessibleName = "scn_bar";
			this.talreDex_MpRibbonBar59.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar59.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar59.BackColor = System.Drawing.SystemColors.Control;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar59.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar59.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar59.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar59.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar59.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar59.Dock = System.Windows.Forms.DockStyle.Left;
			// 
			// 
			// 
			this.talreDex_MpRibbonBar59.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem102,
            this.talreDex_MpLargeButtonItem103,
            this.talreDex_MpLargeButtonItem104,
            this.talreDex_MpItemContainer122,
            this.talreDex_MpItemContainer76});
			this.talreDex_MpRibbonBar59.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar59.Location = new System.Drawing.Point(3, 0);
			this.talreDex_MpRibbonBar59.Name = "talreDex_MpRibbonBar59";
		}
	}
}
