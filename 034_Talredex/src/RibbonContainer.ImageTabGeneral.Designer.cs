using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

using DevComponents.DotNetBar;
using UPLib;
using LNGM;
using UILib;

namespace Talredex
{
	public partial class RibbonContainer : Talredex.WND_UserControl
	{
        private void InitializeComponentPart10()
        {
            this.voiLutLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.voiLutLabel.Tag = "img.wlp.voi.lut.label";
			this.voiLutLabel.Text = LanguageSupport.Instance.GetString("img_wlp_voi_lut_label_text");
            this.voiLutLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.wlp.voi.lut.label.png");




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
			this.colorMapsLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_colormap_label_text");
            this.colorMapsLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.wlp.colormap.label.png");



            this.grayscaleButton.AccessibleName = "img_wlp_semidynamic_colormaps_grayscale";
			this.grayscaleButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.grayscaleButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.grayscaleButton.Name = "grayscaleButton";
			this.grayscaleButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.grayscaleButton.Tag = "img.wlp.semidynamic.colormaps.grayscale";
			this.grayscaleButton.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_grayscale_text");
            this.grayscaleButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.wlp.semidynamic.colormaps.grayscale.png");



            this.dicomColorMap.AccessibleName = "img_wlp_semidynamic_colormaps_dicom";
			this.dicomColorMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
			this.dicomColorMap.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.dicomColorMap.Name = "dicomColorMap";
			this.dicomColorMap.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.dicomColorMap.Tag = "img.wlp.semidynamic.colormaps.dicom";
			this.dicomColorMap.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_dicom_text");
            this.dicomColorMap.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.wlp.semidynamic.colormaps.dicom.png");


            //
            // talreDex_MpLabelItem10
            //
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
            this.talreDex_MpLabelItem10.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,"scaleLabel.png");
            //
            // talreDex_MpSmallButtonItem55
            //
            this.talreDex_MpSmallButtonItem55.AccessibleName = "img_wlp_scale_minmax";
            this.talreDex_MpSmallButtonItem55.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem55.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem55.Name = "talreDex_MpSmallButtonItem55";
            this.talreDex_MpSmallButtonItem55.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem55.Tag = "img.wlp.scale.minmax";
            this.talreDex_MpSmallButtonItem55.Text = LanguageSupport.Instance.GetString("img_wlp_scale_minmax_text");
            this.talreDex_MpSmallButtonItem55.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,this.GraphicContextType,"img.wlp.scale.minmax.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem55, new DevComponents.DotNetBar.SuperTooltipInfo(
                LanguageSupport.Instance.GetString("img_wlp_scale_minmax_tooltip"), 
                LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_footer"), 
                LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_body"), 
                null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));



            #region resetLabel
            //
            // resetLabel2
            //
            this.resetLabel2.AccessibleName = "img_reset_label";
            this.resetLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.resetLabel2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))),
                                                                        ((int)(((byte)(110)))));
            this.resetLabel2.Name = "resetLabel2";
            this.resetLabel2.PaddingBottom = 1;
            this.resetLabel2.PaddingLeft = 10;
            this.resetLabel2.PaddingTop = 1;
            this.resetLabel2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetLabel2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))),
                                                                              ((int)(((byte)(197)))),
                                                                              ((int)(((byte)(197)))));
            this.resetLabel2.Tag = "img.reset.label";
            this.resetLabel2.Text = LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                           "img.reset.label.png");
            #endregion resetLabel


            //
            // originalWindowing
            //
            this.originalWindowing.AccessibleName = "img_wlp_origwindowing";
            this.originalWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.originalWindowing.LastMonitorResolutionOfPopupAppearance =
                UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.originalWindowing.Name = "originalWindowing";
            this.originalWindowing.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.originalWindowing.Tag = "img.wlp.origwindowing";
            this.originalWindowing.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_origwindowing_text");
            this.originalWindowing.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                                 this.
                                                                                                     GraphicContextType,
                                                                                                 "img.wlp.origwindowing.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.originalWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(
                LanguageSupport.Instance.GetString("img_wlp_origwindowing_tooltip"),
                LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_footer"),
                LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_body"),
                null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));


            //
            // talreDex_MpSmallButtonItem7
            //
            this.talreDex_MpSmallButtonItem7.AccessibleName = "img_wlp_autowindowing";
            this.talreDex_MpSmallButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem7.LastMonitorResolutionOfPopupAppearance =
                UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem7.Name = "talreDex_MpSmallButtonItem7";
            this.talreDex_MpSmallButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem7.Tag = "img.wlp.autowindowing";
            this.talreDex_MpSmallButtonItem7.Text = LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.talreDex_MpSmallButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                                      this.
                                                                                                          GraphicContextType,
                                                                                                      "img.wlp.autowindowing.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));


            //
            // roiWindowingModeButton
            //
            this.roiWindowingModeButton.AccessibleName = "img_wlp_roiwindowing_mode";
            this.roiWindowingModeButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.roiWindowingModeButton.LastMonitorResolutionOfPopupAppearance =
                UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.roiWindowingModeButton.Name = "roiWindowingModeButton";
            this.roiWindowingModeButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.roiWindowingModeButton.Tag = "img.wlp.roiwindowing.mode";
            this.roiWindowingModeButton.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_text");
            this.roiWindowingModeButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                                      this.
                                                                                                          GraphicContextType,
                                                                                                      "img.wlp.roiwindowing.mode.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.roiWindowingModeButton, new DevComponents.DotNetBar.SuperTooltipInfo(
                             LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_tooltip"),
                             LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_footer"),
                             LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_body"),
                             null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            
            //
            // talreDex_MpItemContainer5
            //
            this.talreDex_MpItemContainer5.AccessibleName = "talreDex_MpItemContainer5";
            this.talreDex_MpItemContainer5.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer5.BackgroundStyle.CornerType =
                DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer5.MpButtonsSize =
                ImageListContainer.eLogicButtonsSize.MEDIUM
                    ;
            this.talreDex_MpItemContainer5.MpMultiLine = false;
            this.talreDex_MpItemContainer5.Name = "talreDex_MpItemContainer5";
            this.talreDex_MpItemContainer5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[]
                                                            {
                                                                this.
                                                                    talreDex_MpItemContainer99,
                                                                this.
                                                                    talreDex_MpItemContainer100
                                                            });
            //
            // talreDex_MpItemContainer99
            //
            this.talreDex_MpItemContainer99.AccessibleName = "talreDex_MpItemContainer99";
            this.talreDex_MpItemContainer99.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer99.BackgroundStyle.CornerType =
                DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer99.BeginGroup = true;
            this.talreDex_MpItemContainer99.MpButtonsSize =
                ImageListContainer.eLogicButtonsSize.MEDIUM
                    ;
            this.talreDex_MpItemContainer99.MpMultiLine = false;
            this.talreDex_MpItemContainer99.Name = "talreDex_MpItemContainer99";
            this.talreDex_MpItemContainer99.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer99.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[]
                                                             {this.talreDex_MpMediumButtonItem98});
            //
            // talreDex_MpMediumButtonItem98
            //
            this.talreDex_MpMediumButtonItem98.AccessibleName = "img_wlp_autowindowing";
            this.talreDex_MpMediumButtonItem98.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.autowindowing.png");
            this.talreDex_MpMediumButtonItem98.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem98.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem98.Name = "talreDex_MpMediumButtonItem98";
            this.talreDex_MpMediumButtonItem98.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem98.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem139,
            this.talreDex_MpMediumButtonItem104});
            this.talreDex_MpMediumButtonItem98.Tag = "img.wlp.autowindowing&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem98, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // talreDex_MpMediumButtonItem139
            //
            this.talreDex_MpMediumButtonItem139.AccessibleName = "img_wlp_autowindowing";
            this.talreDex_MpMediumButtonItem139.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.autowindowing.png");
            this.talreDex_MpMediumButtonItem139.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem139.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem139.Name = "talreDex_MpMediumButtonItem139";
            this.talreDex_MpMediumButtonItem139.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem139.Tag = "img.wlp.autowindowing";
            this.talreDex_MpMediumButtonItem139.Text = LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem139, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // talreDex_MpMediumButtonItem104
            //
            this.talreDex_MpMediumButtonItem104.AccessibleName = "img_wlp_roiwindowing_mode";
            this.talreDex_MpMediumButtonItem104.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.roiwindowing.mode.png");
            this.talreDex_MpMediumButtonItem104.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem104.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem104.Name = "talreDex_MpMediumButtonItem104";
            this.talreDex_MpMediumButtonItem104.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem104.Tag = "img.wlp.roiwindowing.mode";
            this.talreDex_MpMediumButtonItem104.Text = LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem104, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // talreDex_MpItemContainer100
            //
            this.talreDex_MpItemContainer100.AccessibleName = "talreDex_MpItemContainer100";
            this.talreDex_MpItemContainer100.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer100.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer100.BeginGroup = true;
            this.talreDex_MpItemContainer100.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer100.MpMultiLine = false;
            this.talreDex_MpItemContainer100.Name = "talreDex_MpItemContainer100";
            this.talreDex_MpItemContainer100.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer100.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem61});
            //
            // talreDex_MpMediumButtonItem61
            //
            this.talreDex_MpMediumButtonItem61.AccessibleName = "img_wlp_inverse";
            this.talreDex_MpMediumButtonItem61.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.wlp.inverse.png");
            this.talreDex_MpMediumButtonItem61.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem61.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem61.Name = "talreDex_MpMediumButtonItem61";
            this.talreDex_MpMediumButtonItem61.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem61.Tag = "img.wlp.inverse";
            this.talreDex_MpMediumButtonItem61.Text = LanguageSupport.Instance.GetString("img_wlp_inverse_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem61, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_wlp_inverse_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // imageGeneralBar
            //
            this.imageGeneralBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageGeneralBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageGeneralBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);

            this.imageGeneralBar.AccessibleName = "bar_general";
            this.imageGeneralBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageGeneralBar.AutoOverflowEnabled = false;
            this.imageGeneralBar.BackgroundMouseOverStyle.Class = "";
            this.imageGeneralBar.BackgroundMouseOverStyle.CornerType =
                DevComponents.DotNetBar.eCornerType.Square;
            this.imageGeneralBar.BackgroundStyle.Class = "";
            this.imageGeneralBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGeneralBar.CanCustomize = false;
            this.imageGeneralBar.ContainerControlProcessDialogKey = true;
            this.imageGeneralBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageGeneralBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[]
                                                    {
                                                        this.imagePointer,this.imageZoom,this.imagePan,this.talreDex_MpItemContainer2});
            this.imageGeneralBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageGeneralBar.Location = new System.Drawing.Point(335, 0);
            this.imageGeneralBar.Name = "imageGeneralBar";
            this.imageGeneralBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageGeneralBar.Size = new System.Drawing.Size(272, 92);
            this.imageGeneralBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageGeneralBar.TabIndex = 4;
            this.imageGeneralBar.Tag = "bar.general";
            this.imageGeneralBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_general_text");
            this.imageGeneralBar.TitleStyle.Class = "";
            this.imageGeneralBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGeneralBar.TitleStyleMouseOver.Class = "";
            this.imageGeneralBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // imagePointer
            //
            this.imagePointer.AccessibleName = "img_general_pointer_mode";
            this.imagePointer.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.pointer.mode.png");
            this.imagePointer.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imagePointer.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePointer.Name = "imagePointer";
            this.imagePointer.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePointer.SubItemsExpandWidth = 14;
            this.imagePointer.Tag = "img.general.pointer.mode";
            this.imagePointer.Text = LanguageSupport.Instance.GetString("img_general_pointer_mode_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imagePointer, new DevComponents.DotNetBar.SuperTooltipInfo(
                                                                                 LanguageSupport.Instance.GetString(
                                                                                     "img_general_pointer_mode_tooltip"),
                                                                                 LanguageSupport.Instance.
                                                                                     GetSuperTooltipString(
                                                                                         "img_general_pointer_mode_supertooltip_footer"),
                                                                                 LanguageSupport.Instance.GetSuperTooltipString(
                                                                                     "img_general_pointer_mode_supertooltip_body"),
                                                                                 null, null,
                                                                                 DevComponents.DotNetBar.eTooltipColor.
                                                                                     BlueMist));


            //
            // imageZoom
            //
            this.imageZoom.AccessibleName = "img_general_zoom_dropdownbase";
            this.imageZoom.CanCustomize = false;
            this.imageZoom.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.zoom.dropdownbase.png");
            this.imageZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoom.Name = "imageZoom";
            this.imageZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[]
                                                 {
                                                     this.zoomLabel,this.regularZoom,this.
                                                                                         imageZoomFromCursor,
                                                     this.imageROIZoom,this.resetLabel,
                                                     this.imageFitToWindow,
                                                     this.resetTruePixel,this.resetTrueSize,this.
                                                                                                 sameSize,this.
                                                                                                              talreDex_MpLabelItem15,this.synchMode,this.talreDex_MpSmallButtonItem38});
            this.imageZoom.SubItemsExpandWidth = 14;
            this.imageZoom.Tag = "img.general.zoom.dropdownbase";
            this.imageZoom.Text = LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageZoom, new DevComponents.DotNetBar.SuperTooltipInfo(
                                                                                LanguageSupport.Instance.GetString(
                                                                                    "img_general_zoom_dropdownbase_tooltip"),
                                                                                LanguageSupport.Instance.
                                                                                    GetSuperTooltipString(
                                                                                        "img_general_zoom_dropdownbase_supertooltip_footer"),
                                                                                LanguageSupport.Instance.GetSuperTooltipString(
                                                                                    "img_general_zoom_dropdownbase_supertooltip_body"),
                                                                                null, null,
                                                                                DevComponents.DotNetBar.eTooltipColor.
                                                                                    BlueMist));


            #region zoomLabel
            //
            // zoomLabel
            //
            this.zoomLabel.AccessibleName = "img_zoom_label";
            this.zoomLabel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (221)))),
                                                                     ((int) (((byte) (231)))), ((int) (((byte) (238)))));
            this.zoomLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.zoomLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.zoomLabel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (21)))),
                                                                     ((int) (((byte) (110)))));
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.PaddingBottom = 1;
            this.zoomLabel.PaddingLeft = 10;
            this.zoomLabel.PaddingTop = 1;
            this.zoomLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.zoomLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))),
                                                                           ((int) (((byte) (197)))),
                                                                           ((int) (((byte) (197)))));
            this.zoomLabel.Tag = "img.zoom.label";
            this.zoomLabel.Text = LanguageSupport.Instance.GetString("img_zoom_label_text");
            this.zoomLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                         "img.zoom.label.png");
            #endregion zoomLabel


            //
            // regularZoom
            //
            this.regularZoom.AccessibleName = "img_regular_zoom_dropdownitem_mode";
            this.regularZoom.CanCustomize = false;
            this.regularZoom.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.regular.zoom.dropdownitem.mode.png");
            this.regularZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.regularZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.regularZoom.Name = "regularZoom";
            this.regularZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.regularZoom.Tag = "img.regular.zoom.dropdownitem.mode";
            this.regularZoom.Text = LanguageSupport.Instance.GetString("img_regular_zoom_dropdownitem_mode_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.regularZoom, new DevComponents.DotNetBar.SuperTooltipInfo(
                                                                                  LanguageSupport.Instance.GetString(
                                                                                      "img_regular_zoom_dropdownitem_mode_tooltip"),
                                                                                  LanguageSupport.Instance.
                                                                                      GetSuperTooltipString(
                                                                                          "img_regular_zoom_dropdownitem_mode_supertooltip_footer"),
                                                                                  LanguageSupport.Instance.
                                                                                      GetSuperTooltipString(
                                                                                          "img_regular_zoom_dropdownitem_mode_supertooltip_body"),
                                                                                  null, null,
                                                                                  DevComponents.DotNetBar.
                                                                                      eTooltipColor.BlueMist));
            
            //
            // imageZoomFromCursor
            //
            this.imageZoomFromCursor.AccessibleName = "img_general_zoom_fromCursor_dropdownitem_mode";
            this.imageZoomFromCursor.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.fromCursor.dropdownitem.mode.png");
            this.imageZoomFromCursor.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageZoomFromCursor.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoomFromCursor.Name = "imageZoomFromCursor";
            this.imageZoomFromCursor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageZoomFromCursor.Tag = "img.general.zoom.fromCursor.dropdownitem.mode";
            this.imageZoomFromCursor.Text = LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageZoomFromCursor, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // imageROIZoom
            //
            this.imageROIZoom.AccessibleName = "img_roi_zoom_dropdownitem";
            this.imageROIZoom.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.roi.zoom.dropdownitem.png");
            this.imageROIZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageROIZoom.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageROIZoom.Name = "imageROIZoom";
            this.imageROIZoom.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageROIZoom.Tag = "img.roi.zoom.dropdownitem";
            this.imageROIZoom.Text = LanguageSupport.Instance.GetString("img_roi_zoom_dropdownitem_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageROIZoom, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_roi_zoom_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_roi_zoom_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_roi_zoom_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));

            #region resetLabel
            //
            // resetLabel
            //
            this.resetLabel.AccessibleName = "img_reset_label";
            this.resetLabel.BackColor = System.Drawing.Color.FromArgb(((int) (((byte) (221)))),
                                                                      ((int) (((byte) (231)))), ((int) (((byte) (238)))));
            this.resetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (21)))),
                                                                      ((int) (((byte) (110)))));
            this.resetLabel.Name = "resetLabel";
            this.resetLabel.PaddingBottom = 1;
            this.resetLabel.PaddingLeft = 10;
            this.resetLabel.PaddingTop = 1;
            this.resetLabel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int) (((byte) (197)))),
                                                                            ((int) (((byte) (197)))),
                                                                            ((int) (((byte) (197)))));
            this.resetLabel.Tag = "img.reset.label";
            this.resetLabel.Text = LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                          "img.reset.label.png");
            #endregion resetLabel


            //
            // imageFitToWindow
            //
            this.imageFitToWindow.AccessibleName = "img_general_zoom_fitToWindow";
            this.imageFitToWindow.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageFitToWindow.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFitToWindow.Name = "imageFitToWindow";
            this.imageFitToWindow.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFitToWindow.Tag = "img.general.zoom.fitToWindow";
            this.imageFitToWindow.Text = LanguageSupport.Instance.GetString("img_general_zoom_fitToWindow_text");
            this.imageFitToWindow.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                                this.GraphicContextType,
                                                                                                "img.general.zoom.fitToWindow.png");



            //
            // resetTruePixel
            //
            this.resetTruePixel.AccessibleName = "img_general_zoom_truepixel";
            this.resetTruePixel.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.resetTruePixel.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetTruePixel.Name = "resetTruePixel";
            this.resetTruePixel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetTruePixel.Tag = "img.general.zoom.truepixel";
            this.resetTruePixel.Text = LanguageSupport.Instance.GetString("img_general_zoom_truepixel_text");
            this.resetTruePixel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                              this.GraphicContextType,
                                                                                              "img.general.zoom.truepixel.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.resetTruePixel, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_truepixel_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));


            //
            // resetTrueSize
            //
            this.resetTrueSize.AccessibleName = "img_general_zoom_truesize";
            this.resetTrueSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.resetTrueSize.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetTrueSize.Name = "resetTrueSize";
            this.resetTrueSize.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetTrueSize.Tag = "img.general.zoom.truesize";
            this.resetTrueSize.Text = LanguageSupport.Instance.GetString("img_general_zoom_truesize_text");
            this.resetTrueSize.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                             this.GraphicContextType,
                                                                                             "img.general.zoom.truesize.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.resetTrueSize, new DevComponents.DotNetBar.SuperTooltipInfo(
                                                                                  LanguageSupport.Instance.GetString("img_general_zoom_truesize_tooltip"),
                                                                                  LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_footer"),
                                                                                  LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_body"),
                                                                                  null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));


            //
            // sameSize
            //
            this.sameSize.AccessibleName = "img_general_zoom_samesize";
            this.sameSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.sameSize.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.sameSize.Name = "sameSize";
            this.sameSize.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.sameSize.Tag = "img.general.zoom.samesize";
            this.sameSize.Text = LanguageSupport.Instance.GetString("img_general_zoom_samesize_text");
            this.sameSize.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution,
                                                                                        this.GraphicContextType,
                                                                                        "img.general.zoom.samesize.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.sameSize, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_zoom_samesize_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));


            //
            // talreDex_MpLabelItem15
            //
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
            this.talreDex_MpLabelItem15.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.synchronize.label.png");
            //
            // synchMode
            //
            this.synchMode.AccessibleName = "img_fuse_zoom_syncmode";
            this.synchMode.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.synchMode.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.synchMode.Name = "synchMode";
            this.synchMode.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.synchMode.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem73});
            this.synchMode.Tag = "img.fuse.zoom.syncmode";
            this.synchMode.Text = LanguageSupport.Instance.GetString("img_fuse_zoom_syncmode_text");
            this.synchMode.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.fuse.zoom.syncmode.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.synchMode, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_fuse_zoom_syncmode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_fuse_zoom_syncmode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_fuse_zoom_syncmode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // buttonItem73
            //
            this.buttonItem73.AccessibleName = "img_fuse_zoom_syncmode";
            this.buttonItem73.Name = "buttonItem73";
            this.buttonItem73.Tag = "#share#.img.fuse.zoom.syncmode";
            this.buttonItem73.Text = "Share";
            //
            // talreDex_MpSmallButtonItem38
            //
            this.talreDex_MpSmallButtonItem38.AccessibleName = "img_general_zoom_synchronization";
            this.talreDex_MpSmallButtonItem38.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem38.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem38.Name = "talreDex_MpSmallButtonItem38";
            this.talreDex_MpSmallButtonItem38.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem100});
            this.talreDex_MpSmallButtonItem38.Tag = "img.general.zoom.synchronization";
            this.talreDex_MpSmallButtonItem38.Text = LanguageSupport.Instance.GetString("img_general_zoom_synchronization_text");
            this.talreDex_MpSmallButtonItem38.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.zoom.synchronization.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem38, new DevComponents.DotNetBar.SuperTooltipInfo(
                                                                                             LanguageSupport.Instance.GetString("img_general_zoom_synchronization_tooltip"),
                                                                                             LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_synchronization_supertooltip_footer"),
                                                                                             LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_synchronization_supertooltip_body"),
                                                                                             null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // buttonItem100
            //
            this.buttonItem100.AccessibleName = "img_synchronize_none_dropdownbase";
            this.buttonItem100.Name = "buttonItem100";
            this.buttonItem100.Tag = "#share#.img.synchronize.none.dropdownbase";
            this.buttonItem100.Text = "Shared";
            //
            // imagePan
            //
            this.imagePan.AccessibleName = "img_general_pan_mode";
            this.imagePan.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.pan.mode.png");
            this.imagePan.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imagePan.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePan.Name = "imagePan";
            this.imagePan.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imagePan.SubItemsExpandWidth = 14;
            this.imagePan.Tag = "img.general.pan.mode";
            this.imagePan.Text = LanguageSupport.Instance.GetString("img_general_pan_mode_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imagePan, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_pan_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // talreDex_MpItemContainer2
            //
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
            //
            // talreDex_MpItemContainer3
            //
            this.talreDex_MpItemContainer3.AccessibleName = "talreDex_MpItemContainer3";
            this.talreDex_MpItemContainer3.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer3.BeginGroup = true;
            this.talreDex_MpItemContainer3.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer3.MpMultiLine = false;
            this.talreDex_MpItemContainer3.Name = "talreDex_MpItemContainer3";
            this.talreDex_MpItemContainer3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageMagnifyGlass,
            this.enhance});
            //
            // imageMagnifyGlass
            //
            this.imageMagnifyGlass.AccessibleName = "img_general_magnify_mode";
            this.imageMagnifyGlass.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.magnify.mode.png");
            this.imageMagnifyGlass.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageMagnifyGlass.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageMagnifyGlass.Name = "imageMagnifyGlass";
            this.imageMagnifyGlass.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageMagnifyGlass.Tag = "img.general.magnify.mode";
            this.imageMagnifyGlass.Text = LanguageSupport.Instance.GetString("img_general_magnify_mode_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageMagnifyGlass, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_magnify_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // enhance
            //
            this.enhance.AccessibleName = "img_general_enhance";
            this.enhance.AutoExpandOnClick = true;
            this.enhance.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.enhance.png");
            this.enhance.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.enhance.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.enhance.Name = "enhance";
            this.enhance.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.enhance.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imgGeneralEnhanceSofter,
            this.imgGeneralEnhanceSoft,
            this.imgGeneralEnhanceNormal,
            this.imgGeneralEnhanceSharp,
            this.imgGeneralEnhanceSharper});
            this.enhance.Tag = "img.general.enhance";
            this.enhance.Text = LanguageSupport.Instance.GetString("img_general_enhance_text");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.enhance, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_enhance_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.BlueMist));
            //
            // imgGeneralEnhanceSofter
            //
            this.imgGeneralEnhanceSofter.AccessibleName = "img_general_enhance_Softer";
            this.imgGeneralEnhanceSofter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSofter.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSofter.Name = "imgGeneralEnhanceSofter";
            this.imgGeneralEnhanceSofter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSofter.Tag = "img.general.enhance.Softer";
            this.imgGeneralEnhanceSofter.Text = LanguageSupport.Instance.GetString("img_general_enhance_Softer_text");
            this.imgGeneralEnhanceSofter.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.enhance.Softer.png");
            //
            // imgGeneralEnhanceSoft
            //
            this.imgGeneralEnhanceSoft.AccessibleName = "img_general_enhance_Soft";
            this.imgGeneralEnhanceSoft.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSoft.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSoft.Name = "imgGeneralEnhanceSoft";
            this.imgGeneralEnhanceSoft.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSoft.Tag = "img.general.enhance.Soft";
            this.imgGeneralEnhanceSoft.Text = LanguageSupport.Instance.GetString("img_general_enhance_Soft_text");
            this.imgGeneralEnhanceSoft.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.enhance.Soft.png");
            //
            // imgGeneralEnhanceNormal
            //
            this.imgGeneralEnhanceNormal.AccessibleName = "img_general_enhance_Normal";
            this.imgGeneralEnhanceNormal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceNormal.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceNormal.Name = "imgGeneralEnhanceNormal";
            this.imgGeneralEnhanceNormal.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceNormal.Tag = "img.general.enhance.Normal";
            this.imgGeneralEnhanceNormal.Text = LanguageSupport.Instance.GetString("img_general_enhance_Normal_text");
            this.imgGeneralEnhanceNormal.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.enhance.Normal.png");
            //
            // imgGeneralEnhanceSharp
            //
            this.imgGeneralEnhanceSharp.AccessibleName = "img_general_enhance_Sharp";
            this.imgGeneralEnhanceSharp.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharp.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharp.Name = "imgGeneralEnhanceSharp";
            this.imgGeneralEnhanceSharp.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharp.Tag = "img.general.enhance.Sharp";
            this.imgGeneralEnhanceSharp.Text = LanguageSupport.Instance.GetString("img_general_enhance_Sharp_text");
            this.imgGeneralEnhanceSharp.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.enhance.Sharp.png");
            //
            // imgGeneralEnhanceSharper
            //
            this.imgGeneralEnhanceSharper.AccessibleName = "img_general_enhance_Sharper";
            this.imgGeneralEnhanceSharper.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharper.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharper.Name = "imgGeneralEnhanceSharper";
            this.imgGeneralEnhanceSharper.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgGeneralEnhanceSharper.Tag = "img.general.enhance.Sharper";
            this.imgGeneralEnhanceSharper.Text = LanguageSupport.Instance.GetString("img_general_enhance_Sharper_text");
            this.imgGeneralEnhanceSharper.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.general.enhance.Sharper.png");
            //
            // talreDex_MpItemContainer4
            //
            this.talreDex_MpItemContainer4.AccessibleName = "talreDex_MpItemContainer4";
            this.talreDex_MpItemContainer4.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer4.BeginGroup = true;
            this.talreDex_MpItemContainer4.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer4.MpMultiLine = false;
            this.talreDex_MpItemContainer4.Name = "talreDex_MpItemContainer4";
            this.talreDex_MpItemContainer4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        }
	}
}
