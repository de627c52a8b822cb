using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevComponents.DotNetBar;
using ZedGraph;
using UPLib;
using WNDM;
using LNGM;
using AWINLib;

namespace Talredex
{
	public partial class FPRibbonContainer : WND_UserControl
	{
		#region [ Code for InitializeComponentPart2 ]

		/// <summary>
		/// Image indexes come from the same Resolution as talreDex_MpRibbonBar5's image lists, so both
		/// must change together or icons mismatch.
		/// </summary>
		private void InitializeComponentPart2()
		{
            this.presetLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.presetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.presetLabel.Name = "presetLabel";
            this.presetLabel.PaddingBottom = 1;
            this.presetLabel.PaddingLeft = 10;
            this.presetLabel.PaddingTop = 1;
            this.presetLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.presetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.presetLabel.Tag = "img.wlp.preset.label";
            this.presetLabel.Text = LanguageSupport.Instance.GetString("img_wlp_preset_label_text");
            this.presetLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.wlp.preset.label.png" );
            // talreDex_MpSmallButtonItem100
            this.talreDex_MpSmallButtonItem100.AccessibleName = "img_tissue_highlight";
            this.talreDex_MpSmallButtonItem100.BeginGroup = true;
            this.talreDex_MpSmallButtonItem100.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem100.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem100.Name = "talreDex_MpSmallButtonItem100";
            this.talreDex_MpSmallButtonItem100.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem100.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem101});
            this.talreDex_MpSmallButtonItem100.Tag = "img.tissue.highlight";
            this.talreDex_MpSmallButtonItem100.Text = LanguageSupport.Instance.GetString("img_tissue_highlight_text");
            this.talreDex_MpSmallButtonItem100.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.tissue.highlight.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem100), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_tissue_highlight_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_tissue_highlight_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));

            this.talreDex_MpSmallButtonItem101.AccessibleName = "img_tissue_highlight";
            this.talreDex_MpSmallButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem101.Name = "talreDex_MpSmallButtonItem101";
            this.talreDex_MpSmallButtonItem101.Tag = "#share#.img.tissue.highlight";
            this.talreDex_MpSmallButtonItem101.Text = "Share";

            this.voiLutLabel.AccessibleName = "img_wlp_voi_lut_label";
            this.voiLutLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.voiLutLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.voiLutLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.voiLutLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.voiLutLabel.Name = "voiLutLabel";
            this.voiLutLabel.PaddingBottom = 1;
            this.voiLutLabel.PaddingLeft = 10;
            this.voiLutLabel.PaddingTop = 1;
            this.voiLutLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.voiLutLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.voiLutLabel.Tag = "img.wlp.voi.lut.label";
            this.voiLutLabel.Text = LanguageSupport.Instance.GetString("img_wlp_voi_lut_label_text");
            this.voiLutLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.wlp.voi.lut.label.png" );
            this.colorMapsLabel.AccessibleName = "img_wlp_colormap_label";
            this.colorMapsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.colorMapsLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.colorMapsLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.colorMapsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.colorMapsLabel.Name = "colorMapsLabel";
            this.colorMapsLabel.PaddingBottom = 1;
            this.colorMapsLabel.PaddingLeft = 10;
            this.colorMapsLabel.PaddingTop = 1;
            this.colorMapsLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.colorMapsLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.colorMapsLabel.Tag = "img.wlp.colormap.label";
            this.colorMapsLabel.Text = LanguageSupport.Instance.GetString("img_wlp_colormap_label_text");
            this.colorMapsLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.wlp.colormap.label.png" );
            this.grayscaleButton.AccessibleName = "img_wlp_semidynamic_colormaps_grayscale";
            this.grayscaleButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.grayscaleButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.grayscaleButton.Name = "grayscaleButton";
            this.grayscaleButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.grayscaleButton.Tag = "img.wlp.semidynamic.colormaps.grayscale";
            this.grayscaleButton.Text = LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_grayscale_text");
            this.grayscaleButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.wlp.semidynamic.colormaps.grayscale.png" );
            this.dicomColorMap.AccessibleName = "img_wlp_semidynamic_colormaps_dicom";
            this.dicomColorMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.dicomColorMap.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dicomColorMap.Name = "dicomColorMap";
            this.dicomColorMap.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dicomColorMap.Tag = "img.wlp.semidynamic.colormaps.dicom";
            this.dicomColorMap.Text = LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_dicom_text");
            this.dicomColorMap.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.wlp.semidynamic.colormaps.dicom.png" );
            this.talreDex_MpLabelItem10.AccessibleName = "scaleLabel";
            this.talreDex_MpLabelItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem10.Name = "talreDex_MpLabelItem10";
            this.talreDex_MpLabelItem10.PaddingBottom = 1;
            this.talreDex_MpLabelItem10.PaddingLeft = 10;
            this.talreDex_MpLabelItem10.PaddingTop = 1;
            this.talreDex_MpLabelItem10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem10.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem10.Tag = "scaleLabel";
            this.talreDex_MpLabelItem10.Text = LanguageSupport.Instance.GetString("scaleLabel_text");
            this.talreDex_MpLabelItem10.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "scaleLabel.png" );
            // talreDex_MpSmallButtonItem55
            this.talreDex_MpSmallButtonItem55.AccessibleName = "img_wlp_scale_minmax";
            this.talreDex_MpSmallButtonItem55.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem55.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem55.Name = "talreDex_MpSmallButtonItem55";
            this.talreDex_MpSmallButtonItem55.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem55.Tag = "img.wlp.scale.minmax";
            this.talreDex_MpSmallButtonItem55.Text = LanguageSupport.Instance.GetString("img_wlp_scale_minmax_text");
            this.talreDex_MpSmallButtonItem55.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.wlp.scale.minmax.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem55), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_scale_minmax_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.resetLabel2.AccessibleName = "img_reset_label";
            this.resetLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.resetLabel2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.resetLabel2.Name = "resetLabel2";
            this.resetLabel2.PaddingBottom = 1;
            this.resetLabel2.PaddingLeft = 10;
            this.resetLabel2.PaddingTop = 1;
            this.resetLabel2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetLabel2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.resetLabel2.Tag = "img.reset.label";
            this.resetLabel2.Text = LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.reset.label.png" );
            this.originalWindowing.AccessibleName = "img_wlp_origwindowing";
            this.originalWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.originalWindowing.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.originalWindowing.Name = "originalWindowing";
            this.originalWindowing.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.originalWindowing.Tag = "img.wlp.origwindowing";
            this.originalWindowing.Text = LanguageSupport.Instance.GetString("img_wlp_origwindowing_text");
            this.originalWindowing.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.wlp.origwindowing.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.originalWindowing), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_origwindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpSmallButtonItem3
            this.talreDex_MpSmallButtonItem3.AccessibleName = "img_wlp_autowindowing";
            this.talreDex_MpSmallButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem3.Name = "talreDex_MpSmallButtonItem3";
            this.talreDex_MpSmallButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem3.Tag = "img.wlp.autowindowing";
            this.talreDex_MpSmallButtonItem3.Text = LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.talreDex_MpSmallButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.wlp.autowindowing.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem3), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpItemContainer2
            this.talreDex_MpItemContainer2.AccessibleName = "talreDex_MpItemContainer2";
            this.talreDex_MpItemContainer2.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer2.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer2.MpMultiLine = false;
            this.talreDex_MpItemContainer2.Name = "talreDex_MpItemContainer2";
            this.talreDex_MpItemContainer2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer3,
            this.talreDex_MpItemContainer4});
            // talreDex_MpItemContainer3
            this.talreDex_MpItemContainer3.AccessibleName = "talreDex_MpItemContainer3";
            this.talreDex_MpItemContainer3.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer3.BeginGroup = true;
            this.talreDex_MpItemContainer3.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer3.MpMultiLine = false;
            this.talreDex_MpItemContainer3.Name = "talreDex_MpItemContainer3";
            this.talreDex_MpItemContainer3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem7});
            // talreDex_MpMediumButtonItem7
            this.talreDex_MpMediumButtonItem7.AccessibleName = "img_wlp_autowindowing";
            this.talreDex_MpMediumButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "img.wlp.autowindowing.png" );
            this.talreDex_MpMediumButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem7.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem7.Name = "talreDex_MpMediumButtonItem7";
            this.talreDex_MpMediumButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem8});
            this.talreDex_MpMediumButtonItem7.Tag = "img.wlp.autowindowing";
            this.talreDex_MpMediumButtonItem7.Text = LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpMediumButtonItem7), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpMediumButtonItem8
            this.talreDex_MpMediumButtonItem8.AccessibleName = "img_wlp_roiwindowing_mode";
            this.talreDex_MpMediumButtonItem8.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "img.wlp.roiwindowing.mode.png" );
            this.talreDex_MpMediumButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem8.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem8.Name = "talreDex_MpMediumButtonItem8";
            this.talreDex_MpMediumButtonItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem8.Tag = "img.wlp.roiwindowing.mode";
            this.talreDex_MpMediumButtonItem8.Text = LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpMediumButtonItem8), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpItemContainer4
            this.talreDex_MpItemContainer4.AccessibleName = "talreDex_MpItemContainer4";
            this.talreDex_MpItemContainer4.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer4.BeginGroup = true;
            this.talreDex_MpItemContainer4.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer4.MpMultiLine = false;
            this.talreDex_MpItemContainer4.Name = "talreDex_MpItemContainer4";
            this.talreDex_MpItemContainer4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem61});
            // talreDex_MpMediumButtonItem61
            this.talreDex_MpMediumButtonItem61.AccessibleName = "img_wlp_inverse";
            this.talreDex_MpMediumButtonItem61.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "img.wlp.inverse.png" );
            this.talreDex_MpMediumButtonItem61.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem61.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem61.Name = "talreDex_MpMediumButtonItem61";
            this.talreDex_MpMediumButtonItem61.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem61.Tag = "img.wlp.inverse";
            this.talreDex_MpMediumButtonItem61.Text = LanguageSupport.Instance.GetString("img_wlp_inverse_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpMediumButtonItem61), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_inverse_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpRibbonBar5
            this.talreDex_MpRibbonBar5.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList( Resolution );
            this.talreDex_MpRibbonBar5.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList( Resolution );
            this.talreDex_MpRibbonBar5.Images = Wnd_UiServices.Instance.GetSmallImageList( Resolution );
            this.talreDex_MpRibbonBar5.AccessibleName = "bar_general";
            this.talreDex_MpRibbonBar5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar5.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar5.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.CanCustomize = false;
            this.talreDex_MpRibbonBar5.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem2,
            this.imageZoom,
            this.talreDex_MpLargeButtonItem3,
            this.filmCropToROIButton,
            this.talreDex_MpItemContainer11});
            this.talreDex_MpRibbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar5.Location = new System.Drawing.Point(83, 0);
            this.talreDex_MpRibbonBar5.Name = "talreDex_MpRibbonBar5";
            this.talreDex_MpRibbonBar5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar5.Size = new System.Drawing.Size(329, 89);
            this.talreDex_MpRibbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar5.TabIndex = 11;
            this.talreDex_MpRibbonBar5.Tag = "bar.general";
            this.talreDex_MpRibbonBar5.Text = LanguageSupport.Instance.GetString("bar_general_text");
            this.talreDex_MpRibbonBar5.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar5.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // talreDex_MpLargeButtonItem2
            this.talreDex_MpLargeButtonItem2.AccessibleName = "img_general_pointer_mode";
            this.talreDex_MpLargeButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.general.pointer.mode.png" );
            this.talreDex_MpLargeButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem2.Name = "talreDex_MpLargeButtonItem2";
            this.talreDex_MpLargeButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem2.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem2.Tag = "img.general.pointer.mode";
            this.talreDex_MpLargeButtonItem2.Text = LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpLargeButtonItem2), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // imageZoom
            this.imageZoom.AccessibleName = "img_general_zoom_dropdownbase";
            this.imageZoom.CanCustomize = false;
            this.imageZoom.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.general.zoom.dropdownbase.png" );
            this.imageZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoom.Name = "imageZoom";
            this.imageZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.zoomLabel,
            this.talreDex_MpSmallButtonItem12,
            this.imageZoomFromCursor,
            this.imageROIZoom,
            this.resetLabel,
            this.imageFitToWindow,
            this.talreDex_MpSmallButtonItem13,
            this.talreDex_MpSmallButtonItem14,
            this.talreDex_MpSmallButtonItem15,
            this.talreDex_MpLabelItem15,
            this.talreDex_MpSmallButtonItem16,
            this.talreDex_MpSmallButtonItem38});
            this.imageZoom.SubItemsExpandWidth = 14;
            this.imageZoom.Tag = "img.general.zoom.dropdownbase";
            this.imageZoom.Text = LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.imageZoom), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // zoomLabel
            this.zoomLabel.AccessibleName = "img_zoom_label";
            this.zoomLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.zoomLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.zoomLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.zoomLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.PaddingBottom = 1;
            this.zoomLabel.PaddingLeft = 10;
            this.zoomLabel.PaddingTop = 1;
            this.zoomLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.zoomLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.zoomLabel.Tag = "img.zoom.label";
            this.zoomLabel.Text = LanguageSupport.Instance.GetString("img_zoom_label_text");
            this.zoomLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.zoom.label.png" );
            this.talreDex_MpSmallButtonItem12.AccessibleName = "img_regular_zoom_dropdownitem_mode";
            this.talreDex_MpSmallButtonItem12.CanCustomize = false;
            this.talreDex_MpSmallButtonItem12.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.regular.zoom.dropdownitem.mode.png" );
            this.talreDex_MpSmallButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem12.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem12.Name = "talreDex_MpSmallButtonItem12";
            this.talreDex_MpSmallButtonItem12.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem12.Tag = "img.regular.zoom.dropdownitem.mode";
            this.talreDex_MpSmallButtonItem12.Text = LanguageSupport.Instance.GetString("img_regular_zoom_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem12), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_regular_zoom_dropdownitem_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_regular_zoom_dropdownitem_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_regular_zoom_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.imageZoomFromCursor.AccessibleName = "img_general_zoom_fromCursor_dropdownitem_mode";
            this.imageZoomFromCursor.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.fromCursor.dropdownitem.mode.png" );
            this.imageZoomFromCursor.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageZoomFromCursor.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoomFromCursor.Name = "imageZoomFromCursor";
            this.imageZoomFromCursor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoomFromCursor.Tag = "img.general.zoom.fromCursor.dropdownitem.mode";
            this.imageZoomFromCursor.Text = LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.imageZoomFromCursor), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.imageROIZoom.AccessibleName = "img_roi_zoom_dropdownitem";
            this.imageROIZoom.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.roi.zoom.dropdownitem.png" );
            this.imageROIZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageROIZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageROIZoom.Name = "imageROIZoom";
            this.imageROIZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageROIZoom.Tag = "img.roi.zoom.dropdownitem";
            this.imageROIZoom.Text = LanguageSupport.Instance.GetString("img_roi_zoom_dropdownitem_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.imageROIZoom), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_roi_zoom_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_roi_zoom_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_roi_zoom_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.resetLabel.AccessibleName = "img_reset_label";
            this.resetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.resetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.resetLabel.Name = "resetLabel";
            this.resetLabel.PaddingBottom = 1;
            this.resetLabel.PaddingLeft = 10;
            this.resetLabel.PaddingTop = 1;
            this.resetLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.resetLabel.Tag = "img.reset.label";
            this.resetLabel.Text = LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.reset.label.png" );
            this.imageFitToWindow.AccessibleName = "img_general_zoom_fitToWindow";
            this.imageFitToWindow.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageFitToWindow.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFitToWindow.Name = "imageFitToWindow";
            this.imageFitToWindow.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFitToWindow.Tag = "img.general.zoom.fitToWindow";
            this.imageFitToWindow.Text = LanguageSupport.Instance.GetString("img_general_zoom_fitToWindow_text");
            this.imageFitToWindow.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.fitToWindow.png" );
            this.talreDex_MpSmallButtonItem13.AccessibleName = "img_general_zoom_truepixel";
            this.talreDex_MpSmallButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem13.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem13.Name = "talreDex_MpSmallButtonItem13";
            this.talreDex_MpSmallButtonItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem13.Tag = "img.general.zoom.truepixel";
            this.talreDex_MpSmallButtonItem13.Text = LanguageSupport.Instance.GetString("img_general_zoom_truepixel_text");
            this.talreDex_MpSmallButtonItem13.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.truepixel.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem13), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_truepixel_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpSmallButtonItem14.AccessibleName = "img_general_zoom_truesize";
            this.talreDex_MpSmallButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem14.Name = "talreDex_MpSmallButtonItem14";
            this.talreDex_MpSmallButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem14.Tag = "img.general.zoom.truesize";
            this.talreDex_MpSmallButtonItem14.Text = LanguageSupport.Instance.GetString("img_general_zoom_truesize_text");
            this.talreDex_MpSmallButtonItem14.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.truesize.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem14), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_truesize_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpSmallButtonItem15.AccessibleName = "img_general_zoom_samesize";
            this.talreDex_MpSmallButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem15.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem15.Name = "talreDex_MpSmallButtonItem15";
            this.talreDex_MpSmallButtonItem15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem15.Tag = "img.general.zoom.samesize";
            this.talreDex_MpSmallButtonItem15.Text = LanguageSupport.Instance.GetString("img_general_zoom_samesize_text");
            this.talreDex_MpSmallButtonItem15.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.samesize.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem15), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_samesize_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpLabelItem15.AccessibleName = "img_synchronize_label";
            this.talreDex_MpLabelItem15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem15.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem15.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem15.Name = "talreDex_MpLabelItem15";
            this.talreDex_MpLabelItem15.PaddingBottom = 1;
            this.talreDex_MpLabelItem15.PaddingLeft = 10;
            this.talreDex_MpLabelItem15.PaddingTop = 1;
            this.talreDex_MpLabelItem15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem15.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem15.Tag = "img.synchronize.label";
            this.talreDex_MpLabelItem15.Text = LanguageSupport.Instance.GetString("img_synchronize_label_text");
            this.talreDex_MpLabelItem15.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, "img.synchronize.label.png" );
            this.talreDex_MpSmallButtonItem16.AccessibleName = "img_fuse_zoom_syncmode";
            this.talreDex_MpSmallButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem16.Name = "talreDex_MpSmallButtonItem16";
            this.talreDex_MpSmallButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem73});
            this.talreDex_MpSmallButtonItem16.Tag = "img.fuse.zoom.syncmode";
            this.talreDex_MpSmallButtonItem16.Text = LanguageSupport.Instance.GetString("img_fuse_zoom_syncmode_text");
            this.talreDex_MpSmallButtonItem16.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.fuse.zoom.syncmode.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem16), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_fuse_zoom_syncmode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_fuse_zoom_syncmode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_fuse_zoom_syncmode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // buttonItem73
            this.buttonItem73.AccessibleName = "img_fuse_zoom_syncmode";
            this.buttonItem73.Name = "buttonItem73";
            this.buttonItem73.Tag = "#share#.img.fuse.zoom.syncmode";
            this.buttonItem73.Text = "Share";
            this.talreDex_MpSmallButtonItem38.AccessibleName = "img_general_zoom_synchronization";
            this.talreDex_MpSmallButtonItem38.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem38.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem38.Name = "talreDex_MpSmallButtonItem38";
            this.talreDex_MpSmallButtonItem38.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem100});
            this.talreDex_MpSmallButtonItem38.Tag = "img.general.zoom.synchronization";
            this.talreDex_MpSmallButtonItem38.Text = LanguageSupport.Instance.GetString("img_general_zoom_synchronization_text");
            this.talreDex_MpSmallButtonItem38.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.zoom.synchronization.png" );
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpSmallButtonItem38), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_synchronization_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_synchronization_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_synchronization_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // buttonItem100
            this.buttonItem100.AccessibleName = "img_synchronize_none_dropdownbase";
            this.buttonItem100.Name = "buttonItem100";
            this.buttonItem100.Tag = "#share#.img.synchronize.none.dropdownbase";
            this.buttonItem100.Text = "Shared";
            // talreDex_MpLargeButtonItem3
            this.talreDex_MpLargeButtonItem3.AccessibleName = "img_general_pan_mode";
            this.talreDex_MpLargeButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "img.general.pan.mode.png" );
            this.talreDex_MpLargeButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem3.Name = "talreDex_MpLargeButtonItem3";
            this.talreDex_MpLargeButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem3.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem3.Tag = "img.general.pan.mode";
            this.talreDex_MpLargeButtonItem3.Text = LanguageSupport.Instance.GetString("img_general_pan_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpLargeButtonItem3), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_pan_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // filmCropToROIButton
            this.filmCropToROIButton.AccessibleName = "image_film_crop_roi_mode";
            this.filmCropToROIButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex( Resolution, "image.film.crop.roi.mode.png" );
            this.filmCropToROIButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.filmCropToROIButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmCropToROIButton.Name = "filmCropToROIButton";
            this.filmCropToROIButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmCropToROIButton.SubItemsExpandWidth = 14;
            this.filmCropToROIButton.Tag = "image.film.crop.roi.mode";
            this.filmCropToROIButton.Text = LanguageSupport.Instance.GetString("image_film_crop_roi_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.filmCropToROIButton), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_crop_roi_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpItemContainer11
            this.talreDex_MpItemContainer11.AccessibleName = "talreDex_MpItemContainer11";
            this.talreDex_MpItemContainer11.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer11.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer11.MpMultiLine = false;
            this.talreDex_MpItemContainer11.Name = "talreDex_MpItemContainer11";
            this.talreDex_MpItemContainer11.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer12,
            this.talreDex_MpItemContainer13});
            // talreDex_MpItemContainer12
            this.talreDex_MpItemContainer12.AccessibleName = "talreDex_MpItemContainer12";
            this.talreDex_MpItemContainer12.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer12.BeginGroup = true;
            this.talreDex_MpItemContainer12.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer12.MpMultiLine = false;
            this.talreDex_MpItemContainer12.Name = "talreDex_MpItemContainer12";
            this.talreDex_MpItemContainer12.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem5,
            this.talreDex_MpMediumButtonItem6});
            // talreDex_MpMediumButtonItem5
            this.talreDex_MpMediumButtonItem5.AccessibleName = "img_general_magnify_mode";
            this.talreDex_MpMediumButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "img.general.magnify.mode.png" );
            this.talreDex_MpMediumButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem5.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem5.Name = "talreDex_MpMediumButtonItem5";
            this.talreDex_MpMediumButtonItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem5.Tag = "img.general.magnify.mode";
            this.talreDex_MpMediumButtonItem5.Text = LanguageSupport.Instance.GetString("img_general_magnify_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpMediumButtonItem5), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_magnify_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // talreDex_MpMediumButtonItem6
            this.talreDex_MpMediumButtonItem6.AccessibleName = "img_general_enhance";
            this.talreDex_MpMediumButtonItem6.AutoExpandOnClick = true;
            this.talreDex_MpMediumButtonItem6.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex( Resolution, "img.general.enhance.png" );
            this.talreDex_MpMediumButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem6.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem6.Name = "talreDex_MpMediumButtonItem6";
            this.talreDex_MpMediumButtonItem6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imgGeneralEnhanceSofter,
            this.imgGeneralEnhanceSoft,
            this.imgGeneralEnhanceNormal,
            this.imgGeneralEnhanceSharp,
            this.imgGeneralEnhanceSharper});
            this.talreDex_MpMediumButtonItem6.Tag = "img.general.enhance";
            this.talreDex_MpMediumButtonItem6.Text = LanguageSupport.Instance.GetString("img_general_enhance_text");
            this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)(this.talreDex_MpMediumButtonItem6), new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_enhance_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // imgGeneralEnhanceSofter
            this.imgGeneralEnhanceSofter.AccessibleName = "img_general_enhance_Softer";
            this.imgGeneralEnhanceSofter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSofter.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSofter.Name = "imgGeneralEnhanceSofter";
            this.imgGeneralEnhanceSofter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSofter.Tag = "img.general.enhance.Softer";
            this.imgGeneralEnhanceSofter.Text = LanguageSupport.Instance.GetString("img_general_enhance_Softer_text");
            this.imgGeneralEnhanceSofter.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex( Resolution, GraphicContextType, "img.general.enhance.Softer.png" );
            // imgGeneralEnhanceSoft
            this.imgGeneralEnhanceSoft.AccessibleName = "img_general_enhance_Soft";
            this.imgGeneralEnhanceSoft.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSoft.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSoft.Name = "imgGeneralEnhanceSoft";
        }
        #endregion
	}
}
