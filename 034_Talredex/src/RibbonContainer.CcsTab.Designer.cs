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
        // talreDex_MpRibbonBar16
        // 
        this.talreDex_MpRibbonBar16.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem24,
            this.talreDex_MpLargeButtonItem42,
            this.talreDex_MpLargeButtonItem76,
            this.talreDex_MpLargeButtonItem77,
            this.talreDex_MpLargeButtonItem25,
            this.talreDex_MpLargeButtonItem26,
            this.talreDex_MpLargeButtonItem27,
            this.talreDex_MpLargeButtonItem28,
            this.talreDex_MpLargeButtonItem29,
            this.talreDex_MpLargeButtonItem30,
            this.talreDex_MpLargeButtonItem88,
            this.talreDex_MpLargeButtonItem101});
        this.talreDex_MpRibbonBar16.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar16.Location = new System.Drawing.Point(339, 0);
        this.talreDex_MpRibbonBar16.Name = "talreDex_MpRibbonBar16";
        this.talreDex_MpRibbonBar16.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpRibbonBar16.Size = new System.Drawing.Size(726, 92);
        this.talreDex_MpRibbonBar16.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar16.TabIndex = 0;
        this.talreDex_MpRibbonBar16.Tag = "bar.mark.plaque";
        this.talreDex_MpRibbonBar16.Text = LanguageSupport.Instance.GetString("bar_mark_plaque_text");
        // 
        // 
        // 
        this.talreDex_MpRibbonBar16.TitleStyle.Class = "";
        this.talreDex_MpRibbonBar16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar16.TitleStyleMouseOver.Class = "";
        this.talreDex_MpRibbonBar16.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem24
        // 
        this.talreDex_MpLargeButtonItem24.AccessibleName = "img_tissue_highlight_toggle";
        this.talreDex_MpLargeButtonItem24.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.highlight.toggle.png");
        this.talreDex_MpLargeButtonItem24.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem24.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem24.Name = "talreDex_MpLargeButtonItem24";
        this.talreDex_MpLargeButtonItem24.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem24.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem24.Tag = "img.tissue.highlight.toggle&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem24, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_highlight_toggle_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_toggle_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_toggle_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem42
        // 
        this.talreDex_MpLargeButtonItem42.AccessibleName = "img_tissue_roi_dropdownbase";
        this.talreDex_MpLargeButtonItem42.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.roi.dropdownbase.png");
        this.talreDex_MpLargeButtonItem42.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem42.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem42.Name = "talreDex_MpLargeButtonItem42";
        this.talreDex_MpLargeButtonItem42.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem21});
        this.talreDex_MpLargeButtonItem42.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem42.Tag = "img.tissue.roi.dropdownbase";
        this.talreDex_MpLargeButtonItem42.Text = LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem42, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem21
        // 
        this.buttonItem21.AccessibleName = "img_tissue_roi_dropdownbase";
        this.buttonItem21.Name = "buttonItem21";
        this.buttonItem21.Tag = "#share#.img.tissue.roi.dropdownbase";
        this.buttonItem21.Text = "Shared";
        // 
        // talreDex_MpLargeButtonItem76
        // 
        this.talreDex_MpLargeButtonItem76.AccessibleName = "img_ccs_erase";
        this.talreDex_MpLargeButtonItem76.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.erase.png");
        this.talreDex_MpLargeButtonItem76.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem76.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem76.Name = "talreDex_MpLargeButtonItem76";
        this.talreDex_MpLargeButtonItem76.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem76.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem76.Tag = "img.ccs.erase";
        this.talreDex_MpLargeButtonItem76.Text = LanguageSupport.Instance.GetString("img_ccs_erase_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem76, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_erase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_erase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_erase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem77
        // 
        this.talreDex_MpLargeButtonItem77.AccessibleName = "img_tissue_reset";
        this.talreDex_MpLargeButtonItem77.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.reset.png");
        this.talreDex_MpLargeButtonItem77.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem77.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem77.Name = "talreDex_MpLargeButtonItem77";
        this.talreDex_MpLargeButtonItem77.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem77.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3});
        this.talreDex_MpLargeButtonItem77.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem77.Tag = "img.tissue.reset";
        this.talreDex_MpLargeButtonItem77.Text = LanguageSupport.Instance.GetString("img_tissue_reset_text");
        // 
        // buttonItem3
        // 
        this.buttonItem3.AccessibleName = "img_tissue_reset";
        this.buttonItem3.Name = "buttonItem3";
        this.buttonItem3.Tag = "#share#.img.tissue.reset";
        this.buttonItem3.Text = "Shared";
        // 
        // talreDex_MpLargeButtonItem25
        // 
        this.talreDex_MpLargeButtonItem25.AccessibleName = "img_ccs_lma";
        this.talreDex_MpLargeButtonItem25.BeginGroup = true;
        this.talreDex_MpLargeButtonItem25.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lma.png");
        this.talreDex_MpLargeButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem25.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem25.Name = "talreDex_MpLargeButtonItem25";
        this.talreDex_MpLargeButtonItem25.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem25.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem25.Tag = "img.ccs.lma";
        this.talreDex_MpLargeButtonItem25.Text = LanguageSupport.Instance.GetString("img_ccs_lma_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lma_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lma_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lma_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem26
        // 
        this.talreDex_MpLargeButtonItem26.AccessibleName = "img_ccs_lad";
        this.talreDex_MpLargeButtonItem26.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lad.png");
        this.talreDex_MpLargeButtonItem26.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem26.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem26.Name = "talreDex_MpLargeButtonItem26";
        this.talreDex_MpLargeButtonItem26.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem26.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem26.Tag = "img.ccs.lad";
        this.talreDex_MpLargeButtonItem26.Text = LanguageSupport.Instance.GetString("img_ccs_lad_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lad_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lad_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lad_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem27
        // 
        this.talreDex_MpLargeButtonItem27.AccessibleName = "img_ccs_lcx";
        this.talreDex_MpLargeButtonItem27.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.lcx.png");
        this.talreDex_MpLargeButtonItem27.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem27.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem27.Name = "talreDex_MpLargeButtonItem27";
        this.talreDex_MpLargeButtonItem27.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem27.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem27.Tag = "img.ccs.lcx";
        this.talreDex_MpLargeButtonItem27.Text = LanguageSupport.Instance.GetString("img_ccs_lcx_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem27, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_lcx_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lcx_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_lcx_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem28
        // 
        this.talreDex_MpLargeButtonItem28.AccessibleName = "img_ccs_rca";
        this.talreDex_MpLargeButtonItem28.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.rca.png");
        this.talreDex_MpLargeButtonItem28.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem28.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem28.Name = "talreDex_MpLargeButtonItem28";
        this.talreDex_MpLargeButtonItem28.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem28.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem28.Tag = "img.ccs.rca";
        this.talreDex_MpLargeButtonItem28.Text = LanguageSupport.Instance.GetString("img_ccs_rca_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem28, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_rca_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_rca_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_rca_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem29
        // 
        this.talreDex_MpLargeButtonItem29.AccessibleName = "img_ccs_pda";
        this.talreDex_MpLargeButtonItem29.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.pda.png");
        this.talreDex_MpLargeButtonItem29.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem29.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem29.Name = "talreDex_MpLargeButtonItem29";
        this.talreDex_MpLargeButtonItem29.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem29.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem29.Tag = "img.ccs.pda";
        this.talreDex_MpLargeButtonItem29.Text = LanguageSupport.Instance.GetString("img_ccs_pda_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem29, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_pda_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_pda_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_pda_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem30
        // 
        this.talreDex_MpLargeButtonItem30.AccessibleName = "img_ccs_other";
        this.talreDex_MpLargeButtonItem30.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.other.png");
        this.talreDex_MpLargeButtonItem30.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem30.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem30.Name = "talreDex_MpLargeButtonItem30";
        this.talreDex_MpLargeButtonItem30.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem30.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem30.Tag = "img.ccs.other";
        this.talreDex_MpLargeButtonItem30.Text = LanguageSupport.Instance.GetString("img_ccs_other_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem30, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_other_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_other_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_other_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem88
        // 
        this.talreDex_MpLargeButtonItem88.AccessibleName = "img_ccs_report";
        this.talreDex_MpLargeButtonItem88.BeginGroup = true;
        this.talreDex_MpLargeButtonItem88.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.ccs.report.png");
        this.talreDex_MpLargeButtonItem88.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem88.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem88.Name = "talreDex_MpLargeButtonItem88";
        this.talreDex_MpLargeButtonItem88.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem88.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem88.Tag = "img.ccs.report";
        this.talreDex_MpLargeButtonItem88.Text = LanguageSupport.Instance.GetString("img_ccs_report_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem88, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_ccs_report_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_report_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_ccs_report_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem101
        // 
        this.talreDex_MpLargeButtonItem101.AccessibleName = "img_tissue_contour";
        this.talreDex_MpLargeButtonItem101.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.tissue.contour.png");
        this.talreDex_MpLargeButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem101.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem101.Name = "talreDex_MpLargeButtonItem101";
        this.talreDex_MpLargeButtonItem101.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem101.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem101.Tag = "img.tissue.contour&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem101, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_contour_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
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
        // talreDex_MpRibbonBar30
        // 
        this.talreDex_MpRibbonBar30.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
        this.talreDex_MpRibbonBar30.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
        this.talreDex_MpRibbonBar30.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
        this.talreDex_MpRibbonBar30.AccessibleName = "scn_bar";
        this.talreDex_MpRibbonBar30.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.talreDex_MpRibbonBar30.AutoOverflowEnabled = false;
        this.talreDex_MpRibbonBar30.BackColor = System.Drawing.SystemColors.Control;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar30.BackgroundMouseOverStyle.Class = "";
        this.talreDex_MpRibbonBar30.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar30.BackgroundStyle.Class = "";
        this.talreDex_MpRibbonBar30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar30.ContainerControlProcessDialogKey = true;
        this.talreDex_MpRibbonBar30.Dock = System.Windows.Forms.DockStyle.Left;
        this.talreDex_MpRibbonBar30.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem35,
            this.talreDex_MpLargeButtonItem43,
            this.talreDex_MpLargeButtonItem44,
            this.talreDex_MpItemContainer83,
            this.talreDex_MpItemContainer47});
        this.talreDex_MpRibbonBar30.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar30.Location = new System.Drawing.Point(3, 0);
        this.talreDex_MpRibbonBar30.Name = "talreDex_MpRibbonBar30";
        this.talreDex_MpRibbonBar30.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpRibbonBar30.Size = new System.Drawing.Size(295, 92);
        this.talreDex_MpRibbonBar30.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar30.TabIndex = 11;
        this.talreDex_MpRibbonBar30.Tag = "scn.bar";
        this.talreDex_MpRibbonBar30.Text = LanguageSupport.Instance.GetString("scn_bar_text");
        // 
        // 
        // 
        this.talreDex_MpRibbonBar30.TitleStyle.Class = "";
        this.talreDex_MpRibbonBar30.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar30.TitleStyleMouseOver.Class = "";
        this.talreDex_MpRibbonBar30.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem35
        // 
        this.talreDex_MpLargeButtonItem35.AccessibleName = "scn_confirm";
        this.talreDex_MpLargeButtonItem35.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.confirm.png");
        this.talreDex_MpLargeButtonItem35.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem35.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem35.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem35.Name = "talreDex_MpLargeButtonItem35";
        this.talreDex_MpLargeButtonItem35.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem35.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem32});
        this.talreDex_MpLargeButtonItem35.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem35.Tag = "scn.confirm&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem35, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem32
        // 
        this.buttonItem32.AccessibleName = "scn_confirm";
        this.buttonItem32.Name = "buttonItem32";
        this.buttonItem32.Tag = "#share#.scn.confirm";
        this.buttonItem32.Text = "share";
        // 
        // talreDex_MpLargeButtonItem43
        // 
        this.talreDex_MpLargeButtonItem43.AccessibleName = "scn_dismiss";
        this.talreDex_MpLargeButtonItem43.BeginGroup = true;
        this.talreDex_MpLargeButtonItem43.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.dismiss.png");
        this.talreDex_MpLargeButtonItem43.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem43.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem43.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem43.Name = "talreDex_MpLargeButtonItem43";
        this.talreDex_MpLargeButtonItem43.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem43.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem34});
        this.talreDex_MpLargeButtonItem43.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem43.Tag = "scn.dismiss&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem43, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem34
        // 
        this.buttonItem34.AccessibleName = "scn_dismiss";
        this.buttonItem34.Name = "buttonItem34";
        this.buttonItem34.Tag = "#share#.scn.dismiss";
        this.buttonItem34.Text = "share";
        // 
        // talreDex_MpLargeButtonItem44
        // 
        this.talreDex_MpLargeButtonItem44.AccessibleName = "scn_pma";
        this.talreDex_MpLargeButtonItem44.BeginGroup = true;
        this.talreDex_MpLargeButtonItem44.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
        this.talreDex_MpLargeButtonItem44.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem44.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem44.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem44.Name = "talreDex_MpLargeButtonItem44";
        this.talreDex_MpLargeButtonItem44.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem44.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem44.Tag = "scn.pma&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem44, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer83
        // 
        this.talreDex_MpItemContainer83.AccessibleName = "talreDex_MpItemContainer83";
        // 
        // 
        // 
        this.talreDex_MpItemContainer83.BackgroundStyle.Class = "";
        this.talreDex_MpItemContainer83.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer83.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer83.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
        this.talreDex_MpItemContainer83.MpMultiLine = false;
        this.talreDex_MpItemContainer83.Name = "talreDex_MpItemContainer83";
        this.talreDex_MpItemContainer83.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpItemContainer83.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem51,
            this.talreDex_MpMediumButtonItem50});
        // 
        // talreDex_MpMediumButtonItem51
        // 
        this.talreDex_MpMediumButtonItem51.AccessibleName = "scn_sticky_notes";
        this.talreDex_MpMediumButtonItem51.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
        this.talreDex_MpMediumButtonItem51.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem51.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem51.Name = "talreDex_MpMediumButtonItem51";
        this.talreDex_MpMediumButtonItem51.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem51.Tag = "scn.sticky.notes";
        this.talreDex_MpMediumButtonItem51.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem51, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem50
        // 
        this.talreDex_MpMediumButtonItem50.AccessibleName = "scn_load";
        this.talreDex_MpMediumButtonItem50.BeginGroup = true;
        this.talreDex_MpMediumButtonItem50.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
        this.talreDex_MpMediumButtonItem50.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem50.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem50.Name = "talreDex_MpMediumButtonItem50";
        this.talreDex_MpMediumButtonItem50.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem50.Tag = "scn.load";
        this.talreDex_MpMediumButtonItem50.Text = LanguageSupport.Instance.GetString("scn_load_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem50, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer47
        // 
        this.talreDex_MpItemContainer47.AccessibleName = "talreDex_MpItemContainer47";
        // 
        // 
        // 
        this.talreDex_MpItemContainer47.BackgroundStyle.Class = "";
        this.talreDex_MpItemContainer47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer47.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer47.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
        this.talreDex_MpItemContainer47.MpMultiLine = false;
        this.talreDex_MpItemContainer47.Name = "talreDex_MpItemContainer47";
        this.talreDex_MpItemContainer47.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpItemContainer47.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer48,
            this.talreDex_MpMediumButtonItem77});
        // 
        // talreDex_MpItemContainer48
        // 
        this.talreDex_MpItemContainer48.AccessibleName = "talreDex_MpItemContainer48";
        // 
        // 
        // 
        this.talreDex_MpItemContainer48.BackgroundStyle.Class = "";
        this.talreDex_MpItemContainer48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer48.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
        this.talreDex_MpItemContainer48.MpMultiLine = false;
        this.talreDex_MpItemContainer48.Name = "talreDex_MpItemContainer48";
        this.talreDex_MpItemContainer48.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpItemContainer48.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem4,
            this.talreDex_MpMediumButtonItem49});
        // 
        // talreDex_MpMediumButtonItem4
        // 
        this.talreDex_MpMediumButtonItem4.AccessibleName = "scn_dictate_toggle";
        this.talreDex_MpMediumButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
        this.talreDex_MpMediumButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem4.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem4.Name = "talreDex_MpMediumButtonItem4";
        this.talreDex_MpMediumButtonItem4.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem4.Tag = "scn.dictate.toggle";
        this.talreDex_MpMediumButtonItem4.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem49
        // 
        this.talreDex_MpMediumButtonItem49.AccessibleName = "scn_dictate_dropdownbase";
        this.talreDex_MpMediumButtonItem49.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
        this.talreDex_MpMediumButtonItem49.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem49.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem49.Name = "talreDex_MpMediumButtonItem49";
        this.talreDex_MpMediumButtonItem49.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem35});
        this.talreDex_MpMediumButtonItem49.Tag = "scn.dictate.dropdownbase&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem49, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem35
        // 
        this.buttonItem35.AccessibleName = "scn_dictate_dropdownbase";
        this.buttonItem35.Name = "buttonItem35";
        this.buttonItem35.Tag = "#share#.scn.dictate.dropdownbase";
        this.buttonItem35.Text = "Shared";
        // 
        // talreDex_MpMediumButtonItem77
        // 
        this.talreDex_MpMediumButtonItem77.AccessibleName = "scn_report";
        this.talreDex_MpMediumButtonItem77.BeginGroup = true;
        this.talreDex_MpMediumButtonItem77.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
        this.talreDex_MpMediumButtonItem77.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem77.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem77.Name = "talreDex_MpMediumButtonItem77";
        this.talreDex_MpMediumButtonItem77.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem77.Tag = "scn.report";
        this.talreDex_MpMediumButtonItem77.Text = LanguageSupport.Instance.GetString("scn_report_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem77, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // ribbonPanel13
        // 
        this.ribbonPanel13.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar72);
        this.ribbonPanel13.Controls.Add(this.autoprintFormatsBar);
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar71);
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar69);
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar70);
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar55);
        this.ribbonPanel13.Controls.Add(this.ribbonBar7);
        this.ribbonPanel13.Controls.Add(this.talreDex_MpRibbonBar24);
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
        // talreDex_MpRibbonBar72
        // 
        this.talreDex_MpRibbonBar72.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
        this.talreDex_MpRibbonBar72.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
        this.talreDex_MpRibbonBar72.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
        this.talreDex_MpRibbonBar72.AccessibleName = "bar_film";
        this.talreDex_MpRibbonBar72.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.talreDex_MpRibbonBar72.AutoOverflowEnabled = false;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar72.BackgroundMouseOverStyle.Class = "";
        this.talreDex_MpRibbonBar72.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar72.BackgroundStyle.Class = "";
        this.talreDex_MpRibbonBar72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar72.ContainerControlProcessDialogKey = true;
        this.talreDex_MpRibbonBar72.Dock = System.Windows.Forms.DockStyle.Left;
        this.talreDex_MpRibbonBar72.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem137,
            this.talreDex_MpLargeButtonItem138,
            this.talreDex_MpLargeButtonItem139});
        this.talreDex_MpRibbonBar72.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar72.Location = new System.Drawing.Point(985, 0);
        this.talreDex_MpRibbonBar72.Name = "talreDex_MpRibbonBar72";
        this.talreDex_MpRibbonBar72.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpRibbonBar72.Size = new System.Drawing.Size(194, 92);
        this.talreDex_MpRibbonBar72.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar72.TabIndex = 21;
        this.talreDex_MpRibbonBar72.Tag = "bar.film";
        this.talreDex_MpRibbonBar72.Text = LanguageSupport.Instance.GetString("bar_film_text");
        // 
        // 
        // 
        this.talreDex_MpRibbonBar72.TitleStyle.Class = "";
        this.talreDex_MpRibbonBar72.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // 
        // 
        this.talreDex_MpRibbonBar72.TitleStyleMouseOver.Class = "";
        this.talreDex_MpRibbonBar72.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem137
        // 
        this.talreDex_MpLargeButtonItem137.AccessibleName = "scn_toggle_film";
        this.talreDex_MpLargeButtonItem137.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.toggle.film.png");
        this.talreDex_MpLargeButtonItem137.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem137.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem137.Name = "talreDex_MpLargeButtonItem137";
        this.talreDex_MpLargeButtonItem137.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem137.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem137.Tag = "scn.toggle.film";
        this.talreDex_MpLargeButtonItem137.Text = LanguageSupport.Instance.GetString("scn_toggle_film_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem137, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_toggle_film_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem138
        // 
        this.talreDex_MpLargeButtonItem138.AccessibleName = "image_film_crop_roi_mode";
        this.talreDex_MpLargeButtonItem138.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.crop.roi.mode.png");
        this.talreDex_MpLargeButtonItem138.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem138.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem138.Name = "talreDex_MpLargeButtonItem138";
        this.talreDex_MpLargeButtonItem138.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem138.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem138.Tag = "image.film.crop.roi.mode";
        this.talreDex_MpLargeButtonItem138.Text = LanguageSupport.Instance.GetString("image_film_crop_roi_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem138, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_crop_roi_mode_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem139
        // 
        this.talreDex_MpLargeButtonItem139.AccessibleName = "image_film_file";
        this.talreDex_MpLargeButtonItem139.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.file.png");
        this.talreDex_MpLargeButtonItem139.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem139.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem139.Name = "talreDex_MpLargeButtonItem139";
        this.talreDex_MpLargeButtonItem139.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpLargeButtonItem139.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem81,
            this.talreDex_MpMediumButtonItem128,
            this.talreDex_MpMediumButtonItem129,
            this.talreDex_MpMediumButtonItem130});
        this.talreDex_MpLargeButtonItem139.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem139.Tag = "image.film.file";
        this.talreDex_MpLargeButtonItem139.Text = LanguageSupport.Instance.GetString("image_film_file_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem139, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_file_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpSmallButtonItem81
        // 
        this.talreDex_MpSmallButtonItem81.AccessibleName = "image_film_file";
        this.talreDex_MpSmallButtonItem81.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.talreDex_MpSmallButtonItem81.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpSmallButtonItem81.Name = "talreDex_MpSmallButtonItem81";
        this.talreDex_MpSmallButtonItem81.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpSmallButtonItem81.Tag = "image.film.file";
        this.talreDex_MpSmallButtonItem81.Text = LanguageSupport.Instance.GetString("image_film_file_text");
        this.talreDex_MpSmallButtonItem81.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "image.film.file.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpSmallButtonItem81, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_file_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));

        // 
        // talreDex_MpMediumButtonItem128
        // 
        this.talreDex_MpMediumButtonItem128.AccessibleName = "image_film_image";
        this.talreDex_MpMediumButtonItem128.BeginGroup = true;
        this.talreDex_MpMediumButtonItem128.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem128.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem128.Name = "talreDex_MpMediumButtonItem128";
        this.talreDex_MpMediumButtonItem128.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem128.Tag = "image.film.image";
        this.talreDex_MpMediumButtonItem128.Text = LanguageSupport.Instance.GetString("image_film_image_text");
        this.talreDex_MpMediumButtonItem128.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.image.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem128, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_image_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem129
        // 
        this.talreDex_MpMediumButtonItem129.AccessibleName = "image_film_group";
        this.talreDex_MpMediumButtonItem129.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem129.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem129.Name = "talreDex_MpMediumButtonItem129";
        this.talreDex_MpMediumButtonItem129.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem129.Tag = "image.film.group";
        this.talreDex_MpMediumButtonItem129.Text = LanguageSupport.Instance.GetString("image_film_group_text");
        this.talreDex_MpMediumButtonItem129.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.group.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem129, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_group_tooltip"),LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_footer"),LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_body"),null,null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem130
        // 
        this.talreDex_MpMediumButtonItem130.AccessibleName = "image_film_all";
        this.talreDex_MpMediumButtonItem130.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem130.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(0));
        this.talreDex_MpMediumButtonItem130.Name = "talreDex_MpMediumButtonItem130";
        this.talreDex_MpMediumButtonItem130.Resolution = ((UPLib.MONITOR_RESOLUTION)(0));
    }
  }
}
