/*
 * Sets up ribbon bars and their nested buttons with localized text, tooltips and image indices
 * chosen by resolution.
 */
using System.Collections.Generic;
using System.Resources;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Windows.Forms;
using System.Drawing;
using UPLib;
using System.Media;
using UILib;
namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {
        /// <summary>
        /// Each item field is dereferenced here, so every one must already be constructed before
        /// this call.
        /// </summary>
        private void InitializeComponentPart6()
        {
            // 
            // talreDex_MpMediumButtonItem143
            // 
            this.talreDex_MpMediumButtonItem143.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem143.Tag = @"img.bookmarks.get.prev";
            this.talreDex_MpMediumButtonItem143.Text = LNGM.LanguageSupport.Instance.GetString("img_bookmarks_get_prev_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem143, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_bookmarks_get_prev_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_prev_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_prev_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer97
            // 
            this.talreDex_MpItemContainer97.AccessibleName = "talreDex_MpItemContainer97";
            this.talreDex_MpItemContainer97.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer97.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer97.BeginGroup = true;
            this.talreDex_MpItemContainer97.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer97.MpMultiLine = false;
            this.talreDex_MpItemContainer97.Name = "talreDex_MpItemContainer97";
            this.talreDex_MpItemContainer97.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer97.SubItems.AddRange(new BaseItem[] {
            this.talreDex_MpMediumButtonItem156});
            // 
            // talreDex_MpMediumButtonItem156
            // 
            this.talreDex_MpMediumButtonItem156.AccessibleName = "img_bookmarks_get_next";
            this.talreDex_MpMediumButtonItem156.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.bookmarks.get.next.png");
            this.talreDex_MpMediumButtonItem156.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem156.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem156.Name = "talreDex_MpMediumButtonItem156";
            this.talreDex_MpMediumButtonItem156.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem156.Tag = @"img.bookmarks.get.next";
            this.talreDex_MpMediumButtonItem156.Text = LNGM.LanguageSupport.Instance.GetString("img_bookmarks_get_next_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem156, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_bookmarks_get_next_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_next_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_next_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsMiscBar
            // 
            this.graphicsMiscBar.BackgroundMouseOverStyle.Class = "";
            this.graphicsMiscBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMiscBar.BackgroundStyle.Class = "";
            this.graphicsMiscBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMiscBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.graphicsMiscBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.graphicsMiscBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.graphicsMiscBar.AccessibleName = "bar_misc";
            this.graphicsMiscBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.graphicsMiscBar.AutoOverflowEnabled = false;
            this.graphicsMiscBar.ContainerControlProcessDialogKey = true;
            this.graphicsMiscBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.graphicsMiscBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsHide,
            this.talreDex_MpItemContainer27});
            this.graphicsMiscBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.graphicsMiscBar.Location = new System.Drawing.Point(955, 0);
            this.graphicsMiscBar.Name = "graphicsMiscBar";
            this.graphicsMiscBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsMiscBar.Size = new System.Drawing.Size(116, 92);
            this.graphicsMiscBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsMiscBar.TabIndex = 8;
            this.graphicsMiscBar.Tag = "bar.misc";
            this.graphicsMiscBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_misc_text");
            this.graphicsMiscBar.TitleStyle.Class = "";
            this.graphicsMiscBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMiscBar.TitleStyleMouseOver.Class = "";
            this.graphicsMiscBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // graphicsHide
            // 
            this.graphicsHide.AccessibleName = "img_graphics_hideGraphics";
            this.graphicsHide.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.hideGraphics.png");
            this.graphicsHide.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsHide.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsHide.Name = "graphicsHide";
            this.graphicsHide.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsHide.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem49,
            this.hideSystemGraphics,
            this.talreDex_MpSmallButtonItem108,
            this.talreDex_MpSmallButtonItem109,
            this.talreDex_MpSmallButtonItem110});
            this.graphicsHide.SubItemsExpandWidth = 14;
            this.graphicsHide.Tag = "img.graphics.hideGraphics";
            this.graphicsHide.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsHide, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem49
            // 
            this.talreDex_MpSmallButtonItem49.AccessibleName = "img_graphics_hideGraphics";
            this.talreDex_MpSmallButtonItem49.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideGraphics.png");
            this.talreDex_MpSmallButtonItem49.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem49.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem49.Name = "talreDex_MpSmallButtonItem49";
            this.talreDex_MpSmallButtonItem49.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem49.Tag = "img.graphics.hideGraphics";
            this.talreDex_MpSmallButtonItem49.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem49, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // hideSystemGraphics
            // 
            this.hideSystemGraphics.AccessibleName = "img_graphics_hideSystemGraphics";
            this.hideSystemGraphics.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.hideSystemGraphics.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideSystemGraphics.Name = "hideSystemGraphics";
            this.hideSystemGraphics.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideSystemGraphics.Tag = "img.graphics.hideSystemGraphics";
            this.hideSystemGraphics.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_text");
            this.hideSystemGraphics.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideSystemGraphics.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.hideSystemGraphics, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem108
            // 
            this.talreDex_MpSmallButtonItem108.AccessibleName = "img_graphics_hideAnnotations";
            this.talreDex_MpSmallButtonItem108.BeginGroup = true;
            this.talreDex_MpSmallButtonItem108.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideAnnotations.png");
            this.talreDex_MpSmallButtonItem108.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem108.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem108.Name = "talreDex_MpSmallButtonItem108";
            this.talreDex_MpSmallButtonItem108.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem108.Tag = "img.graphics.hideAnnotations";
            this.talreDex_MpSmallButtonItem108.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem108, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem109
            // 
            this.talreDex_MpSmallButtonItem109.AccessibleName = "img_graphics_hideLocationReferences";
            this.talreDex_MpSmallButtonItem109.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem109.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem109.Name = "talreDex_MpSmallButtonItem109";
            this.talreDex_MpSmallButtonItem109.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem109.Tag = "img.graphics.hideLocationReferences";
            this.talreDex_MpSmallButtonItem109.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_text");
            this.talreDex_MpSmallButtonItem109.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideLocationReferences.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem109, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem110
            // 
            this.talreDex_MpSmallButtonItem110.AccessibleName = "img_graphics_hideTechnicalReferences";
            this.talreDex_MpSmallButtonItem110.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem110.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem110.Name = "talreDex_MpSmallButtonItem110";
            this.talreDex_MpSmallButtonItem110.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem110.Tag = "img.graphics.hideTechnicalReferences";
            this.talreDex_MpSmallButtonItem110.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideTechnicalReferences_text");
            this.talreDex_MpSmallButtonItem110.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideTechnicalReferences.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem110, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideTechnicalReferences_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideTechnicalReferences_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideTechnicalReferences_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer27
            // 
            this.talreDex_MpItemContainer27.AccessibleName = "talreDex_MpItemContainer27";
            this.talreDex_MpItemContainer27.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer27.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer27.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer27.MpMultiLine = false;
            this.talreDex_MpItemContainer27.Name = "talreDex_MpItemContainer27";
            this.talreDex_MpItemContainer27.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer28,
            this.talreDex_MpItemContainer29});
            // 
            // talreDex_MpItemContainer28
            // 
            this.talreDex_MpItemContainer28.AccessibleName = "talreDex_MpItemContainer28";
            this.talreDex_MpItemContainer28.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer28.BeginGroup = true;
            this.talreDex_MpItemContainer28.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer28.MpMultiLine = false;
            this.talreDex_MpItemContainer28.Name = "talreDex_MpItemContainer28";
            this.talreDex_MpItemContainer28.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsDeleteAll});
            // 
            // graphicsDeleteAll
            // 
            this.graphicsDeleteAll.AccessibleName = "img_graphics_deleteAllGraphics";
            this.graphicsDeleteAll.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.deleteAllGraphics.png");
            this.graphicsDeleteAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.graphicsDeleteAll.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsDeleteAll.Name = "graphicsDeleteAll";
            this.graphicsDeleteAll.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsDeleteAll.Tag = "img.graphics.deleteAllGraphics";
            this.graphicsDeleteAll.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsDeleteAll, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer29
            // 
            this.talreDex_MpItemContainer29.AccessibleName = "talreDex_MpItemContainer29";
            this.talreDex_MpItemContainer29.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer29.BeginGroup = true;
            this.talreDex_MpItemContainer29.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer29.MpMultiLine = false;
            this.talreDex_MpItemContainer29.Name = "talreDex_MpItemContainer29";
            this.talreDex_MpItemContainer29.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsProperties});
            // 
            // graphicsProperties
            // 
            this.graphicsProperties.AccessibleName = "img_graphics_properties";
            this.graphicsProperties.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.properties.png");
            this.graphicsProperties.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.graphicsProperties.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsProperties.Name = "graphicsProperties";
            this.graphicsProperties.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsProperties.Tag = "img.graphics.properties";
            this.graphicsProperties.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsProperties, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsSpineBar
            // 
            this.graphicsSpineBar.BackgroundMouseOverStyle.Class = "";
            this.graphicsSpineBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsSpineBar.BackgroundStyle.Class = "";
            this.graphicsSpineBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsSpineBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.graphicsSpineBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.graphicsSpineBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.graphicsSpineBar.AccessibleName = "bar_spine";
            this.graphicsSpineBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.graphicsSpineBar.AutoOverflowEnabled = false;
            this.graphicsSpineBar.ContainerControlProcessDialogKey = true;
            this.graphicsSpineBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.graphicsSpineBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsSpineLabeling});
            this.graphicsSpineBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.graphicsSpineBar.Location = new System.Drawing.Point(890, 0);
            this.graphicsSpineBar.Name = "graphicsSpineBar";
            this.graphicsSpineBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsSpineBar.Size = new System.Drawing.Size(65, 92);
            this.graphicsSpineBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsSpineBar.TabIndex = 7;
            this.graphicsSpineBar.Tag = "bar.spine";
            this.graphicsSpineBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_spine_text");
            this.graphicsSpineBar.TitleStyle.Class = "";
            this.graphicsSpineBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsSpineBar.TitleStyleMouseOver.Class = "";
            this.graphicsSpineBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // graphicsSpineLabeling
            // 
            this.graphicsSpineLabeling.AccessibleName = "img_graphics_spineLabel_mode";
            this.graphicsSpineLabeling.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.spineLabel.mode.png");
            this.graphicsSpineLabeling.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsSpineLabeling.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsSpineLabeling.Name = "graphicsSpineLabeling";
            this.graphicsSpineLabeling.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsSpineLabeling.SubItemsExpandWidth = 14;
            this.graphicsSpineLabeling.Tag = "img.graphics.spineLabel.mode";
            this.graphicsSpineLabeling.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_spineLabel_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsSpineLabeling, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_spineLabel_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_spineLabel_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_spineLabel_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar7
            // 
            this.talreDex_MpRibbonBar7.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar7.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar7.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar7.AccessibleName = "bar_graphics_orthopedic_measurements";
            this.talreDex_MpRibbonBar7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar7.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar7.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem22,
            this.talreDex_MpLargeButtonItem85});
            this.talreDex_MpRibbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar7.Location = new System.Drawing.Point(738, 0);
            this.talreDex_MpRibbonBar7.Name = "talreDex_MpRibbonBar7";
            this.talreDex_MpRibbonBar7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar7.Size = new System.Drawing.Size(152, 92);
            this.talreDex_MpRibbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar7.TabIndex = 9;
            this.talreDex_MpRibbonBar7.Tag = "bar.graphics.orthopedic.measurements";
            this.talreDex_MpRibbonBar7.Text = LNGM.LanguageSupport.Instance.GetString("bar_graphics_orthopedic_measurements_text");
            this.talreDex_MpRibbonBar7.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem22
            // 
            this.talreDex_MpLargeButtonItem22.AccessibleName = "img_graphics_cobbAngle_mode";
            this.talreDex_MpLargeButtonItem22.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.cobbAngle.mode.png");
            this.talreDex_MpLargeButtonItem22.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem22.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem22.Name = "talreDex_MpLargeButtonItem22";
            this.talreDex_MpLargeButtonItem22.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem63,
            this.cobbAngleMulti});
            this.talreDex_MpLargeButtonItem22.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem22.Tag = "img.graphics.cobbAngle.mode";
            this.talreDex_MpLargeButtonItem22.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem22, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem63
            // 
            this.talreDex_MpSmallButtonItem63.AccessibleName = "img_graphics_cobbAngle_mode";
            this.talreDex_MpSmallButtonItem63.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.cobbAngle.mode.png");
            this.talreDex_MpSmallButtonItem63.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem63.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem63.Name = "talreDex_MpSmallButtonItem63";
            this.talreDex_MpSmallButtonItem63.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem63.Tag = "img.graphics.cobbAngle.mode";
            this.talreDex_MpSmallButtonItem63.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem63, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // cobbAngleMulti
            // 
            this.cobbAngleMulti.AccessibleName = "img_graphics_cobbAngle_multiLine";
            this.cobbAngleMulti.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.cobbAngleMulti.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.cobbAngleMulti.Name = "cobbAngleMulti";
            this.cobbAngleMulti.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.cobbAngleMulti.Tag = "img.graphics.cobbAngle.multiLine";
            this.cobbAngleMulti.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_multiLine_text");
            this.cobbAngleMulti.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.cobbAngle.multiLine.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.cobbAngleMulti, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_multiLine_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_multiLine_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_multiLine_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem85
            // 
            this.talreDex_MpLargeButtonItem85.AccessibleName = "img_graphics_orthopedic_dropdownbase";
            this.talreDex_MpLargeButtonItem85.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.orthopedic.dropdownbase.png");
            this.talreDex_MpLargeButtonItem85.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem85.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem85.Name = "talreDex_MpLargeButtonItem85";
            this.talreDex_MpLargeButtonItem85.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem111,
            this.talreDex_MpLargeButtonItem13,
            this.talreDex_MpLargeButtonItem90});
            this.talreDex_MpLargeButtonItem85.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem85.Tag = "img.graphics.orthopedic.dropdownbase";
            this.talreDex_MpLargeButtonItem85.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_orthopedic_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem85, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_orthopedic_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_orthopedic_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_orthopedic_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem111
            // 
            this.talreDex_MpLargeButtonItem111.AccessibleName = "img_graphics_gonometry_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem111.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.gonometry.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem111.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem111.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem111.Name = "talreDex_MpLargeButtonItem111";
            this.talreDex_MpLargeButtonItem111.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem111.Tag = "img.graphics.gonometry.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem111.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_gonometry_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem111, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_gonometry_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_gonometry_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_gonometry_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem13
            // 
            this.talreDex_MpLargeButtonItem13.AccessibleName = "img_graphics_coxometry_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem13.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.coxometry.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem13.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem13.Name = "talreDex_MpLargeButtonItem13";
            this.talreDex_MpLargeButtonItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem13.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem13.Tag = "img.graphics.coxometry.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem13.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_coxometry_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem13, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_coxometry_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_coxometry_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_coxometry_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem90
            // 
            this.talreDex_MpLargeButtonItem90.AccessibleName = "img_graphics_pelvis_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem90.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.pelvis.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem90.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem90.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem90.Name = "talreDex_MpLargeButtonItem90";
            this.talreDex_MpLargeButtonItem90.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem90.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem90.Tag = "img.graphics.pelvis.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem90.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_pelvis_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem90, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_pelvis_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_pelvis_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_pelvis_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsMarkersBar
            // 
            this.graphicsMarkersBar.BackgroundMouseOverStyle.Class = "";
            this.graphicsMarkersBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMarkersBar.BackgroundStyle.Class = "";
            this.graphicsMarkersBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMarkersBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.graphicsMarkersBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.graphicsMarkersBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.graphicsMarkersBar.AccessibleName = "bar_markers";
            this.graphicsMarkersBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.graphicsMarkersBar.AutoOverflowEnabled = false;
            this.graphicsMarkersBar.ContainerControlProcessDialogKey = true;
            this.graphicsMarkersBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.graphicsMarkersBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.graphicsText,
            this.graphicsTemplatesDropDown});
            this.graphicsMarkersBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.graphicsMarkersBar.Location = new System.Drawing.Point(601, 0);
            this.graphicsMarkersBar.Name = "graphicsMarkersBar";
            this.graphicsMarkersBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsMarkersBar.Size = new System.Drawing.Size(137, 92);
            this.graphicsMarkersBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsMarkersBar.TabIndex = 6;
            this.graphicsMarkersBar.Tag = "bar.markers";
            this.graphicsMarkersBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_markers_text");
            this.graphicsMarkersBar.TitleStyle.Class = "";
            this.graphicsMarkersBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsMarkersBar.TitleStyleMouseOver.Class = "";
            this.graphicsMarkersBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // graphicsText
            // 
            this.graphicsText.AccessibleName = "img_graphics_text_mode";
            this.graphicsText.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.text.mode.png");
            this.graphicsText.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsText.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsText.Name = "graphicsText";
            this.graphicsText.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsText.SubItemsExpandWidth = 14;
            this.graphicsText.Tag = "img.graphics.text.mode";
            this.graphicsText.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsText, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsTemplatesDropDown
            // 
            this.graphicsTemplatesDropDown.AccessibleName = "img_graphics_templatesDropDown_dropdownbase";
            this.graphicsTemplatesDropDown.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.templatesDropDown.dropdownbase.png");
            this.graphicsTemplatesDropDown.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsTemplatesDropDown.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsTemplatesDropDown.Name = "graphicsTemplatesDropDown";
            this.graphicsTemplatesDropDown.PopupWidth = 48;
            this.graphicsTemplatesDropDown.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsTemplatesDropDown.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem89,
            this.graphicsOvalTemplateROI,
            this.graphicsLineTemplateROI,
            this.graphicsSqaureTemplateROI,
            this.graphicsCurveTemplateROI,
            this.graphicsFreehandTemplateROI});
            this.graphicsTemplatesDropDown.SubItemsExpandWidth = 14;
            this.graphicsTemplatesDropDown.Tag = "img.graphics.templatesDropDown.dropdownbase";
            this.graphicsTemplatesDropDown.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_templatesDropDown_dropdownbase_text");
            // 
            // talreDex_MpLargeButtonItem89
            // 
            this.talreDex_MpLargeButtonItem89.AccessibleName = "img_graphics_arrow_mode";
            this.talreDex_MpLargeButtonItem89.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.arrow.mode.png");
            this.talreDex_MpLargeButtonItem89.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem89.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem89.Name = "talreDex_MpLargeButtonItem89";
            this.talreDex_MpLargeButtonItem89.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem89.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem89.Tag = "img.graphics.arrow.mode";
            this.talreDex_MpLargeButtonItem89.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem89, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsOvalTemplateROI
            // 
            this.graphicsOvalTemplateROI.AccessibleName = "img_graphics_ovalTemplateROI_dropdownitem_mode";
            this.graphicsOvalTemplateROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
            this.graphicsOvalTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsOvalTemplateROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsOvalTemplateROI.Name = "graphicsOvalTemplateROI";
            this.graphicsOvalTemplateROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsOvalTemplateROI.Tag = "img.graphics.ovalTemplateROI.dropdownitem.mode";
            this.graphicsOvalTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsOvalTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsLineTemplateROI
            // 
            this.graphicsLineTemplateROI.AccessibleName = "img_graphics_lineTemplate_dropdownitem_mode";
            this.graphicsLineTemplateROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.lineTemplate.dropdownitem.mode.png");
            this.graphicsLineTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsLineTemplateROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLineTemplateROI.Name = "graphicsLineTemplateROI";
            this.graphicsLineTemplateROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsLineTemplateROI.Tag = "img.graphics.lineTemplate.dropdownitem.mode";
            this.graphicsLineTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsLineTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsSqaureTemplateROI
            // 
            this.graphicsSqaureTemplateROI.AccessibleName = "img_graphics_squareTemplateROI_dropdownitem_mode";
            this.graphicsSqaureTemplateROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.squareTemplateROI.dropdownitem.mode.png");
            this.graphicsSqaureTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsSqaureTemplateROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsSqaureTemplateROI.Name = "graphicsSqaureTemplateROI";
            this.graphicsSqaureTemplateROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsSqaureTemplateROI.Tag = "img.graphics.squareTemplateROI.dropdownitem.mode";
            this.graphicsSqaureTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsSqaureTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsCurveTemplateROI
            // 
            this.graphicsCurveTemplateROI.AccessibleName = "img_graphics_curveTemplate_dropdownitem_mode";
            this.graphicsCurveTemplateROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.curveTemplate.dropdownitem.mode.png");
            this.graphicsCurveTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsCurveTemplateROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCurveTemplateROI.Name = "graphicsCurveTemplateROI";
            this.graphicsCurveTemplateROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsCurveTemplateROI.Tag = "img.graphics.curveTemplate.dropdownitem.mode";
            this.graphicsCurveTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsCurveTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsFreehandTemplateROI
            // 
            this.graphicsFreehandTemplateROI.AccessibleName = "img_graphics_freehandTemplateROI_dropdownitem_mode";
            this.graphicsFreehandTemplateROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.freehandTemplateROI.dropdownitem.mode.png");
            this.graphicsFreehandTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.graphicsFreehandTemplateROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsFreehandTemplateROI.Name = "graphicsFreehandTemplateROI";
            this.graphicsFreehandTemplateROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.graphicsFreehandTemplateROI.Tag = "img.graphics.freehandTemplateROI.dropdownitem.mode";
            this.graphicsFreehandTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.graphicsFreehandTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // graphicsMeasurementsBar
            // 
            this.graphicsMeasurementsBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
        }
    }
}
