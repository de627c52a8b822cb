using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using UPLib;
using LNGM;

namespace Talredex
{
  public partial class RibbonContainer 
  {
    private void InitializeComponentPart27()
    {
        // 
        // wnD_MpRibbonBar16
        // 
        this.wnD_MpRibbonBar16.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem24,
            this.wnD_MpLargeButtonItem42,
            this.wnD_MpLargeButtonItem76,
            this.wnD_MpLargeButtonItem77,
            this.wnD_MpLargeButtonItem25,
            this.wnD_MpLargeButtonItem26,
            this.wnD_MpLargeButtonItem27,
            this.wnD_MpLargeButtonItem28,
            this.wnD_MpLargeButtonItem29,
            this.wnD_MpLargeButtonItem30,
            this.wnD_MpLargeButtonItem88,
            this.wnD_MpLargeButtonItem101});
        this.wnD_MpRibbonBar16.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.wnD_MpRibbonBar16.Location = new System.Drawing.Point(339, 0);
        this.wnD_MpRibbonBar16.Name = "wnD_MpRibbonBar16";
        this.wnD_MpRibbonBar16.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpRibbonBar16.Size = new System.Drawing.Size(726, 92);
        this.wnD_MpRibbonBar16.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wnD_MpRibbonBar16.TabIndex = 0;
        this.wnD_MpRibbonBar16.Tag = "bar.mark.plaque";
        this.wnD_MpRibbonBar16.Text = LanguageSupport.Instance.GetString("bar_mark_plaque_text");
        // 
        // 
        // 
        this.wnD_MpRibbonBar16.TitleStyle.Class = "";
        this.wnD_MpRibbonBar16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.wnD_MpRibbonBar16.TitleStyleMouseOver.Class = "";
        this.wnD_MpRibbonBar16.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // wnD_MpLargeButtonItem24
        // 
        this.wnD_MpLargeButtonItem24.AccessibleName = "img_tissue_highlight_toggle";
        this.wnD_MpLargeButtonItem24.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.highlight.toggle.png");
        this.wnD_MpLargeButtonItem24.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem24.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem24.Name = "wnD_MpLargeButtonItem24";
        this.wnD_MpLargeButtonItem24.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem24.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem24.Tag = "img.tissue.highlight.toggle&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem24, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_highlight_toggle_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_toggle_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_toggle_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem42
        // 
        this.wnD_MpLargeButtonItem42.AccessibleName = "img_tissue_roi_dropdownbase";
        this.wnD_MpLargeButtonItem42.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.roi.dropdownbase.png");
        this.wnD_MpLargeButtonItem42.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem42.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem42.Name = "wnD_MpLargeButtonItem42";
        this.wnD_MpLargeButtonItem42.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem21});
        this.wnD_MpLargeButtonItem42.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem42.Tag = "img.tissue.roi.dropdownbase";
        this.wnD_MpLargeButtonItem42.Text = LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem42, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem21
        // 
        this.buttonItem21.AccessibleName = "img_tissue_roi_dropdownbase";
        this.buttonItem21.Name = "buttonItem21";
        this.buttonItem21.Tag = "#share#.img.tissue.roi.dropdownbase";
        this.buttonItem21.Text = "Shared";
        // 
        // wnD_MpLargeButtonItem76
        // 
        this.wnD_MpLargeButtonItem76.AccessibleName = "img_ccs_erase";
        this.wnD_MpLargeButtonItem76.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.erase.png");
        this.wnD_MpLargeButtonItem76.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem76.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem76.Name = "wnD_MpLargeButtonItem76";
        this.wnD_MpLargeButtonItem76.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem76.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem76.Tag = "img.ccs.erase";
        this.wnD_MpLargeButtonItem76.Text = LanguageSupport.Instance.GetString("img_ccs_erase_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem76, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_erase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_erase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_erase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem77
        // 
        this.wnD_MpLargeButtonItem77.AccessibleName = "img_tissue_reset";
        this.wnD_MpLargeButtonItem77.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.reset.png");
        this.wnD_MpLargeButtonItem77.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem77.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem77.Name = "wnD_MpLargeButtonItem77";
        this.wnD_MpLargeButtonItem77.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem77.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3});
        this.wnD_MpLargeButtonItem77.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem77.Tag = "img.tissue.reset";
        this.wnD_MpLargeButtonItem77.Text = LanguageSupport.Instance.GetString("img_tissue_reset_text");
        // 
        // buttonItem3
        // 
        this.buttonItem3.AccessibleName = "img_tissue_reset";
        this.buttonItem3.Name = "buttonItem3";
        this.buttonItem3.Tag = "#share#.img.tissue.reset";
        this.buttonItem3.Text = "Shared";
        // 
        // wnD_MpLargeButtonItem25
        // 
        this.wnD_MpLargeButtonItem25.AccessibleName = "img_ccs_lma";
        this.wnD_MpLargeButtonItem25.BeginGroup = true;
        this.wnD_MpLargeButtonItem25.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lma.png");
        this.wnD_MpLargeButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem25.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem25.Name = "wnD_MpLargeButtonItem25";
        this.wnD_MpLargeButtonItem25.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem25.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem25.Tag = "img.ccs.lma";
        this.wnD_MpLargeButtonItem25.Text = LanguageSupport.Instance.GetString("img_ccs_lma_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lma_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lma_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lma_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem26
        // 
        this.wnD_MpLargeButtonItem26.AccessibleName = "img_ccs_lad";
        this.wnD_MpLargeButtonItem26.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lad.png");
        this.wnD_MpLargeButtonItem26.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem26.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem26.Name = "wnD_MpLargeButtonItem26";
        this.wnD_MpLargeButtonItem26.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem26.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem26.Tag = "img.ccs.lad";
        this.wnD_MpLargeButtonItem26.Text = LanguageSupport.Instance.GetString("img_ccs_lad_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lad_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lad_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lad_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem27
        // 
        this.wnD_MpLargeButtonItem27.AccessibleName = "img_ccs_lcx";
        this.wnD_MpLargeButtonItem27.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lcx.png");
        this.wnD_MpLargeButtonItem27.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem27.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem27.Name = "wnD_MpLargeButtonItem27";
        this.wnD_MpLargeButtonItem27.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem27.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem27.Tag = "img.ccs.lcx";
        this.wnD_MpLargeButtonItem27.Text = LanguageSupport.Instance.GetString("img_ccs_lcx_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem27, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lcx_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lcx_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lcx_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem28
        // 
        this.wnD_MpLargeButtonItem28.AccessibleName = "img_ccs_rca";
        this.wnD_MpLargeButtonItem28.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.rca.png");
        this.wnD_MpLargeButtonItem28.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem28.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem28.Name = "wnD_MpLargeButtonItem28";
        this.wnD_MpLargeButtonItem28.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem28.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem28.Tag = "img.ccs.rca";
        this.wnD_MpLargeButtonItem28.Text = LanguageSupport.Instance.GetString("img_ccs_rca_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem28, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_rca_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_rca_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_rca_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem29
        // 
        this.wnD_MpLargeButtonItem29.AccessibleName = "img_ccs_pda";
        this.wnD_MpLargeButtonItem29.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.pda.png");
        this.wnD_MpLargeButtonItem29.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem29.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem29.Name = "wnD_MpLargeButtonItem29";
        this.wnD_MpLargeButtonItem29.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem29.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem29.Tag = "img.ccs.pda";
        this.wnD_MpLargeButtonItem29.Text = LanguageSupport.Instance.GetString("img_ccs_pda_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem29, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_pda_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_pda_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_pda_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem30
        // 
        this.wnD_MpLargeButtonItem30.AccessibleName = "img_ccs_other";
        this.wnD_MpLargeButtonItem30.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.other.png");
        this.wnD_MpLargeButtonItem30.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem30.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem30.Name = "wnD_MpLargeButtonItem30";
        this.wnD_MpLargeButtonItem30.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem30.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem30.Tag = "img.ccs.other";
        this.wnD_MpLargeButtonItem30.Text = LanguageSupport.Instance.GetString("img_ccs_other_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem30, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_other_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_other_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_other_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem88
        // 
        this.wnD_MpLargeButtonItem88.AccessibleName = "img_ccs_report";
        this.wnD_MpLargeButtonItem88.BeginGroup = true;
        this.wnD_MpLargeButtonItem88.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.report.png");
        this.wnD_MpLargeButtonItem88.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem88.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem88.Name = "wnD_MpLargeButtonItem88";
        this.wnD_MpLargeButtonItem88.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem88.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem88.Tag = "img.ccs.report";
        this.wnD_MpLargeButtonItem88.Text = LanguageSupport.Instance.GetString("img_ccs_report_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem88, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_report_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_report_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_report_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem101
        // 
        this.wnD_MpLargeButtonItem101.AccessibleName = "img_tissue_contour";
        this.wnD_MpLargeButtonItem101.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.contour.png");
        this.wnD_MpLargeButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem101.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem101.Name = "wnD_MpLargeButtonItem101";
        this.wnD_MpLargeButtonItem101.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem101.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem101.Tag = "img.tissue.contour&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem101, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_contour_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // ribbonBar11
        // 
        this.ribbonBar11.AutoOverflowEnabled = false;
        this.ribbonBar11.AutoSizeItems = false;
        // 
        // 
        // 
        this.ribbonBar11.BackgroundMouseOverStyle.Class = "";
        this.ribbonBar11.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.ribbonBar11.BackgroundStyle.Class = "";
        this.ribbonBar11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar11.ContainerControlProcessDialogKey = true;
        this.ribbonBar11.Dock = System.Windows.Forms.DockStyle.Left;
        this.ribbonBar11.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.ribbonBar11.Location = new System.Drawing.Point(298, 0);
        this.ribbonBar11.Name = "ribbonBar11";
        this.ribbonBar11.Size = new System.Drawing.Size(41, 92);
        this.ribbonBar11.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.ribbonBar11.TabIndex = 5;
        this.ribbonBar11.Text = "ribbonBar43";
        // 
        // 
        // 
        this.ribbonBar11.TitleStyle.Class = "";
        this.ribbonBar11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.ribbonBar11.TitleStyleMouseOver.Class = "";
        this.ribbonBar11.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar11.TitleVisible = false;
        // 
        // wnD_MpRibbonBar30
        // 
        this.wnD_MpRibbonBar30.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
        this.wnD_MpRibbonBar30.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
        this.wnD_MpRibbonBar30.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
        this.wnD_MpRibbonBar30.AccessibleName = "scn_bar";
        this.wnD_MpRibbonBar30.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.wnD_MpRibbonBar30.AutoOverflowEnabled = false;
        this.wnD_MpRibbonBar30.BackColor = System.Drawing.SystemColors.Control;
        // 
        // 
        // 
        this.wnD_MpRibbonBar30.BackgroundMouseOverStyle.Class = "";
        this.wnD_MpRibbonBar30.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.wnD_MpRibbonBar30.BackgroundStyle.Class = "";
        this.wnD_MpRibbonBar30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.wnD_MpRibbonBar30.ContainerControlProcessDialogKey = true;
        this.wnD_MpRibbonBar30.Dock = System.Windows.Forms.DockStyle.Left;
        this.wnD_MpRibbonBar30.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem35,
            this.wnD_MpLargeButtonItem43,
            this.wnD_MpLargeButtonItem44,
            this.wnD_MpItemContainer83,
            this.wnD_MpItemContainer47});
        this.wnD_MpRibbonBar30.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.wnD_MpRibbonBar30.Location = new System.Drawing.Point(3, 0);
        this.wnD_MpRibbonBar30.Name = "wnD_MpRibbonBar30";
        this.wnD_MpRibbonBar30.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpRibbonBar30.Size = new System.Drawing.Size(295, 92);
        this.wnD_MpRibbonBar30.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wnD_MpRibbonBar30.TabIndex = 11;
        this.wnD_MpRibbonBar30.Tag = "scn.bar";
        this.wnD_MpRibbonBar30.Text = LanguageSupport.Instance.GetString("scn_bar_text");
        // 
        // 
        // 
        this.wnD_MpRibbonBar30.TitleStyle.Class = "";
        this.wnD_MpRibbonBar30.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.wnD_MpRibbonBar30.TitleStyleMouseOver.Class = "";
        this.wnD_MpRibbonBar30.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // wnD_MpLargeButtonItem35
        // 
        this.wnD_MpLargeButtonItem35.AccessibleName = "scn_confirm";
        this.wnD_MpLargeButtonItem35.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.confirm.png");
        this.wnD_MpLargeButtonItem35.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem35.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.wnD_MpLargeButtonItem35.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem35.Name = "wnD_MpLargeButtonItem35";
        this.wnD_MpLargeButtonItem35.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem32});
        this.wnD_MpLargeButtonItem35.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem35.Tag = "scn.confirm&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem35, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem32
        // 
        this.buttonItem32.AccessibleName = "scn_confirm";
        this.buttonItem32.Name = "buttonItem32";
        this.buttonItem32.Tag = "#share#.scn.confirm";
        this.buttonItem32.Text = "share";
        // 
        // wnD_MpLargeButtonItem43
        // 
        this.wnD_MpLargeButtonItem43.AccessibleName = "scn_dismiss";
        this.wnD_MpLargeButtonItem43.BeginGroup = true;
        this.wnD_MpLargeButtonItem43.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.dismiss.png");
        this.wnD_MpLargeButtonItem43.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem43.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.wnD_MpLargeButtonItem43.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem43.Name = "wnD_MpLargeButtonItem43";
        this.wnD_MpLargeButtonItem43.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem34});
        this.wnD_MpLargeButtonItem43.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem43.Tag = "scn.dismiss&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem43, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem34
        // 
        this.buttonItem34.AccessibleName = "scn_dismiss";
        this.buttonItem34.Name = "buttonItem34";
        this.buttonItem34.Tag = "#share#.scn.dismiss";
        this.buttonItem34.Text = "share";
        // 
        // wnD_MpLargeButtonItem44
        // 
        this.wnD_MpLargeButtonItem44.AccessibleName = "scn_pma";
        this.wnD_MpLargeButtonItem44.BeginGroup = true;
        this.wnD_MpLargeButtonItem44.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
        this.wnD_MpLargeButtonItem44.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem44.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.wnD_MpLargeButtonItem44.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem44.Name = "wnD_MpLargeButtonItem44";
        this.wnD_MpLargeButtonItem44.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem44.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem44.Tag = "scn.pma&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem44, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpItemContainer83
        // 
        this.wnD_MpItemContainer83.AccessibleName = "wnD_MpItemContainer83";
        // 
        // 
        // 
        this.wnD_MpItemContainer83.BackgroundStyle.Class = "";
        this.wnD_MpItemContainer83.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.wnD_MpItemContainer83.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.wnD_MpItemContainer83.MpButtonsSize = ImageListContainer.eLogicButtonsSize.Small;
        this.wnD_MpItemContainer83.MpMultiLine = false;
        this.wnD_MpItemContainer83.Name = "wnD_MpItemContainer83";
        this.wnD_MpItemContainer83.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpItemContainer83.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem51,
            this.wnD_MpMediumButtonItem50});
        // 
        // wnD_MpMediumButtonItem51
        // 
        this.wnD_MpMediumButtonItem51.AccessibleName = "scn_sticky_notes";
        this.wnD_MpMediumButtonItem51.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
        this.wnD_MpMediumButtonItem51.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem51.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem51.Name = "wnD_MpMediumButtonItem51";
        this.wnD_MpMediumButtonItem51.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem51.Tag = "scn.sticky.notes";
        this.wnD_MpMediumButtonItem51.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem51, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpMediumButtonItem50
        // 
        this.wnD_MpMediumButtonItem50.AccessibleName = "scn_load";
        this.wnD_MpMediumButtonItem50.BeginGroup = true;
        this.wnD_MpMediumButtonItem50.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
        this.wnD_MpMediumButtonItem50.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem50.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem50.Name = "wnD_MpMediumButtonItem50";
        this.wnD_MpMediumButtonItem50.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem50.Tag = "scn.load";
        this.wnD_MpMediumButtonItem50.Text = LanguageSupport.Instance.GetString("scn_load_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem50, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpItemContainer47
        // 
        this.wnD_MpItemContainer47.AccessibleName = "wnD_MpItemContainer47";
        // 
        // 
        // 
        this.wnD_MpItemContainer47.BackgroundStyle.Class = "";
        this.wnD_MpItemContainer47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.wnD_MpItemContainer47.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.wnD_MpItemContainer47.MpButtonsSize = ImageListContainer.eLogicButtonsSize.Small;
        this.wnD_MpItemContainer47.MpMultiLine = false;
        this.wnD_MpItemContainer47.Name = "wnD_MpItemContainer47";
        this.wnD_MpItemContainer47.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpItemContainer47.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer48,
            this.wnD_MpMediumButtonItem77});
        // 
        // wnD_MpItemContainer48
        // 
        this.wnD_MpItemContainer48.AccessibleName = "wnD_MpItemContainer48";
        // 
        // 
        // 
        this.wnD_MpItemContainer48.BackgroundStyle.Class = "";
        this.wnD_MpItemContainer48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.wnD_MpItemContainer48.MpButtonsSize = ImageListContainer.eLogicButtonsSize.Small;
        this.wnD_MpItemContainer48.MpMultiLine = false;
        this.wnD_MpItemContainer48.Name = "wnD_MpItemContainer48";
        this.wnD_MpItemContainer48.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpItemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem4,
            this.wnD_MpMediumButtonItem49});
        // 
        // wnD_MpMediumButtonItem4
        // 
        this.wnD_MpMediumButtonItem4.AccessibleName = "scn_dictate_toggle";
        this.wnD_MpMediumButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
        this.wnD_MpMediumButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem4.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem4.Name = "wnD_MpMediumButtonItem4";
        this.wnD_MpMediumButtonItem4.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem4.Tag = "scn.dictate.toggle";
        this.wnD_MpMediumButtonItem4.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpMediumButtonItem49
        // 
        this.wnD_MpMediumButtonItem49.AccessibleName = "scn_dictate_dropdownbase";
        this.wnD_MpMediumButtonItem49.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
        this.wnD_MpMediumButtonItem49.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem49.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem49.Name = "wnD_MpMediumButtonItem49";
        this.wnD_MpMediumButtonItem49.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem35});
        this.wnD_MpMediumButtonItem49.Tag = "scn.dictate.dropdownbase&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem49, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem35
        // 
        this.buttonItem35.AccessibleName = "scn_dictate_dropdownbase";
        this.buttonItem35.Name = "buttonItem35";
        this.buttonItem35.Tag = "#share#.scn.dictate.dropdownbase";
        this.buttonItem35.Text = "Shared";
        // 
        // wnD_MpMediumButtonItem77
        // 
        this.wnD_MpMediumButtonItem77.AccessibleName = "scn_report";
        this.wnD_MpMediumButtonItem77.BeginGroup = true;
        this.wnD_MpMediumButtonItem77.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
        this.wnD_MpMediumButtonItem77.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem77.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem77.Name = "wnD_MpMediumButtonItem77";
        this.wnD_MpMediumButtonItem77.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem77.Tag = "scn.report";
        this.wnD_MpMediumButtonItem77.Text = LanguageSupport.Instance.GetString("scn_report_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem77, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // ribbonPanel13
        // 
        this.ribbonPanel13.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar72);
        this.ribbonPanel13.Controls.Add(this.autoprintFormatsBar);
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar71);
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar69);
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar70);
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar55);
        this.ribbonPanel13.Controls.Add(this.ribbonBar7);
        this.ribbonPanel13.Controls.Add(this.wnD_MpRibbonBar24);
        this.ribbonPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
        this.ribbonPanel13.Location = new System.Drawing.Point(0, 56);
        this.ribbonPanel13.Name = "ribbonPanel13";
        this.ribbonPanel13.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
        this.ribbonPanel13.Size = new System.Drawing.Size(1500, 95);
        // 
        // 
        // 
        this.ribbonPanel13.Style.Class = "";
        this.ribbonPanel13.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.ribbonPanel13.StyleMouseDown.Class = "";
        this.ribbonPanel13.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.ribbonPanel13.StyleMouseOver.Class = "";
        this.ribbonPanel13.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonPanel13.TabIndex = 17;
        this.ribbonPanel13.Visible = false;
        // 
        // wnD_MpRibbonBar72
        // 
        this.wnD_MpRibbonBar72.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
        this.wnD_MpRibbonBar72.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
        this.wnD_MpRibbonBar72.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
        this.wnD_MpRibbonBar72.AccessibleName = "bar_film";
        this.wnD_MpRibbonBar72.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.wnD_MpRibbonBar72.AutoOverflowEnabled = false;
        // 
        // 
        // 
        this.wnD_MpRibbonBar72.BackgroundMouseOverStyle.Class = "";
        this.wnD_MpRibbonBar72.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.wnD_MpRibbonBar72.BackgroundStyle.Class = "";
        this.wnD_MpRibbonBar72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.wnD_MpRibbonBar72.ContainerControlProcessDialogKey = true;
        this.wnD_MpRibbonBar72.Dock = System.Windows.Forms.DockStyle.Left;
        this.wnD_MpRibbonBar72.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem137,
            this.wnD_MpLargeButtonItem138,
            this.wnD_MpLargeButtonItem139});
        this.wnD_MpRibbonBar72.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.wnD_MpRibbonBar72.Location = new System.Drawing.Point(985, 0);
        this.wnD_MpRibbonBar72.Name = "wnD_MpRibbonBar72";
        this.wnD_MpRibbonBar72.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpRibbonBar72.Size = new System.Drawing.Size(194, 92);
        this.wnD_MpRibbonBar72.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.wnD_MpRibbonBar72.TabIndex = 21;
        this.wnD_MpRibbonBar72.Tag = "bar.film";
        this.wnD_MpRibbonBar72.Text = LanguageSupport.Instance.GetString("bar_film_text");
        // 
        // 
        // 
        this.wnD_MpRibbonBar72.TitleStyle.Class = "";
        this.wnD_MpRibbonBar72.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.wnD_MpRibbonBar72.TitleStyleMouseOver.Class = "";
        this.wnD_MpRibbonBar72.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // wnD_MpLargeButtonItem137
        // 
        this.wnD_MpLargeButtonItem137.AccessibleName = "scn_toggle_film";
        this.wnD_MpLargeButtonItem137.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.toggle.film.png");
        this.wnD_MpLargeButtonItem137.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem137.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem137.Name = "wnD_MpLargeButtonItem137";
        this.wnD_MpLargeButtonItem137.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem137.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem137.Tag = "scn.toggle.film";
        this.wnD_MpLargeButtonItem137.Text = LanguageSupport.Instance.GetString("scn_toggle_film_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem137, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_toggle_film_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem138
        // 
        this.wnD_MpLargeButtonItem138.AccessibleName = "image_film_crop_roi_mode";
        this.wnD_MpLargeButtonItem138.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.crop.roi.mode.png");
        this.wnD_MpLargeButtonItem138.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem138.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem138.Name = "wnD_MpLargeButtonItem138";
        this.wnD_MpLargeButtonItem138.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem138.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem138.Tag = "image.film.crop.roi.mode";
        this.wnD_MpLargeButtonItem138.Text = LanguageSupport.Instance.GetString("image_film_crop_roi_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem138, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_crop_roi_mode_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpLargeButtonItem139
        // 
        this.wnD_MpLargeButtonItem139.AccessibleName = "image_film_file";
        this.wnD_MpLargeButtonItem139.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.file.png");
        this.wnD_MpLargeButtonItem139.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.wnD_MpLargeButtonItem139.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem139.Name = "wnD_MpLargeButtonItem139";
        this.wnD_MpLargeButtonItem139.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpLargeButtonItem139.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem81,
            this.wnD_MpMediumButtonItem128,
            this.wnD_MpMediumButtonItem129,
            this.wnD_MpMediumButtonItem130});
        this.wnD_MpLargeButtonItem139.SubItemsExpandWidth = 14;
        this.wnD_MpLargeButtonItem139.Tag = "image.film.file";
        this.wnD_MpLargeButtonItem139.Text = LanguageSupport.Instance.GetString("image_film_file_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpLargeButtonItem139, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_file_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpSmallButtonItem81
        // 
        this.wnD_MpSmallButtonItem81.AccessibleName = "image_film_file";
        this.wnD_MpSmallButtonItem81.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.wnD_MpSmallButtonItem81.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpSmallButtonItem81.Name = "wnD_MpSmallButtonItem81";
        this.wnD_MpSmallButtonItem81.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpSmallButtonItem81.Tag = "image.film.file";
        this.wnD_MpSmallButtonItem81.Text = LanguageSupport.Instance.GetString("image_film_file_text");
        this.wnD_MpSmallButtonItem81.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "image.film.file.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpSmallButtonItem81, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_file_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));

        // 
        // wnD_MpMediumButtonItem128
        // 
        this.wnD_MpMediumButtonItem128.AccessibleName = "image_film_image";
        this.wnD_MpMediumButtonItem128.BeginGroup = true;
        this.wnD_MpMediumButtonItem128.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem128.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem128.Name = "wnD_MpMediumButtonItem128";
        this.wnD_MpMediumButtonItem128.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem128.Tag = "image.film.image";
        this.wnD_MpMediumButtonItem128.Text = LanguageSupport.Instance.GetString("image_film_image_text");
        this.wnD_MpMediumButtonItem128.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.image.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem128, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_image_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpMediumButtonItem129
        // 
        this.wnD_MpMediumButtonItem129.AccessibleName = "image_film_group";
        this.wnD_MpMediumButtonItem129.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem129.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem129.Name = "wnD_MpMediumButtonItem129";
        this.wnD_MpMediumButtonItem129.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem129.Tag = "image.film.group";
        this.wnD_MpMediumButtonItem129.Text = LanguageSupport.Instance.GetString("image_film_group_text");
        this.wnD_MpMediumButtonItem129.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.group.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(wnD_MpMediumButtonItem129, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_group_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // wnD_MpMediumButtonItem130
        // 
        this.wnD_MpMediumButtonItem130.AccessibleName = "image_film_all";
        this.wnD_MpMediumButtonItem130.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.wnD_MpMediumButtonItem130.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.wnD_MpMediumButtonItem130.Name = "wnD_MpMediumButtonItem130";
        this.wnD_MpMediumButtonItem130.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
    }
  }
}
