/*
 * Sets layout, localized text, tooltips and resolution-based image indices for ribbon bars, their
 * nested item containers and their buttons.
 */
namespace Talredex
{
    using AWINLib;
    using CFGLib;
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using LNGM;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using UILib;
    using UPLib;
    using WNDM;

    public partial class RibbonContainer : WND_UserControl
    {
        /// <summary>
        /// Every item referenced here must already be constructed, because sub-items are added to
        /// their parents before their own properties are set.
        /// </summary>
        private void InitializeComponentPart26()
        {
            m_userControlSuperTooltip.SetSuperTooltip(this.a3DVolumeRendering, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_protocol_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_protocol_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_protocol_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpLabelItem3
            this.talreDex_MpLabelItem3.AccessibleName = "img_volr_tools_label";
            this.talreDex_MpLabelItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem3.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(DevComponents.DotNetBar.eBorderSide.Bottom));
            this.talreDex_MpLabelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem3.Name = "talreDex_MpLabelItem3";
            this.talreDex_MpLabelItem3.PaddingBottom = 1;
            this.talreDex_MpLabelItem3.PaddingLeft = 10;
            this.talreDex_MpLabelItem3.PaddingTop = 1;
            this.talreDex_MpLabelItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem3.Tag = "img.volr.tools.label";
            this.talreDex_MpLabelItem3.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_tools_label_text");
            this.talreDex_MpLabelItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.volr.tools.label.png");
            // talreDex_MpSmallButtonItem57
            this.talreDex_MpSmallButtonItem57.AccessibleName = "img_volr_protocol";
            this.talreDex_MpSmallButtonItem57.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.volr.protocol.png");
            this.talreDex_MpSmallButtonItem57.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem57.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem57.Name = "talreDex_MpSmallButtonItem57";
            this.talreDex_MpSmallButtonItem57.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem57.Tag = "img.volr.protocol";
            this.talreDex_MpSmallButtonItem57.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_protocol_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem57, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_protocol_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_protocol_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_protocol_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpSmallButtonItem73
            this.talreDex_MpSmallButtonItem73.AccessibleName = "img_volr_quality";
            this.talreDex_MpSmallButtonItem73.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem73.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem73.Name = "talreDex_MpSmallButtonItem73";
            this.talreDex_MpSmallButtonItem73.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem73.Tag = "img.volr.quality";
            this.talreDex_MpSmallButtonItem73.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_quality_text");
            this.talreDex_MpSmallButtonItem73.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.volr.quality.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem73, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_quality_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpLabelItem13
            this.talreDex_MpLabelItem13.AccessibleName = "img_volr_quality_label";
            this.talreDex_MpLabelItem13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem13.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(DevComponents.DotNetBar.eBorderSide.Bottom));
            this.talreDex_MpLabelItem13.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem13.Name = "talreDex_MpLabelItem13";
            this.talreDex_MpLabelItem13.PaddingBottom = 1;
            this.talreDex_MpLabelItem13.PaddingLeft = 10;
            this.talreDex_MpLabelItem13.PaddingTop = 1;
            this.talreDex_MpLabelItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem13.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem13.Tag = "img.volr.quality.label";
            this.talreDex_MpLabelItem13.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_quality_label_text");
            this.talreDex_MpLabelItem13.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.volr.quality.label.png");
            // talreDex_MpSmallButtonItem87
            this.talreDex_MpSmallButtonItem87.AccessibleName = "img_volr_quality_high";
            this.talreDex_MpSmallButtonItem87.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem87.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem87.Name = "talreDex_MpSmallButtonItem87";
            this.talreDex_MpSmallButtonItem87.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem87.Tag = "img.volr.quality.high";
            this.talreDex_MpSmallButtonItem87.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_quality_high_text");
            this.talreDex_MpSmallButtonItem87.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.volr.quality.high.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem87, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_quality_high_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_high_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_high_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpSmallButtonItem88
            this.talreDex_MpSmallButtonItem88.AccessibleName = "img_volr_quality_medium";
            this.talreDex_MpSmallButtonItem88.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem88.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem88.Name = "talreDex_MpSmallButtonItem88";
            this.talreDex_MpSmallButtonItem88.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem88.Tag = "img.volr.quality.medium";
            this.talreDex_MpSmallButtonItem88.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_quality_medium_text");
            this.talreDex_MpSmallButtonItem88.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.volr.quality.medium.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem88, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_quality_medium_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_medium_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_medium_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpSmallButtonItem89
            this.talreDex_MpSmallButtonItem89.AccessibleName = "img_volr_quality_low";
            this.talreDex_MpSmallButtonItem89.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem89.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem89.Name = "talreDex_MpSmallButtonItem89";
            this.talreDex_MpSmallButtonItem89.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem89.Tag = "img.volr.quality.low";
            this.talreDex_MpSmallButtonItem89.Text = LNGM.LanguageSupport.Instance.GetString("img_volr_quality_low_text");
            this.talreDex_MpSmallButtonItem89.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.volr.quality.low.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem89, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_volr_quality_low_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_low_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_volr_quality_low_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpRibbonBar54
            this.talreDex_MpRibbonBar54.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar54.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar54.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar54.AccessibleName = "bar_volume";
            this.talreDex_MpRibbonBar54.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar54.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar54.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar54.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar54.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar54.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar54.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar54.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem4,
            this.talreDex_MpItemContainer110});
            this.talreDex_MpRibbonBar54.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar54.Location = new System.Drawing.Point(393, 0);
            this.talreDex_MpRibbonBar54.Name = "talreDex_MpRibbonBar54";
            this.talreDex_MpRibbonBar54.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar54.Size = new System.Drawing.Size(145, 92);
            this.talreDex_MpRibbonBar54.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar54.TabIndex = 16;
            this.talreDex_MpRibbonBar54.Tag = "bar.volume";
            this.talreDex_MpRibbonBar54.Text = LNGM.LanguageSupport.Instance.GetString("bar_volume_text");
            this.talreDex_MpRibbonBar54.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar54.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar54.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar54.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // talreDex_MpLargeButtonItem4
            this.talreDex_MpLargeButtonItem4.AccessibleName = "img_3dorient_swivel_mode";
            this.talreDex_MpLargeButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.swivel.mode.png");
            this.talreDex_MpLargeButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem4.Name = "talreDex_MpLargeButtonItem4";
            this.talreDex_MpLargeButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem92});
            this.talreDex_MpLargeButtonItem4.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem4.Tag = "img.3dorient.swivel.mode&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_swivel_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_swivel_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // buttonItem92
            this.buttonItem92.AccessibleName = "img_3dorient_swivel_mode";
            this.buttonItem92.Name = "buttonItem92";
            this.buttonItem92.Tag = "#share#.img.3dorient.swivel.mode";
            this.buttonItem92.Text = "Shared";
            // talreDex_MpItemContainer110
            this.talreDex_MpItemContainer110.AccessibleName = "talreDex_MpItemContainer110";
            this.talreDex_MpItemContainer110.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer110.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer110.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer110.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer110.MpMultiLine = false;
            this.talreDex_MpItemContainer110.Name = "talreDex_MpItemContainer110";
            this.talreDex_MpItemContainer110.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer110.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer111,
            this.talreDex_MpItemContainer112});
            // talreDex_MpItemContainer111
            this.talreDex_MpItemContainer111.AccessibleName = "talreDex_MpItemContainer111";
            this.talreDex_MpItemContainer111.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer111.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer111.BeginGroup = true;
            this.talreDex_MpItemContainer111.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer111.MpMultiLine = false;
            this.talreDex_MpItemContainer111.Name = "talreDex_MpItemContainer111";
            this.talreDex_MpItemContainer111.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer111.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem115,
            this.talreDex_MpMediumButtonItem116});
            // talreDex_MpMediumButtonItem115
            this.talreDex_MpMediumButtonItem115.AccessibleName = "img_3dorient_roll_mode";
            this.talreDex_MpMediumButtonItem115.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.roll.mode.png");
            this.talreDex_MpMediumButtonItem115.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem115.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem115.Name = "talreDex_MpMediumButtonItem115";
            this.talreDex_MpMediumButtonItem115.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem115.Tag = "img.3dorient.roll.mode";
            this.talreDex_MpMediumButtonItem115.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_roll_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem115, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_roll_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_roll_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpMediumButtonItem116
            this.talreDex_MpMediumButtonItem116.AccessibleName = "img_3dorient_auto_roll";
            this.talreDex_MpMediumButtonItem116.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.auto.roll.png");
            this.talreDex_MpMediumButtonItem116.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem116.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem116.Name = "talreDex_MpMediumButtonItem116";
            this.talreDex_MpMediumButtonItem116.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem116.Tag = "img.3dorient.auto.roll";
            this.talreDex_MpMediumButtonItem116.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_auto_roll_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem116, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_auto_roll_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_auto_roll_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpItemContainer112
            this.talreDex_MpItemContainer112.AccessibleName = "talreDex_MpItemContainer112";
            this.talreDex_MpItemContainer112.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer112.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer112.BeginGroup = true;
            this.talreDex_MpItemContainer112.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer112.MpMultiLine = false;
            this.talreDex_MpItemContainer112.Name = "talreDex_MpItemContainer112";
            this.talreDex_MpItemContainer112.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer112.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem117});
            // talreDex_MpMediumButtonItem117
            this.talreDex_MpMediumButtonItem117.AccessibleName = "img_3dorient_relate_mode";
            this.talreDex_MpMediumButtonItem117.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
            this.talreDex_MpMediumButtonItem117.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem117.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem117.Name = "talreDex_MpMediumButtonItem117";
            this.talreDex_MpMediumButtonItem117.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem117.Tag = "img.3dorient.relate.mode";
            this.talreDex_MpMediumButtonItem117.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem117, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpRibbonBar50
            this.talreDex_MpRibbonBar50.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar50.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar50.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar50.AccessibleName = "bar_volr_image";
            this.talreDex_MpRibbonBar50.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar50.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar50.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar50.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar50.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar50.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar50.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar50.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer121});
            this.talreDex_MpRibbonBar50.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar50.Location = new System.Drawing.Point(339, 0);
            this.talreDex_MpRibbonBar50.Name = "talreDex_MpRibbonBar50";
            this.talreDex_MpRibbonBar50.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar50.Size = new System.Drawing.Size(54, 92);
            this.talreDex_MpRibbonBar50.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar50.TabIndex = 17;
            this.talreDex_MpRibbonBar50.Tag = "bar.volr.image";
            this.talreDex_MpRibbonBar50.Text = LNGM.LanguageSupport.Instance.GetString("bar_volr_image_text");
            this.talreDex_MpRibbonBar50.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar50.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar50.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar50.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // talreDex_MpItemContainer121
            this.talreDex_MpItemContainer121.AccessibleName = "talreDex_MpItemContainer121";
            this.talreDex_MpItemContainer121.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer121.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer121.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer121.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer121.MpMultiLine = false;
            this.talreDex_MpItemContainer121.Name = "talreDex_MpItemContainer121";
            this.talreDex_MpItemContainer121.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer121.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer118,
            this.talreDex_MpItemContainer120});
            // talreDex_MpItemContainer118
            this.talreDex_MpItemContainer118.AccessibleName = "talreDex_MpItemContainer118";
            this.talreDex_MpItemContainer118.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer118.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer118.BeginGroup = true;
            this.talreDex_MpItemContainer118.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer118.MpMultiLine = false;
            this.talreDex_MpItemContainer118.Name = "talreDex_MpItemContainer118";
            this.talreDex_MpItemContainer118.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer118.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem141});
            // talreDex_MpMediumButtonItem141
            this.talreDex_MpMediumButtonItem141.AccessibleName = "img_general_zoom_dropdownbase";
            this.talreDex_MpMediumButtonItem141.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.zoom.dropdownbase.png");
            this.talreDex_MpMediumButtonItem141.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem141.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem141.Name = "talreDex_MpMediumButtonItem141";
            this.talreDex_MpMediumButtonItem141.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem141.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem134});
            this.talreDex_MpMediumButtonItem141.Tag = "img.general.zoom.dropdownbase";
            this.talreDex_MpMediumButtonItem141.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem141, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // buttonItem134
            this.buttonItem134.AccessibleName = "img_general_zoom_dropdownbase";
            this.buttonItem134.Name = "buttonItem134";
            this.buttonItem134.Tag = "#share#.img.general.zoom.dropdownbase";
            this.buttonItem134.Text = "Shared";
            // talreDex_MpItemContainer120
            this.talreDex_MpItemContainer120.AccessibleName = "talreDex_MpItemContainer120";
            this.talreDex_MpItemContainer120.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer120.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer120.BeginGroup = true;
            this.talreDex_MpItemContainer120.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer120.MpMultiLine = false;
            this.talreDex_MpItemContainer120.Name = "talreDex_MpItemContainer120";
            this.talreDex_MpItemContainer120.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer120.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem145});
            // talreDex_MpMediumButtonItem145
            this.talreDex_MpMediumButtonItem145.AccessibleName = "img_general_pointer_mode";
            this.talreDex_MpMediumButtonItem145.BeginGroup = true;
            this.talreDex_MpMediumButtonItem145.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.pointer.mode.png");
            this.talreDex_MpMediumButtonItem145.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem145.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem145.Name = "talreDex_MpMediumButtonItem145";
            this.talreDex_MpMediumButtonItem145.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem145.Tag = "img.general.pointer.mode";
            this.talreDex_MpMediumButtonItem145.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem145, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // ribbonBar13
            this.ribbonBar13.AutoOverflowEnabled = false;
            this.ribbonBar13.AutoSizeItems = false;
            this.ribbonBar13.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar13.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.BackgroundStyle.Class = "";
            this.ribbonBar13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.ContainerControlProcessDialogKey = true;
            this.ribbonBar13.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar13.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar13.Location = new System.Drawing.Point(298, 0);
            this.ribbonBar13.Name = "ribbonBar13";
            this.ribbonBar13.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar13.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar13.TabIndex = 4;
            this.ribbonBar13.Text = "ribbonBar43";
            this.ribbonBar13.TitleStyle.Class = "";
            this.ribbonBar13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleStyleMouseOver.Class = "";
            this.ribbonBar13.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar13.TitleVisible = false;
            // talreDex_MpRibbonBar1
            this.talreDex_MpRibbonBar1.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar1.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar1.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar1.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar1.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar1.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar1.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar1.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar1.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem1,
            this.talreDex_MpLargeButtonItem2,
            this.talreDex_MpLargeButtonItem3,
            this.talreDex_MpItemContainer114,
            this.talreDex_MpItemContainer10});
            this.talreDex_MpRibbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar1.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar1.Name = "talreDex_MpRibbonBar1";
            this.talreDex_MpRibbonBar1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar1.Size = new System.Drawing.Size(295, 92);
            this.talreDex_MpRibbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar1.TabIndex = 18;
            this.talreDex_MpRibbonBar1.Tag = "scn.bar";
            this.talreDex_MpRibbonBar1.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar1.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar1.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // talreDex_MpLargeButtonItem1
            this.talreDex_MpLargeButtonItem1.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem1.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem1.Name = "talreDex_MpLargeButtonItem1";
            this.talreDex_MpLargeButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem12});
            this.talreDex_MpLargeButtonItem1.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem1.Tag = "scn.confirm&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // buttonItem12
            this.buttonItem12.AccessibleName = "scn_confirm";
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Tag = "#share#.scn.confirm";
            this.buttonItem12.Text = "share";
            // talreDex_MpLargeButtonItem2
            this.talreDex_MpLargeButtonItem2.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem2.BeginGroup = true;
            this.talreDex_MpLargeButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem2.Name = "talreDex_MpLargeButtonItem2";
            this.talreDex_MpLargeButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem14});
            this.talreDex_MpLargeButtonItem2.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem2.Tag = "scn.dismiss&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // buttonItem14
            this.buttonItem14.AccessibleName = "scn_dismiss";
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.Tag = "#share#.scn.dismiss";
            this.buttonItem14.Text = "share";
            // talreDex_MpLargeButtonItem3
            this.talreDex_MpLargeButtonItem3.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem3.BeginGroup = true;
            this.talreDex_MpLargeButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem3.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem3.Name = "talreDex_MpLargeButtonItem3";
            this.talreDex_MpLargeButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem3.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem3.Tag = "scn.pma&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpItemContainer114
            this.talreDex_MpItemContainer114.AccessibleName = "talreDex_MpItemContainer114";
            this.talreDex_MpItemContainer114.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer114.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer114.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer114.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer114.MpMultiLine = false;
            this.talreDex_MpItemContainer114.Name = "talreDex_MpItemContainer114";
            this.talreDex_MpItemContainer114.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer114.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem74,
            this.talreDex_MpMediumButtonItem3});
            // talreDex_MpMediumButtonItem74
            this.talreDex_MpMediumButtonItem74.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem74.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem74.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem74.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem74.Name = "talreDex_MpMediumButtonItem74";
            this.talreDex_MpMediumButtonItem74.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem74.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem74.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem74, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpMediumButtonItem3
            this.talreDex_MpMediumButtonItem3.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem3.BeginGroup = true;
            this.talreDex_MpMediumButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem3.Name = "talreDex_MpMediumButtonItem3";
            this.talreDex_MpMediumButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem3.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpItemContainer10
            this.talreDex_MpItemContainer10.AccessibleName = "talreDex_MpItemContainer10";
            this.talreDex_MpItemContainer10.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer10.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer10.MpMultiLine = false;
            this.talreDex_MpItemContainer10.Name = "talreDex_MpItemContainer10";
            this.talreDex_MpItemContainer10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer11,
            this.talreDex_MpMediumButtonItem75});
            // talreDex_MpItemContainer11
            this.talreDex_MpItemContainer11.AccessibleName = "talreDex_MpItemContainer11";
            this.talreDex_MpItemContainer11.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer11.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer11.MpMultiLine = false;
            this.talreDex_MpItemContainer11.Name = "talreDex_MpItemContainer11";
            this.talreDex_MpItemContainer11.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem1,
            this.talreDex_MpMediumButtonItem2});
            // talreDex_MpMediumButtonItem1
            this.talreDex_MpMediumButtonItem1.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem1.Name = "talreDex_MpMediumButtonItem1";
            this.talreDex_MpMediumButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem1.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem1.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpMediumButtonItem2
            this.talreDex_MpMediumButtonItem2.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem2.Name = "talreDex_MpMediumButtonItem2";
            this.talreDex_MpMediumButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem28});
            this.talreDex_MpMediumButtonItem2.Tag = "scn.dictate.dropdownbase&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // buttonItem28
            this.buttonItem28.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem28.Name = "buttonItem28";
            this.buttonItem28.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem28.Text = "Shared";
            // talreDex_MpMediumButtonItem75
            this.talreDex_MpMediumButtonItem75.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem75.BeginGroup = true;
            this.talreDex_MpMediumButtonItem75.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem75.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem75.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem75.Name = "talreDex_MpMediumButtonItem75";
            this.talreDex_MpMediumButtonItem75.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem75.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem75.Text = LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem75, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // ribbonPanel8
            this.ribbonPanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel8.Controls.Add(this.talreDex_MpRibbonBar16);
            this.ribbonPanel8.Controls.Add(this.ribbonBar11);
            this.ribbonPanel8.Controls.Add(this.talreDex_MpRibbonBar30);
            this.ribbonPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel8.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel8.Name = "ribbonPanel8";
            this.ribbonPanel8.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel8.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel8.Style.Class = "";
            this.ribbonPanel8.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel8.StyleMouseDown.Class = "";
            this.ribbonPanel8.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel8.StyleMouseOver.Class = "";
            this.ribbonPanel8.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel8.TabIndex = 11;
            this.ribbonPanel8.Visible = false;
            // talreDex_MpRibbonBar16
            this.talreDex_MpRibbonBar16.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar16.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar16.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar16.AccessibleName = "bar_mark_plaque";
            this.talreDex_MpRibbonBar16.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar16.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar16.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar16.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar16.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar16.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar16.Dock = System.Windows.Forms.DockStyle.Left;
        }
    }
}
