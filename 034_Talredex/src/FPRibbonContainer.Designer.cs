using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Talredex
{
    public partial class FPRibbonContainer
    {
        void InitializeComponentPart3()
        {
            this.imgGeneralEnhanceSoft.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSoft.Tag = "img.general.enhance.Soft";
            this.imgGeneralEnhanceSoft.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Soft_text");
            this.imgGeneralEnhanceSoft.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.general.enhance.Soft.png");
            this.imgGeneralEnhanceNormal.AccessibleName = "img_general_enhance_Normal";
            this.imgGeneralEnhanceNormal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceNormal.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceNormal.Name = "imgGeneralEnhanceNormal";
            this.imgGeneralEnhanceNormal.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceNormal.Tag = "img.general.enhance.Normal";
            this.imgGeneralEnhanceNormal.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Normal_text");
            this.imgGeneralEnhanceNormal.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.general.enhance.Normal.png");
            this.imgGeneralEnhanceSharp.AccessibleName = "img_general_enhance_Sharp";
            this.imgGeneralEnhanceSharp.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharp.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharp.Name = "imgGeneralEnhanceSharp";
            this.imgGeneralEnhanceSharp.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharp.Tag = "img.general.enhance.Sharp";
            this.imgGeneralEnhanceSharp.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Sharp_text");
            this.imgGeneralEnhanceSharp.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.general.enhance.Sharp.png");
            this.imgGeneralEnhanceSharper.AccessibleName = "img_general_enhance_Sharper";
            this.imgGeneralEnhanceSharper.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharper.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharper.Name = "imgGeneralEnhanceSharper";
            this.imgGeneralEnhanceSharper.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharper.Tag = "img.general.enhance.Sharper";
            this.imgGeneralEnhanceSharper.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Sharper_text");
            this.imgGeneralEnhanceSharper.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.general.enhance.Sharper.png");
            this.talreDex_MpItemContainer13.AccessibleName = "talreDex_MpItemContainer13";
            this.talreDex_MpItemContainer13.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer13.BeginGroup = true;
            this.talreDex_MpItemContainer13.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer13.MpMultiLine = false;
            this.talreDex_MpItemContainer13.Name = "talreDex_MpItemContainer13";
            this.talreDex_MpItemContainer13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageShutter,
            this.resetAll});
            this.imageShutter.AccessibleName = "img_general_shutter";
            this.imageShutter.BeginGroup = true;
            this.imageShutter.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.shutter.png");
            this.imageShutter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageShutter.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageShutter.Name = "imageShutter";
            this.imageShutter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageShutter.Tag = "img.general.shutter";
            this.imageShutter.Text = LNGM.LanguageSupport.Instance.GetString("img_general_shutter_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(imageShutter, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_general_shutter_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.resetAll.AccessibleName = "img_general_reset_all";
            this.resetAll.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.reset.all.png");
            this.resetAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.resetAll.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetAll.Name = "resetAll";
            this.resetAll.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetAll.Tag = "img.general.reset.all";
            this.resetAll.Text = LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(resetAll, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpRibbonBar2.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar2.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar2.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar2.AccessibleName = "bar_print";
            this.talreDex_MpRibbonBar2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar2.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar2.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar2.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar2.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem9});
            this.talreDex_MpRibbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar2.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar2.Name = "talreDex_MpRibbonBar2";
            this.talreDex_MpRibbonBar2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar2.Size = new System.Drawing.Size(80, 89);
            this.talreDex_MpRibbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar2.TabIndex = 10;
            this.talreDex_MpRibbonBar2.Tag = "bar.print";
            this.talreDex_MpRibbonBar2.Text = LNGM.LanguageSupport.Instance.GetString("bar_print_text");
            this.talreDex_MpRibbonBar2.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar2.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpLargeButtonItem9.AccessibleName = "image_film_print";
            this.talreDex_MpLargeButtonItem9.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.film.print.png");
            this.talreDex_MpLargeButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem9.Name = "talreDex_MpLargeButtonItem9";
            this.talreDex_MpLargeButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem20});
            this.talreDex_MpLargeButtonItem9.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem9.Tag = "image.film.print";
            this.talreDex_MpLargeButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("image_film_print_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("image_film_print_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_print_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_print_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItem20.AccessibleName = "image_film_print";
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.Tag = "#share#.image.film.print";
            this.buttonItem20.Text = "Shared";
            this.graphicsTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar8);
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar7);
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar6);
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar3);
            this.graphicsTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicsTabPanel.Location = new System.Drawing.Point(0, 26);
            this.graphicsTabPanel.Name = "graphicsTabPanel";
            this.graphicsTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.graphicsTabPanel.Size = new System.Drawing.Size(852, 92);
            this.graphicsTabPanel.Style.Class = "";
            this.graphicsTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsTabPanel.StyleMouseDown.Class = "";
            this.graphicsTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsTabPanel.StyleMouseOver.Class = "";
            this.graphicsTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsTabPanel.TabIndex = 2;
            this.graphicsTabPanel.Visible = false;
            this.talreDex_MpRibbonBar8.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar8.AccessibleName = "bar_misc";
            this.talreDex_MpRibbonBar8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar8.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar8.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem27,
            this.talreDex_MpItemContainer16});
            this.talreDex_MpRibbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar8.Location = new System.Drawing.Point(439, 0);
            this.talreDex_MpRibbonBar8.Name = "talreDex_MpRibbonBar8";
            this.talreDex_MpRibbonBar8.Resolution =          UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar8.Size = new System.Drawing.Size(158, 89);
            this.talreDex_MpRibbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar8.TabIndex = 14;
            this.talreDex_MpRibbonBar8.Tag = "bar.misc";
            this.talreDex_MpRibbonBar8.Text = LNGM.LanguageSupport.Instance.GetString("bar_misc_text");
            this.talreDex_MpRibbonBar8.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar8.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpLargeButtonItem27.AccessibleName = "img_graphics_hideGraphics";
            this.talreDex_MpLargeButtonItem27.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.hideGraphics.png");
            this.talreDex_MpLargeButtonItem27.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem27.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem27.Name = "talreDex_MpLargeButtonItem27";
            this.talreDex_MpLargeButtonItem27.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.hideSystemGraphics});
            this.talreDex_MpLargeButtonItem27.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem27.Tag = "img.graphics.hideGraphics";
            this.talreDex_MpLargeButtonItem27.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem27, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.hideSystemGraphics.AccessibleName = "img_graphics_hideSystemGraphics";
            this.hideSystemGraphics.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.hideSystemGraphics.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideSystemGraphics.Name = "hideSystemGraphics";
            this.hideSystemGraphics.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideSystemGraphics.Tag = "img.graphics.hideSystemGraphics";
            this.hideSystemGraphics.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_text");
            this.hideSystemGraphics.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.graphics.hideSystemGraphics.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(hideSystemGraphics, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpItemContainer16.AccessibleName = "talreDex_MpItemContainer16";
            this.talreDex_MpItemContainer16.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer16.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer16.MpMultiLine = false;
            this.talreDex_MpItemContainer16.Name = "talreDex_MpItemContainer16";
            this.talreDex_MpItemContainer16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer17,
            this.talreDex_MpItemContainer18});
            this.talreDex_MpItemContainer17.AccessibleName = "talreDex_MpItemContainer17";
            this.talreDex_MpItemContainer17.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer17.BeginGroup = true;
            this.talreDex_MpItemContainer17.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer17.MpMultiLine = false;
            this.talreDex_MpItemContainer17.Name = "talreDex_MpItemContainer17";
            this.talreDex_MpItemContainer17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem14,
            this.talreDex_MpMediumButtonItem15});
            this.talreDex_MpMediumButtonItem14.AccessibleName = "img_graphics_deleteAllGraphics";
            this.talreDex_MpMediumButtonItem14.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.graphics.deleteAllGraphics.png");
            this.talreDex_MpMediumButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem14.Name = "talreDex_MpMediumButtonItem14";
            this.talreDex_MpMediumButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem14.Tag = "img.graphics.deleteAllGraphics";
            this.talreDex_MpMediumButtonItem14.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpMediumButtonItem15.AccessibleName = "img_graphics_hideAnnotations";
            this.talreDex_MpMediumButtonItem15.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.graphics.hideAnnotations.png");
            this.talreDex_MpMediumButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem15.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem15.Name = "talreDex_MpMediumButtonItem15";
            this.talreDex_MpMediumButtonItem15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.hideLocationReferebces});
            this.talreDex_MpMediumButtonItem15.Tag = "img.graphics.hideAnnotations";
            this.talreDex_MpMediumButtonItem15.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.hideLocationReferebces.AccessibleName = "img_graphics_hideLocationReferences";
            this.hideLocationReferebces.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.hideLocationReferebces.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideLocationReferebces.Name = "hideLocationReferebces";
            this.hideLocationReferebces.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.hideLocationReferebces.Tag = "img.graphics.hideLocationReferences";
            this.hideLocationReferebces.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_text");
            this.hideLocationReferebces.ImageIndex = 
            		Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType, "img.graphics.hideLocationReferences.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(hideLocationReferebces, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpItemContainer18.AccessibleName = "talreDex_MpItemContainer18";
            this.talreDex_MpItemContainer18.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer18.BeginGroup = true;
            this.talreDex_MpItemContainer18.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer18.MpMultiLine = false;
            this.talreDex_MpItemContainer18.Name = "talreDex_MpItemContainer18";
            this.talreDex_MpItemContainer18.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem16});
            this.talreDex_MpMediumButtonItem16.AccessibleName = "img_graphics_properties";
            this.talreDex_MpMediumButtonItem16.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.graphics.properties.png");
            this.talreDex_MpMediumButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem16.Name = "talreDex_MpMediumButtonItem16";
            this.talreDex_MpMediumButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem16.Tag = "img.graphics.properties";
            this.talreDex_MpMediumButtonItem16.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpRibbonBar7.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar7.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar7.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar7.AccessibleName = "bar_markers";
            this.talreDex_MpRibbonBar7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar7.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar7.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem20,
            this.talreDex_MpLargeButtonItem21});
            this.talreDex_MpRibbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar7.Location = new System.Drawing.Point(302, 0);
            this.talreDex_MpRibbonBar7.Name = "talreDex_MpRibbonBar7";
            this.talreDex_MpRibbonBar7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar7.Size = new System.Drawing.Size(137, 89);
            this.talreDex_MpRibbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar7.TabIndex = 13;
            this.talreDex_MpRibbonBar7.Tag = "bar.markers";
            this.talreDex_MpRibbonBar7.Text = LNGM.LanguageSupport.Instance.GetString("bar_markers_text");
            this.talreDex_MpRibbonBar7.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar7.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpLargeButtonItem20.AccessibleName = "img_graphics_text_mode";
            this.talreDex_MpLargeButtonItem20.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.text.mode.png");
            this.talreDex_MpLargeButtonItem20.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem20.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem20.Name = "talreDex_MpLargeButtonItem20";
            this.talreDex_MpLargeButtonItem20.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem20.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem20.Tag = "img.graphics.text.mode";
            this.talreDex_MpLargeButtonItem20.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem20, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem21.AccessibleName = "img_graphics_templatesDropDown_dropdownbase";
            this.talreDex_MpLargeButtonItem21.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.templatesDropDown.dropdownbase.png");
            this.talreDex_MpLargeButtonItem21.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem21.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem21.Name = "talreDex_MpLargeButtonItem21";
            this.talreDex_MpLargeButtonItem21.PopupWidth = 48;
            this.talreDex_MpLargeButtonItem21.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem89,
            this.talreDex_MpLargeButtonItem22,
            this.talreDex_MpLargeButtonItem23,
            this.talreDex_MpLargeButtonItem24,
            this.talreDex_MpLargeButtonItem25,
            this.talreDex_MpLargeButtonItem26});
            this.talreDex_MpLargeButtonItem21.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem21.Tag = "img.graphics.templatesDropDown.dropdownbase";
            this.talreDex_MpLargeButtonItem21.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_templatesDropDown_dropdownbase_text");
            this.talreDex_MpLargeButtonItem89.AccessibleName = "img_graphics_arrow_mode";
            this.talreDex_MpLargeButtonItem89.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.arrow.mode.png");
            this.talreDex_MpLargeButtonItem89.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem89.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem89.Name = "talreDex_MpLargeButtonItem89";
            this.talreDex_MpLargeButtonItem89.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem89.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem89.Tag = "img.graphics.arrow.mode";
            this.talreDex_MpLargeButtonItem89.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem89, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem22.AccessibleName = "img_graphics_ovalTemplateROI_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem22.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem22.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem22.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem22.Name = "talreDex_MpLargeButtonItem22";
            this.talreDex_MpLargeButtonItem22.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem22.Tag = "img.graphics.ovalTemplateROI.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem22.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem22, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem23.AccessibleName = "img_graphics_lineTemplate_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem23.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.lineTemplate.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem23.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem23.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem23.Name = "talreDex_MpLargeButtonItem23";
            this.talreDex_MpLargeButtonItem23.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem23.Tag = "img.graphics.lineTemplate.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem23.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem23, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem24.AccessibleName = "img_graphics_squareTemplateROI_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem24.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.squareTemplateROI.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem24.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem24.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem24.Name = "talreDex_MpLargeButtonItem24";
            this.talreDex_MpLargeButtonItem24.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem24.Tag = "img.graphics.squareTemplateROI.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem24.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem24, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem25.AccessibleName = "img_graphics_curveTemplate_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem25.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.curveTemplate.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem25.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem25.Name = "talreDex_MpLargeButtonItem25";
            this.talreDex_MpLargeButtonItem25.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem25.Tag = "img.graphics.curveTemplate.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem25.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem26.AccessibleName = "img_graphics_freehandTemplateROI_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem26.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.freehandTemplateROI.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem26.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem26.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem26.Name = "talreDex_MpLargeButtonItem26";
            this.talreDex_MpLargeButtonItem26.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem26.Tag = "img.graphics.freehandTemplateROI.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem26.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpRibbonBar6.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar6.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar6.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar6.AccessibleName = "bar_measurments";
            this.talreDex_MpRibbonBar6.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar6.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar6.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar6.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar6.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem10,
            this.talreDex_MpLargeButtonItem11,
            this.talreDex_MpItemContainer1});
            this.talreDex_MpRibbonBar6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar6.Location = new System.Drawing.Point(83, 0);
            this.talreDex_MpRibbonBar6.Name = "talreDex_MpRibbonBar6";
            this.talreDex_MpRibbonBar6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar6.Size = new System.Drawing.Size(219, 89);
            this.talreDex_MpRibbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar6.TabIndex = 12;
            this.talreDex_MpRibbonBar6.Tag = "bar.measurments";
            this.talreDex_MpRibbonBar6.Text = LNGM.LanguageSupport.Instance.GetString("bar_measurments_text");
            this.talreDex_MpRibbonBar6.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar6.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpLargeButtonItem10.AccessibleName = "img_graphics_lineMeasurement_mode";
            this.talreDex_MpLargeButtonItem10.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.lineMeasurement.mode.png");
            this.talreDex_MpLargeButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem10.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem10.Name = "talreDex_MpLargeButtonItem10";
            this.talreDex_MpLargeButtonItem10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem10.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem10.Tag = "img.graphics.lineMeasurement.mode";
            this.talreDex_MpLargeButtonItem10.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem10, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLargeButtonItem11.AccessibleName = "img_graphics_ovalMeasurement_mode";
            this.talreDex_MpLargeButtonItem11.ImageIndex = 
            		Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.ovalMeasurement.mode.png");
            this.talreDex_MpLargeButtonItem11.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem11.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem11.Name = "talreDex_MpLargeButtonItem11";
            this.talreDex_MpLargeButtonItem11.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem11.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem11.Tag = "img.graphics.ovalMeasurement.mode";
            this.talreDex_MpLargeButtonItem11.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem11, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpItemContainer1.AccessibleName = "talreDex_MpItemContainer1";
            this.talreDex_MpItemContainer1.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer1.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer1.MpMultiLine = false;
            this.talreDex_MpItemContainer1.Name = "talreDex_MpItemContainer1";
            this.talreDex_MpItemContainer1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer14,
            this.talreDex_MpItemContainer15});
            this.talreDex_MpItemContainer14.AccessibleName = "talreDex_MpItemContainer14";
            this.talreDex_MpItemContainer14.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer14.BeginGroup = true;
            this.talreDex_MpItemContainer14.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer14.MpMultiLine = false;
            this.talreDex_MpItemContainer14.Name = "talreDex_MpItemContainer14";
            this.talreDex_MpItemContainer14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem9,
            this.talreDex_MpMediumButtonItem10,
            this.talreDex_MpMediumButtonItem11});
            this.talreDex_MpMediumButtonItem9.AccessibleName = "img_graphics_squareMeasurement_mode";
            this.talreDex_MpMediumButtonItem9.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.graphics.squareMeasurement.mode.png");
            this.talreDex_MpMediumButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem9.Name = "talreDex_MpMediumButtonItem9";
            this.talreDex_MpMediumButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem9.Tag = "img.graphics.squareMeasurement.mode";
            this.talreDex_MpMediumButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpMediumButtonItem10.AccessibleName = "img_graphics_freehandMeasurement_mode";
            this.talreDex_MpMediumButtonItem10.ImageIndex = 
            		Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.graphics.freehandMeasurement.mode.png");
            this.talreDex_MpMediumButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem10.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem10.Name = "talreDex_MpMediumButtonItem10";
            this.talreDex_MpMediumButtonItem10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem10.Tag = "img.graphics.freehandMeasurement.mode";
            this.talreDex_MpMediumButtonItem10.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem10, new DevComponents.DotNetBar.SuperTooltipInfo(
                        LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_tooltip"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_footer"),
                        LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_body"),
                        null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
        }
    }
}
