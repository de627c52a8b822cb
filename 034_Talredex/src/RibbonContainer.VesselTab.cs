/*
 * Fills the hidden vessel ribbon panel with docked ribbon bars, setting up nested buttons with
 * shared image lists, localized texts and tooltips.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AWINLib;
using CFGLib;
using LNGM;
using UILib;
using UPLib;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using WNDM;
using ZedGraph;

namespace Talredex
{
	public partial class RibbonContainer : WND_UserControl
	{
		/// <summary>
		/// Several drop-down entries reuse their parent button's tag, image and text keys, so both
		/// show identical icons and strings.
		/// </summary>
		private void InitializeComponentPart22()
		{
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar13);
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar15);
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar12);
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar11);
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar3);
			ribbonPanel3.Controls.Add(ribbonBar4);
			ribbonPanel3.Controls.Add(talreDex_MpRibbonBar6);
			ribbonPanel3.Dock = DockStyle.Fill;
			ribbonPanel3.Location = new Point(0, 56);
			ribbonPanel3.Name = "ribbonPanel3";
			ribbonPanel3.Padding = new Padding(3, 0, 3, 3);
			ribbonPanel3.Size = new Size(1500, 95);
			ribbonPanel3.Style.Class = "";
			ribbonPanel3.Style.CornerType = eCornerType.Square;
			ribbonPanel3.StyleMouseDown.Class = "";
			ribbonPanel3.StyleMouseDown.CornerType = eCornerType.Square;
			ribbonPanel3.StyleMouseOver.Class = "";
			ribbonPanel3.StyleMouseOver.CornerType = eCornerType.Square;
			ribbonPanel3.TabIndex = 6;
			ribbonPanel3.Visible = false;
			// 
			// talreDex_MpRibbonBar13
			// 
			talreDex_MpRibbonBar13.ImagesLarge     = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			talreDex_MpRibbonBar13.ImagesMedium    = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			talreDex_MpRibbonBar13.Images          = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			talreDex_MpRibbonBar13.AccessibleName = "bar_vessel_reporting"; 
			talreDex_MpRibbonBar13.AccessibleRole = AccessibleRole.Grouping;
			talreDex_MpRibbonBar13.AutoOverflowEnabled = false;
			talreDex_MpRibbonBar13.BackgroundMouseOverStyle.Class = "";
			talreDex_MpRibbonBar13.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar13.BackgroundStyle.Class = "";
			talreDex_MpRibbonBar13.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar13.ContainerControlProcessDialogKey = true;
			talreDex_MpRibbonBar13.Dock = DockStyle.Left;
			talreDex_MpRibbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpItemContainer34, talreDex_MpLargeButtonItem21 });
			talreDex_MpRibbonBar13.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			talreDex_MpRibbonBar13.Location = new Point(1113, 0);
			talreDex_MpRibbonBar13.Name = "talreDex_MpRibbonBar13";
			talreDex_MpRibbonBar13.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpRibbonBar13.Size = new Size(111, 92);
			talreDex_MpRibbonBar13.Style = eDotNetBarStyle.Office2007;
			talreDex_MpRibbonBar13.TabIndex = 7;
			talreDex_MpRibbonBar13.Tag = "bar.vessel.reporting";
			talreDex_MpRibbonBar13.Text = LanguageSupport.Instance.GetString("bar_vessel_reporting_text");
			talreDex_MpRibbonBar13.TitleStyle.Class = "";
			talreDex_MpRibbonBar13.TitleStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar13.TitleStyleMouseOver.Class = "";
			talreDex_MpRibbonBar13.TitleStyleMouseOver.CornerType = eCornerType.Square;
			// 
			// talreDex_MpItemContainer34
			// 
			talreDex_MpItemContainer34.AccessibleName = "talreDex_MpItemContainer34";
			talreDex_MpItemContainer34.BackgroundStyle.Class = "";
			talreDex_MpItemContainer34.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpItemContainer34.BeginGroup = true;
			talreDex_MpItemContainer34.LayoutOrientation = eOrientation.Vertical;
			talreDex_MpItemContainer34.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			talreDex_MpItemContainer34.MpMultiLine = false;
			talreDex_MpItemContainer34.Name = "talreDex_MpItemContainer34";
			talreDex_MpItemContainer34.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpItemContainer34.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem29, talreDex_MpMediumButtonItem30_generated_1 });
			// 
			// talreDex_MpMediumButtonItem29
			// 
			talreDex_MpMediumButtonItem29.AccessibleName = "img_vessel_reporting_bookmark";
			talreDex_MpMediumButtonItem29.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.reporting.bookmark.png");
			talreDex_MpMediumButtonItem29.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem29.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem29.Name = "talreDex_MpMediumButtonItem29";
			talreDex_MpMediumButtonItem29.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem29.Tag = "img.vessel.reporting.bookmark";
			talreDex_MpMediumButtonItem29.Text = LanguageSupport.Instance.GetString("img_vessel_reporting_bookmark_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem29, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_reporting_bookmark_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_bookmark_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_bookmark_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem30_generated_1
			// 
			talreDex_MpMediumButtonItem30_generated_1.AccessibleName = "img_vessel_reporting_stenosisANDaneurysm";
			talreDex_MpMediumButtonItem30_generated_1.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.reporting.stenosisANDaneurysm.png");
			talreDex_MpMediumButtonItem30_generated_1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem30_generated_1.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem30_generated_1.Name = "talreDex_MpMediumButtonItem30_generated_1";
			talreDex_MpMediumButtonItem30_generated_1.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem30_generated_1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { itemContainer2 });
			talreDex_MpMediumButtonItem30_generated_1.Tag = "img.vessel.reporting.stenosisANDaneurysm";
			talreDex_MpMediumButtonItem30_generated_1.Text = LanguageSupport.Instance.GetString("img_vessel_reporting_stenosisANDaneurysm_text");
			// 
			// itemContainer2
			// 
			itemContainer2.AccessibleName = "img_vessel_reporting_stenosis_and_aneurysm_dynamic";
			itemContainer2.BackgroundStyle.Class = "";
			itemContainer2.BackgroundStyle.CornerType = eCornerType.Square;
			itemContainer2.LayoutOrientation = eOrientation.Vertical;
			itemContainer2.Name = "itemContainer2";
			itemContainer2.Tag = "img.vessel.reporting.stenosis_and_aneurysm.dynamic";
			// 
			// talreDex_MpLargeButtonItem21
			// 
			talreDex_MpLargeButtonItem21.AccessibleName = "img_vessel_reporting_generate";
			talreDex_MpLargeButtonItem21.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.reporting.generate.png");
			talreDex_MpLargeButtonItem21.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			talreDex_MpLargeButtonItem21.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem21.Name = "talreDex_MpLargeButtonItem21";
			talreDex_MpLargeButtonItem21.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem21.SubItemsExpandWidth = 14;
			talreDex_MpLargeButtonItem21.Tag = "img.vessel.reporting.generate";
			talreDex_MpLargeButtonItem21.Text = LanguageSupport.Instance.GetString("img_vessel_reporting_generate_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem21, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_reporting_generate_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_generate_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_generate_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpRibbonBar15
			// 
			talreDex_MpRibbonBar15.ImagesLarge     = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			talreDex_MpRibbonBar15.ImagesMedium    = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			talreDex_MpRibbonBar15.Images          = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			talreDex_MpRibbonBar15.AccessibleName = "bar_vessel_visualization"; 
			talreDex_MpRibbonBar15.AccessibleRole = AccessibleRole.Grouping;
			talreDex_MpRibbonBar15.AutoOverflowEnabled = false;
			talreDex_MpRibbonBar15.BackgroundMouseOverStyle.Class = "";
			talreDex_MpRibbonBar15.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar15.BackgroundStyle.Class = "";
			talreDex_MpRibbonBar15.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar15.ContainerControlProcessDialogKey = true;
			talreDex_MpRibbonBar15.Dock = DockStyle.Left;
			talreDex_MpRibbonBar15.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpLargeButtonItem119, hideTissueOverlay, talreDex_MpItemContainer17 });
			talreDex_MpRibbonBar15.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			talreDex_MpRibbonBar15.Location = new Point(958, 0);
			talreDex_MpRibbonBar15.Name = "talreDex_MpRibbonBar15";
			talreDex_MpRibbonBar15.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpRibbonBar15.Size = new Size(155, 92);
			talreDex_MpRibbonBar15.Style = eDotNetBarStyle.Office2007;
			talreDex_MpRibbonBar15.TabIndex = 17;
			talreDex_MpRibbonBar15.Tag = "bar.vessel.visualization";
			talreDex_MpRibbonBar15.Text = LanguageSupport.Instance.GetString("bar_vessel_visualization_text");
			talreDex_MpRibbonBar15.TitleStyle.Class = "";
			talreDex_MpRibbonBar15.TitleStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar15.TitleStyleMouseOver.Class = "";
			talreDex_MpRibbonBar15.TitleStyleMouseOver.CornerType = eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem119
			// 
			talreDex_MpLargeButtonItem119.AccessibleName = "img_vessel_graphics_hide";
			talreDex_MpLargeButtonItem119.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.graphics.hide.png");
			talreDex_MpLargeButtonItem119.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			talreDex_MpLargeButtonItem119.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem119.Name = "talreDex_MpLargeButtonItem119";
			talreDex_MpLargeButtonItem119.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem119.SubItemsExpandWidth = 14;
			talreDex_MpLargeButtonItem119.Tag = "img.vessel.graphics.hide";
			talreDex_MpLargeButtonItem119.Text = LanguageSupport.Instance.GetString("img_vessel_graphics_hide_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem119, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_graphics_hide_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_graphics_hide_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_graphics_hide_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// hideTissueOverlay
			// 
			hideTissueOverlay.AccessibleName = "img_vessel_tissue_overlays_hide";
			hideTissueOverlay.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.tissue.overlays.hide.png");
			hideTissueOverlay.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			hideTissueOverlay.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			hideTissueOverlay.Name = "hideTissueOverlay";
			hideTissueOverlay.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			hideTissueOverlay.SubItemsExpandWidth = 14;
			hideTissueOverlay.Tag = "img.vessel.tissue.overlays.hide";
			hideTissueOverlay.Text = LanguageSupport.Instance.GetString("img_vessel_tissue_overlays_hide_text");
			m_userControlSuperTooltip.SetSuperTooltip(hideTissueOverlay, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_tissue_overlays_hide_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_tissue_overlays_hide_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_tissue_overlays_hide_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer17
			// 
			talreDex_MpItemContainer17.AccessibleName = "talreDex_MpItemContainer17";
			talreDex_MpItemContainer17.BackgroundStyle.Class = "";
			talreDex_MpItemContainer17.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpItemContainer17.BeginGroup = true;
			talreDex_MpItemContainer17.LayoutOrientation = eOrientation.Vertical;
			talreDex_MpItemContainer17.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			talreDex_MpItemContainer17.MpMultiLine = false;
			talreDex_MpItemContainer17.Name = "talreDex_MpItemContainer17";
			talreDex_MpItemContainer17.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpItemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem6, talreDex_MpMediumButtonItem15 });
			// 
			// talreDex_MpMediumButtonItem6
			// 
			talreDex_MpMediumButtonItem6.AccessibleName = "img_vessel_definition_hideauto";
			talreDex_MpMediumButtonItem6.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.definition.hideauto.png");
			talreDex_MpMediumButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem6.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem6.Name = "talreDex_MpMediumButtonItem6";
			talreDex_MpMediumButtonItem6.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem6.Tag = "img.vessel.definition.hideauto";
			talreDex_MpMediumButtonItem6.Text = LanguageSupport.Instance.GetString("img_vessel_definition_hideauto_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem6, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_definition_hideauto_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_definition_hideauto_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_definition_hideauto_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem15
			// 
			talreDex_MpMediumButtonItem15.AccessibleName = "img_vessel_hide_data";
			talreDex_MpMediumButtonItem15.BeginGroup = true;
			talreDex_MpMediumButtonItem15.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.hide.data.png");
			talreDex_MpMediumButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem15.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem15.Name = "talreDex_MpMediumButtonItem15";
			talreDex_MpMediumButtonItem15.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem15.Tag = "img.vessel.hide.data";
			talreDex_MpMediumButtonItem15.Text = LanguageSupport.Instance.GetString("img_vessel_hide_data_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_hide_data_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_hide_data_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_hide_data_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpRibbonBar12
			// 
			talreDex_MpRibbonBar12.ImagesLarge     = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			talreDex_MpRibbonBar12.ImagesMedium    = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			talreDex_MpRibbonBar12.Images          = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			talreDex_MpRibbonBar12.AccessibleName = "bar_vessel_correction"; 
			talreDex_MpRibbonBar12.AccessibleRole = AccessibleRole.Grouping;
			talreDex_MpRibbonBar12.AutoOverflowEnabled = false;
			talreDex_MpRibbonBar12.BackgroundMouseOverStyle.Class = "";
			talreDex_MpRibbonBar12.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar12.BackgroundStyle.Class = "";
			talreDex_MpRibbonBar12.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar12.ContainerControlProcessDialogKey = true;
			talreDex_MpRibbonBar12.Dock = DockStyle.Left;
			talreDex_MpRibbonBar12.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpLargeButtonItem23, vesselCorrection, vesselReset, talreDex_MpItemContainer44, talreDex_MpItemContainer33 });
			talreDex_MpRibbonBar12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			talreDex_MpRibbonBar12.Location = new Point(670, 0);
			talreDex_MpRibbonBar12.Name = "talreDex_MpRibbonBar12";
			talreDex_MpRibbonBar12.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpRibbonBar12.Size = new Size(288, 92);
			talreDex_MpRibbonBar12.Style = eDotNetBarStyle.Office2007;
			talreDex_MpRibbonBar12.TabIndex = 6;
			talreDex_MpRibbonBar12.Tag = "bar.vessel.correction";
			talreDex_MpRibbonBar12.Text = LanguageSupport.Instance.GetString("bar_vessel_correction_text");
			talreDex_MpRibbonBar12.TitleStyle.Class = "";
			talreDex_MpRibbonBar12.TitleStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar12.TitleStyleMouseOver.Class = "";
			talreDex_MpRibbonBar12.TitleStyleMouseOver.CornerType = eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem23
			// 
			talreDex_MpLargeButtonItem23.AccessibleName = "img_vessel_correction_extend_mode";
			talreDex_MpLargeButtonItem23.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.correction.extend.mode.png");
			talreDex_MpLargeButtonItem23.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			talreDex_MpLargeButtonItem23.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem23.Name = "talreDex_MpLargeButtonItem23";
			talreDex_MpLargeButtonItem23.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpLargeButtonItem23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem149, talreDex_MpMediumButtonItem25 });
			talreDex_MpLargeButtonItem23.SubItemsExpandWidth = 14;
			talreDex_MpLargeButtonItem23.Tag = "img.vessel.correction.extend.mode";
			talreDex_MpLargeButtonItem23.Text = LanguageSupport.Instance.GetString("img_vessel_correction_extend_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem23, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_extend_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_mode_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem149
			// 
			talreDex_MpMediumButtonItem149.AccessibleName = "img_vessel_correction_extend_mode";
			talreDex_MpMediumButtonItem149.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.extend.mode.png");
			talreDex_MpMediumButtonItem149.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem149.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem149.Name = "talreDex_MpMediumButtonItem149";
			talreDex_MpMediumButtonItem149.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem149.Tag = "img.vessel.correction.extend.mode";
			talreDex_MpMediumButtonItem149.Text = LanguageSupport.Instance.GetString("img_vessel_correction_extend_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem149, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_extend_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_mode_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem25
			// 
			talreDex_MpMediumButtonItem25.AccessibleName = "img_vessel_correction_extend_undo";
			talreDex_MpMediumButtonItem25.BeginGroup = true;
			talreDex_MpMediumButtonItem25.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.extend.undo.png");
			talreDex_MpMediumButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem25.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem25.Name = "talreDex_MpMediumButtonItem25";
			talreDex_MpMediumButtonItem25.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem25.Tag = "img.vessel.correction.extend.undo";
			talreDex_MpMediumButtonItem25.Text = LanguageSupport.Instance.GetString("img_vessel_correction_extend_undo_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_extend_undo_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_undo_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_extend_undo_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// vesselCorrection
			// 
			vesselCorrection.AccessibleName = "img_vessel_correction_fix_mode";
			vesselCorrection.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.correction.fix.mode.png");
			vesselCorrection.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			vesselCorrection.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			vesselCorrection.Name = "vesselCorrection";
			vesselCorrection.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			vesselCorrection.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem150, talreDex_MpMediumButtonItem95, talreDex_MpMediumButtonItem135 });
			vesselCorrection.SubItemsExpandWidth = 14;
			vesselCorrection.Tag = "img.vessel.correction.fix.mode";
			vesselCorrection.Text = LanguageSupport.Instance.GetString("img_vessel_correction_fix_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(vesselCorrection, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_fix_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_fix_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_fix_mode_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem150
			// 
			talreDex_MpMediumButtonItem150.AccessibleName = "img_vessel_correction_fix_mode";
			talreDex_MpMediumButtonItem150.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.fix.mode.png");
			talreDex_MpMediumButtonItem150.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem150.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem150.Name = "talreDex_MpMediumButtonItem150";
			talreDex_MpMediumButtonItem150.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem150.Tag = "img.vessel.correction.fix.mode";
			talreDex_MpMediumButtonItem150.Text = LanguageSupport.Instance.GetString("img_vessel_correction_fix_mode_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem150, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_fix_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_fix_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_fix_mode_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem95
			// 
			talreDex_MpMediumButtonItem95.AccessibleName = "img_vessel_correction_recalculate";
			talreDex_MpMediumButtonItem95.BeginGroup = true;
			talreDex_MpMediumButtonItem95.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.recalculate.png");
			talreDex_MpMediumButtonItem95.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem95.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem95.Name = "talreDex_MpMediumButtonItem95";
			talreDex_MpMediumButtonItem95.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem95.Tag = "img.vessel.correction.recalculate";
			talreDex_MpMediumButtonItem95.Text = LanguageSupport.Instance.GetString("img_vessel_correction_recalculate_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem95, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_recalculate_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_recalculate_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_recalculate_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem135
			// 
			talreDex_MpMediumButtonItem135.AccessibleName = "img_vessel_correction_reset";
			talreDex_MpMediumButtonItem135.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.reset.png");
			talreDex_MpMediumButtonItem135.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem135.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem135.Name = "talreDex_MpMediumButtonItem135";
			talreDex_MpMediumButtonItem135.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem135.Tag = "img.vessel.correction.reset";
			talreDex_MpMediumButtonItem135.Text = LanguageSupport.Instance.GetString("img_vessel_correction_reset_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem135, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_reset_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_reset_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_reset_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// vesselReset
			// 
			vesselReset.AccessibleName = "img_vessel_correction_truncate";
			vesselReset.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.correction.truncate.png");
			vesselReset.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			vesselReset.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			vesselReset.Name = "vesselReset";
			vesselReset.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			vesselReset.SubItemsExpandWidth = 14;
			vesselReset.Tag = "img.vessel.correction.truncate";
			vesselReset.Text = LanguageSupport.Instance.GetString("img_vessel_correction_truncate_text");
			m_userControlSuperTooltip.SetSuperTooltip(vesselReset, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_truncate_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_truncate_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_truncate_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer44
			// 
			talreDex_MpItemContainer44.AccessibleName = "talreDex_MpItemContainer44";
			talreDex_MpItemContainer44.BackgroundStyle.Class = "";
			talreDex_MpItemContainer44.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpItemContainer44.BeginGroup = true;
			talreDex_MpItemContainer44.LayoutOrientation = eOrientation.Vertical;
			talreDex_MpItemContainer44.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			talreDex_MpItemContainer44.MpMultiLine = false;
			talreDex_MpItemContainer44.Name = "talreDex_MpItemContainer44";
			talreDex_MpItemContainer44.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpItemContainer44.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { branchActive, talreDex_MpMediumButtonItem27 });
			// 
			// branchActive
			// 
			branchActive.AccessibleName = "img_vessel_correction_branch_active";
			branchActive.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.branch.active.png");
			branchActive.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			branchActive.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			branchActive.Name = "branchActive";
			branchActive.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			branchActive.Tag = "img.vessel.correction.branch.active";
			branchActive.Text = LanguageSupport.Instance.GetString("img_vessel_correction_branch_active_text");
			m_userControlSuperTooltip.SetSuperTooltip(branchActive, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_branch_active_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_branch_active_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_branch_active_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem27
			// 
			talreDex_MpMediumButtonItem27.AccessibleName = "img_vessel_correction_segment_recalculate";
			talreDex_MpMediumButtonItem27.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.segment.recalculate.png");
			talreDex_MpMediumButtonItem27.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem27.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem27.Name = "talreDex_MpMediumButtonItem27";
			talreDex_MpMediumButtonItem27.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem27.Tag = "img.vessel.correction.segment.recalculate";
			talreDex_MpMediumButtonItem27.Text = LanguageSupport.Instance.GetString("img_vessel_correction_segment_recalculate_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem27, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_segment_recalculate_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_segment_recalculate_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_segment_recalculate_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer33
			// 
			talreDex_MpItemContainer33.AccessibleName = "talreDex_MpItemContainer33";
			talreDex_MpItemContainer33.BackgroundStyle.Class = "";
			talreDex_MpItemContainer33.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpItemContainer33.BeginGroup = true;
			talreDex_MpItemContainer33.LayoutOrientation = eOrientation.Vertical;
			talreDex_MpItemContainer33.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			talreDex_MpItemContainer33.MpMultiLine = false;
			talreDex_MpItemContainer33.Name = "talreDex_MpItemContainer33";
			talreDex_MpItemContainer33.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpItemContainer33.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { renameActive, talreDex_MpMediumButtonItem28 });
			// 
			// renameActive
			// 
			renameActive.AccessibleName = "img_vessel_correction_rename_active";
			renameActive.AutoExpandOnClick = true;
			renameActive.BeginGroup = true;
			renameActive.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.rename.active.png");
			renameActive.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			renameActive.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			renameActive.Name = "renameActive";
			renameActive.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			renameActive.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpSmallButtonItem59 });
			renameActive.Tag = "img.vessel.correction.rename.active";
			renameActive.Text = LanguageSupport.Instance.GetString("img_vessel_correction_rename_active_text");
			m_userControlSuperTooltip.SetSuperTooltip(renameActive, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_rename_active_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_rename_active_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_rename_active_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpSmallButtonItem59
			// 
			talreDex_MpSmallButtonItem59.AccessibleName = "#share#_img_vessel_correction_rename_active";
			talreDex_MpSmallButtonItem59.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			talreDex_MpSmallButtonItem59.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpSmallButtonItem59.Name = "talreDex_MpSmallButtonItem59";
			talreDex_MpSmallButtonItem59.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpSmallButtonItem59.Tag = "#share#.img.vessel.correction.rename.active";
			talreDex_MpSmallButtonItem59.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "#share#.img.vessel.correction.rename.active.png");
			talreDex_MpSmallButtonItem59.Text = LanguageSupport.Instance.GetString("#share#_img_vessel_correction_rename_active_text");
			// 
			// talreDex_MpMediumButtonItem28
			// 
			talreDex_MpMediumButtonItem28.AccessibleName = "img_vessel_correction_delete_active";
			talreDex_MpMediumButtonItem28.BeginGroup = true;
			talreDex_MpMediumButtonItem28.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.delete.active.png");
			talreDex_MpMediumButtonItem28.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem28.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem28.Name = "talreDex_MpMediumButtonItem28";
			talreDex_MpMediumButtonItem28.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem151, talreDex_MpMediumButtonItem26 });
			talreDex_MpMediumButtonItem28.Tag = "img.vessel.correction.delete.active";
			talreDex_MpMediumButtonItem28.Text = LanguageSupport.Instance.GetString("img_vessel_correction_delete_active_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem28, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_delete_active_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_active_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_active_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem151
			// 
			talreDex_MpMediumButtonItem151.AccessibleName = "img_vessel_correction_delete_active";
			talreDex_MpMediumButtonItem151.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.delete.active.png");
			talreDex_MpMediumButtonItem151.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem151.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem151.Name = "talreDex_MpMediumButtonItem151";
			talreDex_MpMediumButtonItem151.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem151.Tag = "img.vessel.correction.delete.active";
			talreDex_MpMediumButtonItem151.Text = LanguageSupport.Instance.GetString("img_vessel_correction_delete_active_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem151, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_delete_active_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_active_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_active_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem26
			// 
			talreDex_MpMediumButtonItem26.AccessibleName = "img_vessel_correction_delete_all";
			talreDex_MpMediumButtonItem26.BeginGroup = true;
			talreDex_MpMediumButtonItem26.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.vessel.correction.delete.all.png");
			talreDex_MpMediumButtonItem26.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			talreDex_MpMediumButtonItem26.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem26.Name = "talreDex_MpMediumButtonItem26";
			talreDex_MpMediumButtonItem26.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpMediumButtonItem26.Tag = "img.vessel.correction.delete.all";
			talreDex_MpMediumButtonItem26.Text = LanguageSupport.Instance.GetString("img_vessel_correction_delete_all_text");
			m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_correction_delete_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_correction_delete_all_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// talreDex_MpRibbonBar11
			// 
			talreDex_MpRibbonBar11.ImagesLarge     = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			talreDex_MpRibbonBar11.ImagesMedium    = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			talreDex_MpRibbonBar11.Images          = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			talreDex_MpRibbonBar11.AccessibleName = "bar_vessel_definition"; 
			talreDex_MpRibbonBar11.AccessibleRole = AccessibleRole.Grouping;
			talreDex_MpRibbonBar11.AutoOverflowEnabled = false;
			talreDex_MpRibbonBar11.BackgroundMouseOverStyle.Class = "";
			talreDex_MpRibbonBar11.BackgroundMouseOverStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar11.BackgroundStyle.Class = "";
			talreDex_MpRibbonBar11.BackgroundStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar11.ContainerControlProcessDialogKey = true;
			talreDex_MpRibbonBar11.Dock = DockStyle.Left;
			talreDex_MpRibbonBar11.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { VtVvesselNew, vesselSelect, VtVvesselQuick });
			talreDex_MpRibbonBar11.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			talreDex_MpRibbonBar11.Location = new Point(461, 0);
			talreDex_MpRibbonBar11.Name = "talreDex_MpRibbonBar11";
			talreDex_MpRibbonBar11.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			talreDex_MpRibbonBar11.Size = new Size(209, 92);
			talreDex_MpRibbonBar11.Style = eDotNetBarStyle.Office2007;
			talreDex_MpRibbonBar11.TabIndex = 5;
			talreDex_MpRibbonBar11.Tag = "bar.vessel.definition";
			talreDex_MpRibbonBar11.Text = LanguageSupport.Instance.GetString("bar_vessel_definition_text");
			talreDex_MpRibbonBar11.TitleStyle.Class = "";
			talreDex_MpRibbonBar11.TitleStyle.CornerType = eCornerType.Square;
			talreDex_MpRibbonBar11.TitleStyleMouseOver.Class = "";
			talreDex_MpRibbonBar11.TitleStyleMouseOver.CornerType = eCornerType.Square;
			// 
			// VtVvesselNew
			// 
			VtVvesselNew.AccessibleName = "img_vessel_definition_new";
			VtVvesselNew.AutoExpandOnClick = true;
			VtVvesselNew.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.vessel.definition.new.png");
			VtVvesselNew.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			VtVvesselNew.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			VtVvesselNew.Name = "VtVvesselNew";
			VtVvesselNew.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			VtVvesselNew.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { labelItem54 });
			VtVvesselNew.SubItemsExpandWidth = 14;
			VtVvesselNew.Tag = "img.vessel.definition.new";
			VtVvesselNew.Text = LanguageSupport.Instance.GetString("img_vessel_definition_new_text");
			m_userControlSuperTooltip.SetSuperTooltip(VtVvesselNew, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_vessel_definition_new_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_definition_new_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_vessel_definition_new_supertooltip_body"), null, null, eTooltipColor.Gray));
			// 
			// labelItem54
			// 
			labelItem54.AccessibleName = "img_vessel_protocol_label";
			labelItem54.BackColor = Color.FromArgb(221, 231, 238);
			labelItem54.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			labelItem54.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
			labelItem54.ForeColor = Color.FromArgb(0, 21, 110);
			labelItem54.Name = "labelItem54";
			labelItem54.PaddingBottom = 1;
			labelItem54.PaddingLeft = 10;
			labelItem54.PaddingTop = 1;
			labelItem54.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			labelItem54.SingleLineColor = Color.FromArgb(197, 197, 197);
			labelItem54.Tag = "img.vessel.protocol.label";
			labelItem54.Text = LanguageSupport.Instance.GetString("img_vessel_protocol_label_text");
			labelItem54.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.vessel.protocol.label.png");
			// 
			// vesselSelect
			// 
			vesselSelect.AccessibleName = "img_vessel_vessels_list";
		}
	}
}
