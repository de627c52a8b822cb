/*
 * Configures ribbon bars for flip/rotate, linking, volume orientation and windowing, with
 * localized text, resolution-based icons and tooltips.
 */
using CFGLib;
using System.ComponentModel;
using System.Drawing ;
using System.Data ;
using System.Windows.Forms ;
using DevComponents.DotNetBar ;
using System.ComponentModel.Design;
using System.Collections.Generic;
using LNGM;
using UILib;

namespace Talredex
{
	public partial class RibbonContainer : WND_UserControl
	{
		#region component 
		/// <summary>
		/// Only sets properties and nests items; nothing here constructs them, so every referenced
		/// item must already exist.
		/// </summary>
		private void InitializeComponentPart9()
		{
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.buttonItem109, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_image_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			this.buttonItem110.AccessibleName = "img_selection_group";
			this.buttonItem110.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.buttonItem110.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem110.Name = "buttonItem110";
			this.buttonItem110.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem110.Tag = "img.selection.group";
			this.buttonItem110.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_group_text");
			this.buttonItem110.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.selection.group.png");
			this.buttonItem111.AccessibleName = "img_selection_all";
			this.buttonItem111.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.buttonItem111.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem111.Name = "buttonItem111";
			this.buttonItem111.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.buttonItem111.Tag = "img.selection.all";
			this.buttonItem111.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_all_text");
			this.buttonItem111.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.selection.all.png");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.buttonItem111, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// imageflipBar
			// 
			this.imageflipBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.imageflipBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.imageflipBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.imageflipBar.AccessibleName = "bar_flip";
			this.imageflipBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.imageflipBar.AutoOverflowEnabled = false;
			this.imageflipBar.BackgroundMouseOverStyle.Class = "";
			this.imageflipBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageflipBar.BackgroundStyle.Class = "";
			this.imageflipBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageflipBar.ContainerControlProcessDialogKey = true;
			this.imageflipBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageflipBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer7});
			this.imageflipBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.imageflipBar.Location = new System.Drawing.Point(998, 0);
			this.imageflipBar.Name = "imageflipBar";
			this.imageflipBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageflipBar.Size = new System.Drawing.Size(73, 92);
			this.imageflipBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.imageflipBar.TabIndex = 7;
			this.imageflipBar.Tag = "bar.flip";
			this.imageflipBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_flip_text");
			this.imageflipBar.TitleStyle.Class = "";
			this.imageflipBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageflipBar.TitleStyleMouseOver.Class = "";
			this.imageflipBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpItemContainer7
			// 
			this.talreDex_MpItemContainer7.AccessibleName = "talreDex_MpItemContainer7";
			this.talreDex_MpItemContainer7.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer7.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer7.MpMultiLine = false;
			this.talreDex_MpItemContainer7.Name = "talreDex_MpItemContainer7";
			this.talreDex_MpItemContainer7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer8,
            this.talreDex_MpItemContainer9});
			// 
			// talreDex_MpItemContainer8
			// 
			this.talreDex_MpItemContainer8.AccessibleName = "talreDex_MpItemContainer8";
			this.talreDex_MpItemContainer8.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer8.BeginGroup = true;
			this.talreDex_MpItemContainer8.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer8.MpMultiLine = false;
			this.talreDex_MpItemContainer8.Name = "talreDex_MpItemContainer8";
			this.talreDex_MpItemContainer8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageFlipHorizontal,
            this.imageFlipVertical});
			// 
			// imageFlipHorizontal
			// 
			this.imageFlipHorizontal.AccessibleName = "img_flp_horizontal";
			this.imageFlipHorizontal.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.flp.horizontal.png");
			this.imageFlipHorizontal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.imageFlipHorizontal.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageFlipHorizontal.Name = "imageFlipHorizontal";
			this.imageFlipHorizontal.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageFlipHorizontal.Tag = "img.flp.horizontal";
			this.imageFlipHorizontal.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageFlipHorizontal, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// imageFlipVertical
			// 
			this.imageFlipVertical.AccessibleName = "img_flp_vertical";
			this.imageFlipVertical.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.flp.vertical.png");
			this.imageFlipVertical.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.imageFlipVertical.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageFlipVertical.Name = "imageFlipVertical";
			this.imageFlipVertical.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageFlipVertical.Tag = "img.flp.vertical";
			this.imageFlipVertical.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageFlipVertical, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer9
			// 
			this.talreDex_MpItemContainer9.AccessibleName = "talreDex_MpItemContainer9";
			this.talreDex_MpItemContainer9.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer9.BeginGroup = true;
			this.talreDex_MpItemContainer9.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer9.MpMultiLine = false;
			this.talreDex_MpItemContainer9.Name = "talreDex_MpItemContainer9";
			this.talreDex_MpItemContainer9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageRotateCounterClockwise,
            this.imageRotateClockwise});
			// 
			// imageRotateCounterClockwise
			// 
			this.imageRotateCounterClockwise.AccessibleName = "img_rotate_left";
			this.imageRotateCounterClockwise.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.rotate.left.png");
			this.imageRotateCounterClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.imageRotateCounterClockwise.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRotateCounterClockwise.Name = "imageRotateCounterClockwise";
			this.imageRotateCounterClockwise.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRotateCounterClockwise.Tag = "img.rotate.left";
			this.imageRotateCounterClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_left_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageRotateCounterClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_left_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// imageRotateClockwise
			// 
			this.imageRotateClockwise.AccessibleName = "img_rotate_right";
			this.imageRotateClockwise.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.rotate.right.png");
			this.imageRotateClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.imageRotateClockwise.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRotateClockwise.Name = "imageRotateClockwise";
			this.imageRotateClockwise.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRotateClockwise.Tag = "img.rotate.right";
			this.imageRotateClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_right_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageRotateClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_right_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// linkToolsSelectionBar
			// 
			this.linkToolsSelectionBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.linkToolsSelectionBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.linkToolsSelectionBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.linkToolsSelectionBar.AccessibleName = "bar_linktools";
			this.linkToolsSelectionBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.linkToolsSelectionBar.AutoOverflowEnabled = false;
			this.linkToolsSelectionBar.BackgroundMouseOverStyle.Class = "";
			this.linkToolsSelectionBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.linkToolsSelectionBar.BackgroundStyle.Class = "";
			this.linkToolsSelectionBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.linkToolsSelectionBar.ContainerControlProcessDialogKey = true;
			this.linkToolsSelectionBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.linkToolsSelectionBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem110});
			this.linkToolsSelectionBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.linkToolsSelectionBar.Location = new System.Drawing.Point(918, 0);
			this.linkToolsSelectionBar.Name = "linkToolsSelectionBar";
			this.linkToolsSelectionBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.linkToolsSelectionBar.Size = new System.Drawing.Size(80, 92);
			this.linkToolsSelectionBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.linkToolsSelectionBar.TabIndex = 9;
			this.linkToolsSelectionBar.Tag = "bar.linktools";
			this.linkToolsSelectionBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_linktools_text");
			this.linkToolsSelectionBar.TitleStyle.Class = "";
			this.linkToolsSelectionBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.linkToolsSelectionBar.TitleStyleMouseOver.Class = "";
			this.linkToolsSelectionBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem110
			// 
			this.talreDex_MpLargeButtonItem110.AccessibleName = "img_3dorient_relate_mode";
			this.talreDex_MpLargeButtonItem110.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
			this.talreDex_MpLargeButtonItem110.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem110.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem110.Name = "talreDex_MpLargeButtonItem110";
			this.talreDex_MpLargeButtonItem110.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem110.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem48,
            this.talreDex_MpSmallButtonItem92});
			this.talreDex_MpLargeButtonItem110.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem110.Tag = "img.3dorient.relate.mode";
			this.talreDex_MpLargeButtonItem110.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpLargeButtonItem110, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem48
			// 
			this.talreDex_MpSmallButtonItem48.AccessibleName = "img_3dorient_relate_mode";
			this.talreDex_MpSmallButtonItem48.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.relate.mode.png");
			this.talreDex_MpSmallButtonItem48.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem48.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem48.Name = "talreDex_MpSmallButtonItem48";
			this.talreDex_MpSmallButtonItem48.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem48.Tag = "img.3dorient.relate.mode";
			this.talreDex_MpSmallButtonItem48.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpSmallButtonItem48, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem92
			// 
			this.talreDex_MpSmallButtonItem92.AccessibleName = "img_3dorient_relate_remove";
			this.talreDex_MpSmallButtonItem92.BeginGroup = true;
			this.talreDex_MpSmallButtonItem92.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem92.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem92.Name = "talreDex_MpSmallButtonItem92";
			this.talreDex_MpSmallButtonItem92.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem92.Tag = "img.3dorient.relate.remove";
			this.talreDex_MpSmallButtonItem92.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_remove_text");
			this.talreDex_MpSmallButtonItem92.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.relate.remove.png");
			// 
			// imageVolumeBar
			// 
			this.imageVolumeBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.imageVolumeBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.imageVolumeBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.imageVolumeBar.AccessibleName = "bar_volume";
			this.imageVolumeBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.imageVolumeBar.AutoOverflowEnabled = false;
			this.imageVolumeBar.BackgroundMouseOverStyle.Class = "";
			this.imageVolumeBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageVolumeBar.BackgroundStyle.Class = "";
			this.imageVolumeBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageVolumeBar.ContainerControlProcessDialogKey = true;
			this.imageVolumeBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageVolumeBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageSwivel,
            this.talreDex_MpItemContainer6,
            this.talreDex_MpLargeButtonItem78});
			this.imageVolumeBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.imageVolumeBar.Location = new System.Drawing.Point(733, 0);
			this.imageVolumeBar.Name = "imageVolumeBar";
			this.imageVolumeBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageVolumeBar.Size = new System.Drawing.Size(185, 92);
			this.imageVolumeBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.imageVolumeBar.TabIndex = 6;
			this.imageVolumeBar.Tag = "bar.volume";
			this.imageVolumeBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_volume_text");
			this.imageVolumeBar.TitleStyle.Class = "";
			this.imageVolumeBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageVolumeBar.TitleStyleMouseOver.Class = "";
			this.imageVolumeBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// imageSwivel
			// 
			this.imageSwivel.AccessibleName = "img_3dorient_swivel_mode";
			this.imageSwivel.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.swivel.mode.png");
			this.imageSwivel.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.imageSwivel.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageSwivel.Name = "imageSwivel";
			this.imageSwivel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageSwivel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem46,
            this.resetLabel3,
            this.inferiorButton,
            this.superiorButton,
            this.anteriorButton,
            this.posteriorButton,
            this.leftButton,
            this.rightButton,
            this.flipViewButton,
            this.talreDex_MpSmallButtonItem3,
            this.talreDex_MpSmallButtonItem4,
            this.talreDex_MpSmallButtonItem5});
			this.imageSwivel.SubItemsExpandWidth = 14;
			this.imageSwivel.Tag = "img.3dorient.swivel.mode";
			this.imageSwivel.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageSwivel, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem46
			// 
			this.talreDex_MpSmallButtonItem46.AccessibleName = "img_3dorient_swivel_mode";
			this.talreDex_MpSmallButtonItem46.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.swivel.mode.png");
			this.talreDex_MpSmallButtonItem46.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem46.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem46.Name = "talreDex_MpSmallButtonItem46";
			this.talreDex_MpSmallButtonItem46.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem46.Tag = "img.3dorient.swivel.mode";
			this.talreDex_MpSmallButtonItem46.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpSmallButtonItem46, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// resetLabel3
			// 
			this.resetLabel3.AccessibleName = "img_reset_label";
			this.resetLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.resetLabel3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.resetLabel3.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
			this.resetLabel3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.resetLabel3.Name = "resetLabel3";
			this.resetLabel3.PaddingBottom = 1;
			this.resetLabel3.PaddingLeft = 10;
			this.resetLabel3.PaddingTop = 1;
			this.resetLabel3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.resetLabel3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.resetLabel3.Tag = "img.reset.label";
			this.resetLabel3.Text = LNGM.LanguageSupport.Instance.GetString("img_reset_label_text");
			this.resetLabel3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.reset.label.png");
			// 
			// inferiorButton
			// 
			this.inferiorButton.AccessibleName = "img_3dorient_reset_inferior";
			this.inferiorButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.inferiorButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.inferiorButton.Name = "inferiorButton";
			this.inferiorButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.inferiorButton.Tag = "img.3dorient.reset.inferior";
			this.inferiorButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_inferior_text");
			this.inferiorButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.inferior.png");
			// 
			// superiorButton
			// 
			this.superiorButton.AccessibleName = "img_3dorient_reset_superior";
			this.superiorButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.superiorButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.superiorButton.Name = "superiorButton";
			this.superiorButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.superiorButton.Tag = "img.3dorient.reset.superior";
			this.superiorButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_superior_text");
			this.superiorButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.superior.png");
			// 
			// anteriorButton
			// 
			this.anteriorButton.AccessibleName = "img_3dorient_reset_anterior";
			this.anteriorButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.anteriorButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.anteriorButton.Name = "anteriorButton";
			this.anteriorButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.anteriorButton.Tag = "img.3dorient.reset.anterior";
			this.anteriorButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_anterior_text");
			this.anteriorButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.anterior.png");
			// 
			// posteriorButton
			// 
			this.posteriorButton.AccessibleName = "img_3dorient_reset_posterior";
			this.posteriorButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.posteriorButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.posteriorButton.Name = "posteriorButton";
			this.posteriorButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.posteriorButton.Tag = "img.3dorient.reset.posterior";
			this.posteriorButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_posterior_text");
			this.posteriorButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.posterior.png");
			// 
			// leftButton
			// 
			this.leftButton.AccessibleName = "img_3dorient_reset_left";
			this.leftButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.leftButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.leftButton.Name = "leftButton";
			this.leftButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.leftButton.Tag = "img.3dorient.reset.left";
			this.leftButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_left_text");
			this.leftButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.left.png");
			// 
			// rightButton
			// 
			this.rightButton.AccessibleName = "img_3dorient_reset_right";
			this.rightButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.rightButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.rightButton.Name = "rightButton";
			this.rightButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.rightButton.Tag = "img.3dorient.reset.right";
			this.rightButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_right_text");
			this.rightButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.right.png");
			// 
			// flipViewButton
			// 
			this.flipViewButton.AccessibleName = "img_3dorient_reset_flipview";
			this.flipViewButton.BeginGroup = true;
			this.flipViewButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.flipViewButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.flipViewButton.Name = "flipViewButton";
			this.flipViewButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.flipViewButton.Tag = "img.3dorient.reset.flipview";
			this.flipViewButton.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_flipview_text");
			this.flipViewButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.flipview.png");
			// 
			// talreDex_MpSmallButtonItem3
			// 
			this.talreDex_MpSmallButtonItem3.AccessibleName = "img_3dorient_reset_axial";
			this.talreDex_MpSmallButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem3.Name = "talreDex_MpSmallButtonItem3";
			this.talreDex_MpSmallButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem3.Tag = "img.3dorient.reset.axial";
			this.talreDex_MpSmallButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_axial_text");
			this.talreDex_MpSmallButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.axial.png");
			// 
			// talreDex_MpSmallButtonItem4
			// 
			this.talreDex_MpSmallButtonItem4.AccessibleName = "img_3dorient_reset_coronal";
			this.talreDex_MpSmallButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem4.Name = "talreDex_MpSmallButtonItem4";
			this.talreDex_MpSmallButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem4.Tag = "img.3dorient.reset.coronal";
			this.talreDex_MpSmallButtonItem4.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_coronal_text");
			this.talreDex_MpSmallButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.coronal.png");
			// 
			// talreDex_MpSmallButtonItem5
			// 
			this.talreDex_MpSmallButtonItem5.AccessibleName = "img_3dorient_reset_sagittal";
			this.talreDex_MpSmallButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem5.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem5.Name = "talreDex_MpSmallButtonItem5";
			this.talreDex_MpSmallButtonItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem5.Tag = "img.3dorient.reset.sagittal";
			this.talreDex_MpSmallButtonItem5.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_sagittal_text");
			this.talreDex_MpSmallButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3dorient.reset.sagittal.png");
			// 
			// talreDex_MpItemContainer6
			// 
			this.talreDex_MpItemContainer6.AccessibleName = "talreDex_MpItemContainer6";
			this.talreDex_MpItemContainer6.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer6.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer6.MpMultiLine = false;
			this.talreDex_MpItemContainer6.Name = "talreDex_MpItemContainer6";
			this.talreDex_MpItemContainer6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer56,
            this.talreDex_MpItemContainer104});
			// 
			// talreDex_MpItemContainer56
			// 
			this.talreDex_MpItemContainer56.AccessibleName = "talreDex_MpItemContainer56";
			this.talreDex_MpItemContainer56.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer56.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer56.BeginGroup = true;
			this.talreDex_MpItemContainer56.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer56.MpMultiLine = false;
			this.talreDex_MpItemContainer56.Name = "talreDex_MpItemContainer56";
			this.talreDex_MpItemContainer56.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer56.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageRoll});
			// 
			// imageRoll
			// 
			this.imageRoll.AccessibleName = "img_3dorient_roll_mode";
			this.imageRoll.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.roll.mode.png");
			this.imageRoll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.imageRoll.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRoll.Name = "imageRoll";
			this.imageRoll.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageRoll.Tag = "img.3dorient.roll.mode";
			this.imageRoll.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_roll_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageRoll, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_roll_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer104
			// 
			this.talreDex_MpItemContainer104.AccessibleName = "talreDex_MpItemContainer104";
			this.talreDex_MpItemContainer104.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer104.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer104.BeginGroup = true;
			this.talreDex_MpItemContainer104.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer104.MpMultiLine = false;
			this.talreDex_MpItemContainer104.Name = "talreDex_MpItemContainer104";
			this.talreDex_MpItemContainer104.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer104.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem137});
			// 
			// talreDex_MpMediumButtonItem137
			// 
			this.talreDex_MpMediumButtonItem137.AccessibleName = "img_3dorient_auto_roll";
			this.talreDex_MpMediumButtonItem137.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.auto.roll.png");
			this.talreDex_MpMediumButtonItem137.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem137.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem137.Name = "talreDex_MpMediumButtonItem137";
			this.talreDex_MpMediumButtonItem137.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem137.Tag = "img.3dorient.auto.roll";
			this.talreDex_MpMediumButtonItem137.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_auto_roll_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpMediumButtonItem137, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_auto_roll_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem78
			// 
			this.talreDex_MpLargeButtonItem78.AccessibleName = "gda_mpr_changeImage";
			this.talreDex_MpLargeButtonItem78.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "gda.mpr.changeImage.png");
			this.talreDex_MpLargeButtonItem78.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem78.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem78.Name = "talreDex_MpLargeButtonItem78";
			this.talreDex_MpLargeButtonItem78.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem78.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem61});
			this.talreDex_MpLargeButtonItem78.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem78.Tag = "gda.mpr.changeImage&expand.onclick.only.bymodel";
			this.talreDex_MpLargeButtonItem78.Text = LNGM.LanguageSupport.Instance.GetString("gda_mpr_changeImage_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpLargeButtonItem78, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("gda_mpr_changeImage_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("gda_mpr_changeImage_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("gda_mpr_changeImage_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// buttonItem61
			// 
			this.buttonItem61.AccessibleName = "gda_changeImage";
			this.buttonItem61.Name = "buttonItem61";
			this.buttonItem61.Tag = "#share#.gda.changeImage";
			this.buttonItem61.Text = "Shared";
			// 
			// imageWindowingBar
			// 
			this.imageWindowingBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
			this.imageWindowingBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
			this.imageWindowingBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
			this.imageWindowingBar.AccessibleName = "bar_wlp";
			this.imageWindowingBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.imageWindowingBar.AutoOverflowEnabled = false;
			this.imageWindowingBar.BackgroundMouseOverStyle.Class = "";
			this.imageWindowingBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageWindowingBar.BackgroundStyle.Class = "";
			this.imageWindowingBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageWindowingBar.ContainerControlProcessDialogKey = true;
			this.imageWindowingBar.DialogLauncherAccessibleName = "launcher";
			this.imageWindowingBar.DialogLauncherVisible = true;
			this.imageWindowingBar.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageWindowingBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageWindowing,
            this.talreDex_MpItemContainer5});
			this.imageWindowingBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.imageWindowingBar.Location = new System.Drawing.Point(607, 0);
			this.imageWindowingBar.Name = "imageWindowingBar";
			this.imageWindowingBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageWindowingBar.Size = new System.Drawing.Size(126, 92);
			this.imageWindowingBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.imageWindowingBar.TabIndex = 5;
			this.imageWindowingBar.Tag = "bar.wlp";
			this.imageWindowingBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_wlp_text");
			this.imageWindowingBar.TitleStyle.Class = "";
			this.imageWindowingBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.imageWindowingBar.TitleStyleMouseOver.Class = "";
			this.imageWindowingBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// imageWindowing
			// 
			this.imageWindowing.AccessibleName = "img_wlp_windowingmode_mode";
			this.imageWindowing.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.wlp.windowingmode.mode.png");
			this.imageWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.imageWindowing.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageWindowing.Name = "imageWindowing";
			this.imageWindowing.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageWindowing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem45,
            this.presetLabel,
            this.talreDex_MpSmallButtonItem100,
            this.voiLutLabel,
            this.colorMapsLabel,
            this.grayscaleButton,
            this.dicomColorMap,
            this.talreDex_MpLabelItem10,
            this.talreDex_MpSmallButtonItem55,
            this.resetLabel2,
            this.originalWindowing,
            this.talreDex_MpSmallButtonItem7,
            this.roiWindowingModeButton});
			this.imageWindowing.SubItemsExpandWidth = 14;
			this.imageWindowing.Tag = "img.wlp.windowingmode.mode";
			this.imageWindowing.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.imageWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem45
			// 
			this.talreDex_MpSmallButtonItem45.AccessibleName = "img_wlp_windowingmode_mode";
			this.talreDex_MpSmallButtonItem45.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.wlp.windowingmode.mode.png");
			this.talreDex_MpSmallButtonItem45.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem45.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem45.Name = "talreDex_MpSmallButtonItem45";
			this.talreDex_MpSmallButtonItem45.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem45.Tag = "img.wlp.windowingmode.mode";
			this.talreDex_MpSmallButtonItem45.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpSmallButtonItem45, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// presetLabel
			// 
			this.presetLabel.AccessibleName = "img_wlp_preset_label";
			this.presetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.presetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.presetLabel.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
			this.presetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.presetLabel.Name = "presetLabel";
			this.presetLabel.PaddingBottom = 1;
			this.presetLabel.PaddingLeft = 10;
			this.presetLabel.PaddingTop = 1;
			this.presetLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.presetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.presetLabel.Tag = "img.wlp.preset.label";
			this.presetLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_preset_label_text");
			this.presetLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.wlp.preset.label.png");
			// 
			// talreDex_MpSmallButtonItem100
			// 
			this.talreDex_MpSmallButtonItem100.AccessibleName = "img_tissue_highlight";
			this.talreDex_MpSmallButtonItem100.BeginGroup = true;
			this.talreDex_MpSmallButtonItem100.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem100.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem100.Name = "talreDex_MpSmallButtonItem100";
			this.talreDex_MpSmallButtonItem100.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpSmallButtonItem100.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem101});
			this.talreDex_MpSmallButtonItem100.Tag = "img.tissue.highlight";
			this.talreDex_MpSmallButtonItem100.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_highlight_text");
			this.talreDex_MpSmallButtonItem100.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.highlight.png");
			this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)this.talreDex_MpSmallButtonItem100, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_highlight_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem101
			// 
			this.talreDex_MpSmallButtonItem101.AccessibleName = "img_tissue_highlight";
			this.talreDex_MpSmallButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.talreDex_MpSmallButtonItem101.Name = "talreDex_MpSmallButtonItem101";
			this.talreDex_MpSmallButtonItem101.Tag = "#share#.img.tissue.highlight";
			this.talreDex_MpSmallButtonItem101.Text = "Share";
			// 
			// voiLutLabel
			// 
			this.voiLutLabel.AccessibleName = "img_wlp_voi_lut_label";
			this.voiLutLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
			this.voiLutLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.voiLutLabel.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
			this.voiLutLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
			this.voiLutLabel.Name = "voiLutLabel";
			this.voiLutLabel.PaddingBottom = 1;
			this.voiLutLabel.PaddingLeft = 10;
			this.voiLutLabel.PaddingTop = 1;
			this.voiLutLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
		}
		#endregion component
	}
}
