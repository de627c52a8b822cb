/*
 * Continues the ribbon's designer setup: buttons get localized text, image indices and tooltips,
 * then the hidden ribbonPanel7 is filled with bars.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CFGLib;
using UILib;
using ImageListContainer;
using Talredex;
using WNDM;
using UPLib;
using LNGM;
using DevComponents.DotNetBar.Controls;
namespace Talredex
{
	public partial class RibbonContainer : WND_UserControl
	{
        /// <summary>
        /// Reads Resolution and GraphicContextType to pick image indices, so both must hold their
        /// final values before this runs.
        /// </summary>
        private void InitializeComponentPart13()
        {
            this.talreDex_MpMediumButtonItem68.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem68.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem68.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem68.Name = "talreDex_MpMediumButtonItem68";
            this.talreDex_MpMediumButtonItem68.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem68.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem68.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem68, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpMediumButtonItem67.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem67.BeginGroup = true;
            this.talreDex_MpMediumButtonItem67.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem67.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem67.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem67.Name = "talreDex_MpMediumButtonItem67";
            this.talreDex_MpMediumButtonItem67.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem67.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem67.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem67, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpItemContainer60.AccessibleName = "talreDex_MpItemContainer60";
            this.talreDex_MpItemContainer60.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer60.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer60.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer60.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer60.MpMultiLine = false;
            this.talreDex_MpItemContainer60.Name = "talreDex_MpItemContainer60";
            this.talreDex_MpItemContainer60.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer60.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer61,
            this.talreDex_MpMediumButtonItem79});
            this.talreDex_MpItemContainer61.AccessibleName = "talreDex_MpItemContainer61";
            this.talreDex_MpItemContainer61.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer61.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer61.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer61.MpMultiLine = false;
            this.talreDex_MpItemContainer61.Name = "talreDex_MpItemContainer61";
            this.talreDex_MpItemContainer61.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer61.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem24,
            this.talreDex_MpMediumButtonItem66});
            this.talreDex_MpMediumButtonItem24.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem24.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem24.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem24.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem24.Name = "talreDex_MpMediumButtonItem24";
            this.talreDex_MpMediumButtonItem24.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem24.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem24.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem24, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.talreDex_MpMediumButtonItem66.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem66.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem66.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem66.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem66.Name = "talreDex_MpMediumButtonItem66";
            this.talreDex_MpMediumButtonItem66.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem66.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem47});
            this.talreDex_MpMediumButtonItem66.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem66, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.buttonItem47.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem47.Name = "buttonItem47";
            this.buttonItem47.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem47.Text = "Shared";
            this.talreDex_MpMediumButtonItem79.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem79.BeginGroup = true;
            this.talreDex_MpMediumButtonItem79.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem79.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem79.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem79.Name = "talreDex_MpMediumButtonItem79";
            this.talreDex_MpMediumButtonItem79.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem79.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem79.Text = LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem79, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // ribbonPanel7
            //
            this.ribbonPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel7.Controls.Add(this.talreDex_MpRibbonBar40);
            this.ribbonPanel7.Controls.Add(this.talreDex_MpRibbonBar39);
            this.ribbonPanel7.Controls.Add(this.mprLayoutsBar);
            this.ribbonPanel7.Controls.Add(this.talreDex_MpRibbonBar42);
            this.ribbonPanel7.Controls.Add(this.imageBar);
            this.ribbonPanel7.Controls.Add(this.talreDex_MpRibbonBar2);
            this.ribbonPanel7.Controls.Add(this.talreDex_MpRibbonBar4);
            this.ribbonPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel7.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel7.Name = "ribbonPanel7";
            this.ribbonPanel7.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel7.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel7.Style.Class = "";
            this.ribbonPanel7.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel7.StyleMouseDown.Class = "";
            this.ribbonPanel7.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel7.StyleMouseOver.Class = "";
            this.ribbonPanel7.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel7.TabIndex = 10;
            this.ribbonPanel7.Visible = false;
            //
            // talreDex_MpRibbonBar40
            //
            this.talreDex_MpRibbonBar40.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar40.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar40.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar40.AccessibleName = "mpr_direction";
            this.talreDex_MpRibbonBar40.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar40.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar40.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar40.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar40.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar40.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar40.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar40.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem58});
            this.talreDex_MpRibbonBar40.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar40.Location = new System.Drawing.Point(1020, 0);
            this.talreDex_MpRibbonBar40.Name = "talreDex_MpRibbonBar40";
            this.talreDex_MpRibbonBar40.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar40.Size = new System.Drawing.Size(80, 92);
            this.talreDex_MpRibbonBar40.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar40.TabIndex = 11;
            this.talreDex_MpRibbonBar40.Tag = "mpr.direction";
            this.talreDex_MpRibbonBar40.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_text");
            this.talreDex_MpRibbonBar40.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar40.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar40.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar40.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // talreDex_MpLargeButtonItem58
            //
            this.talreDex_MpLargeButtonItem58.AccessibleName = "mpr_plane_reformat";
            this.talreDex_MpLargeButtonItem58.AutoExpandOnClick = true;
            this.talreDex_MpLargeButtonItem58.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "mpr.plane.reformat.png");
            this.talreDex_MpLargeButtonItem58.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem58.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem58.Name = "talreDex_MpLargeButtonItem58";
            this.talreDex_MpLargeButtonItem58.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLabelItem7,
            this.talreDex_MpSmallButtonItem12,
            this.talreDex_MpSmallButtonItem13,
            this.talreDex_MpSmallButtonItem14,
            this.talreDex_MpLabelItem6,
            this.talreDex_MpSmallButtonItem9,
            this.talreDex_MpSmallButtonItem10,
            this.talreDex_MpSmallButtonItem11,
            this.talreDex_MpLabelItem17,
            this.talreDex_MpSmallButtonItem71,
            this.talreDex_MpSmallButtonItem72,
            this.talreDex_MpSmallButtonItem74,
            this.talreDex_MpSmallButtonItem145,
            this.talreDex_MpLabelItem8,
            this.talreDex_MpSmallButtonItem16,
            this.talreDex_MpSmallButtonItem17,
            this.talreDex_MpSmallButtonItem18,
            this.talreDex_MpSmallButtonItem19});
            this.talreDex_MpLargeButtonItem58.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem58.Tag = "mpr.plane.reformat";
            this.talreDex_MpLargeButtonItem58.Text = LNGM.LanguageSupport.Instance.GetString("mpr_plane_reformat_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem58, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_plane_reformat_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_plane_reformat_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_plane_reformat_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpLabelItem7
            //
            this.talreDex_MpLabelItem7.AccessibleName = "mpr_direction_plane";
            this.talreDex_MpLabelItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem7.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem7.Name = "talreDex_MpLabelItem7";
            this.talreDex_MpLabelItem7.PaddingBottom = 1;
            this.talreDex_MpLabelItem7.PaddingLeft = 10;
            this.talreDex_MpLabelItem7.PaddingTop = 1;
            this.talreDex_MpLabelItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem7.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem7.Tag = "mpr.direction.plane";
            this.talreDex_MpLabelItem7.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_plane_text");
            this.talreDex_MpLabelItem7.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "mpr.direction.plane.png");
            //
            // talreDex_MpSmallButtonItem12
            //
            this.talreDex_MpSmallButtonItem12.AccessibleName = "img_3dorient_reset_axial";
            this.talreDex_MpSmallButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem12.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem12.Name = "talreDex_MpSmallButtonItem12";
            this.talreDex_MpSmallButtonItem12.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem12.Tag = "img.3dorient.reset.axial";
            this.talreDex_MpSmallButtonItem12.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_axial_text");
            this.talreDex_MpSmallButtonItem12.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.3dorient.reset.axial.png");
            //
            // talreDex_MpSmallButtonItem13
            //
            this.talreDex_MpSmallButtonItem13.AccessibleName = "img_3dorient_reset_coronal";
            this.talreDex_MpSmallButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem13.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem13.Name = "talreDex_MpSmallButtonItem13";
            this.talreDex_MpSmallButtonItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem13.Tag = "img.3dorient.reset.coronal";
            this.talreDex_MpSmallButtonItem13.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_coronal_text");
            this.talreDex_MpSmallButtonItem13.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.3dorient.reset.coronal.png");
            //
            // talreDex_MpSmallButtonItem14
            //
            this.talreDex_MpSmallButtonItem14.AccessibleName = "img_3dorient_reset_sagittal";
            this.talreDex_MpSmallButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem14.Name = "talreDex_MpSmallButtonItem14";
            this.talreDex_MpSmallButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem14.Tag = "img.3dorient.reset.sagittal";
            this.talreDex_MpSmallButtonItem14.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_reset_sagittal_text");
            this.talreDex_MpSmallButtonItem14.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.3dorient.reset.sagittal.png");
            //
            // talreDex_MpLabelItem6
            //
            this.talreDex_MpLabelItem6.AccessibleName = "mpr_direction_plane_heart";
            this.talreDex_MpLabelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem6.Name = "talreDex_MpLabelItem6";
            this.talreDex_MpLabelItem6.PaddingBottom = 1;
            this.talreDex_MpLabelItem6.PaddingLeft = 10;
            this.talreDex_MpLabelItem6.PaddingTop = 1;
            this.talreDex_MpLabelItem6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem6.Tag = "mpr.direction.plane.heart";
            this.talreDex_MpLabelItem6.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_plane_heart_text");
            this.talreDex_MpLabelItem6.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "mpr.direction.plane.heart.png");
            //
            // talreDex_MpSmallButtonItem9
            //
            this.talreDex_MpSmallButtonItem9.AccessibleName = "mpr_direction_heart_axis_short";
            this.talreDex_MpSmallButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem9.Name = "talreDex_MpSmallButtonItem9";
            this.talreDex_MpSmallButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem9.Tag = "mpr.direction.heart.axis.short";
            this.talreDex_MpSmallButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_short_text");
            this.talreDex_MpSmallButtonItem9.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.short.png");
            //
            // talreDex_MpSmallButtonItem10
            //
            this.talreDex_MpSmallButtonItem10.AccessibleName = "mpr_direction_heart_axis_long";
            this.talreDex_MpSmallButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem10.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem10.Name = "talreDex_MpSmallButtonItem10";
            this.talreDex_MpSmallButtonItem10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem10.Tag = "mpr.direction.heart.axis.long";
            this.talreDex_MpSmallButtonItem10.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_long_text");
            this.talreDex_MpSmallButtonItem10.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.long.png");
            //
            // talreDex_MpSmallButtonItem11
            //
            this.talreDex_MpSmallButtonItem11.AccessibleName = "mpr_direction_heart_axis_four";
            this.talreDex_MpSmallButtonItem11.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem11.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem11.Name = "talreDex_MpSmallButtonItem11";
            this.talreDex_MpSmallButtonItem11.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem11.Tag = "mpr.direction.heart.axis.four";
            this.talreDex_MpSmallButtonItem11.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_four_text");
            this.talreDex_MpSmallButtonItem11.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.four.png");
            //
            // talreDex_MpLabelItem17
            //
            this.talreDex_MpLabelItem17.AccessibleName = "mpr_direction_heart_axis_mode";
            this.talreDex_MpLabelItem17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem17.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem17.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem17.Name = "talreDex_MpLabelItem17";
            this.talreDex_MpLabelItem17.PaddingBottom = 1;
            this.talreDex_MpLabelItem17.PaddingLeft = 10;
            this.talreDex_MpLabelItem17.PaddingTop = 1;
            this.talreDex_MpLabelItem17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem17.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem17.Tag = "mpr.direction.heart.axis.mode";
            this.talreDex_MpLabelItem17.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_mode_text");
            this.talreDex_MpLabelItem17.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "mpr.direction.heart.axis.mode.png");
            //
            // talreDex_MpSmallButtonItem71
            //
            this.talreDex_MpSmallButtonItem71.AccessibleName = "mpr_direction_heart_axis_patient";
            this.talreDex_MpSmallButtonItem71.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem71.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem71.Name = "talreDex_MpSmallButtonItem71";
            this.talreDex_MpSmallButtonItem71.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem71.Tag = "mpr.direction.heart.axis.patient";
            this.talreDex_MpSmallButtonItem71.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_patient_text");
            this.talreDex_MpSmallButtonItem71.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.patient.png");
            //
            // talreDex_MpSmallButtonItem72
            //
            this.talreDex_MpSmallButtonItem72.AccessibleName = "mpr_direction_heart_axis_heart";
            this.talreDex_MpSmallButtonItem72.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem72.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem72.Name = "talreDex_MpSmallButtonItem72";
            this.talreDex_MpSmallButtonItem72.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem72.Tag = "mpr.direction.heart.axis.heart";
            this.talreDex_MpSmallButtonItem72.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_heart_text");
            this.talreDex_MpSmallButtonItem72.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.heart.png");
            //
            // talreDex_MpSmallButtonItem74
            //
            this.talreDex_MpSmallButtonItem74.AccessibleName = "mpr_direction_heart_axis_reset";
            this.talreDex_MpSmallButtonItem74.BeginGroup = true;
            this.talreDex_MpSmallButtonItem74.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem74.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem74.Name = "talreDex_MpSmallButtonItem74";
            this.talreDex_MpSmallButtonItem74.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem74.Tag = "mpr.direction.heart.axis.reset";
            this.talreDex_MpSmallButtonItem74.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_heart_axis_reset_text");
            this.talreDex_MpSmallButtonItem74.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.heart.axis.reset.png");
            //
            // talreDex_MpSmallButtonItem145
            //
            this.talreDex_MpSmallButtonItem145.AccessibleName = "mpr_direction_referenceImages_reset";
            this.talreDex_MpSmallButtonItem145.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem145.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem145.Name = "talreDex_MpSmallButtonItem145";
            this.talreDex_MpSmallButtonItem145.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem145.Tag = "mpr.direction.referenceImages.reset";
            this.talreDex_MpSmallButtonItem145.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_referenceImages_reset_text");
            this.talreDex_MpSmallButtonItem145.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.referenceImages.reset.png");
            //
            // talreDex_MpLabelItem8
            //
            this.talreDex_MpLabelItem8.AccessibleName = "mpr_direction_curve";
            this.talreDex_MpLabelItem8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem8.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem8.Name = "talreDex_MpLabelItem8";
            this.talreDex_MpLabelItem8.PaddingBottom = 1;
            this.talreDex_MpLabelItem8.PaddingLeft = 10;
            this.talreDex_MpLabelItem8.PaddingTop = 1;
            this.talreDex_MpLabelItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem8.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem8.Tag = "mpr.direction.curve";
            this.talreDex_MpLabelItem8.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_text");
            this.talreDex_MpLabelItem8.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "mpr.direction.curve.png");
            //
            // talreDex_MpSmallButtonItem16
            //
            this.talreDex_MpSmallButtonItem16.AccessibleName = "mpr_direction_curve_parallel";
            this.talreDex_MpSmallButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem16.Name = "talreDex_MpSmallButtonItem16";
            this.talreDex_MpSmallButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem16.Tag = "mpr.direction.curve.parallel";
            this.talreDex_MpSmallButtonItem16.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_parallel_text");
            this.talreDex_MpSmallButtonItem16.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.curve.parallel.png");
            //
            // talreDex_MpSmallButtonItem17
            //
            this.talreDex_MpSmallButtonItem17.AccessibleName = "mpr_direction_curve_concentric";
            this.talreDex_MpSmallButtonItem17.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem17.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem17.Name = "talreDex_MpSmallButtonItem17";
            this.talreDex_MpSmallButtonItem17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem17.Tag = "mpr.direction.curve.concentric";
            this.talreDex_MpSmallButtonItem17.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_concentric_text");
            this.talreDex_MpSmallButtonItem17.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.curve.concentric.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_concentric_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_direction_curve_concentric_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_direction_curve_concentric_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpSmallButtonItem18
            //
            this.talreDex_MpSmallButtonItem18.AccessibleName = "mpr_direction_curve_sectional";
            this.talreDex_MpSmallButtonItem18.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem18.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem18.Name = "talreDex_MpSmallButtonItem18";
            this.talreDex_MpSmallButtonItem18.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem18.Tag = "mpr.direction.curve.sectional";
            this.talreDex_MpSmallButtonItem18.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_sectional_text");
            this.talreDex_MpSmallButtonItem18.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.curve.sectional.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem18, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_sectional_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_direction_curve_sectional_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_direction_curve_sectional_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpSmallButtonItem19
            //
            this.talreDex_MpSmallButtonItem19.AccessibleName = "mpr_direction_curve_sectional_parallel";
            this.talreDex_MpSmallButtonItem19.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem19.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem19.Name = "talreDex_MpSmallButtonItem19";
            this.talreDex_MpSmallButtonItem19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem19.Tag = "mpr.direction.curve.sectional.parallel";
            this.talreDex_MpSmallButtonItem19.Text = LNGM.LanguageSupport.Instance.GetString("mpr_direction_curve_sectional_parallel_text");
            this.talreDex_MpSmallButtonItem19.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "mpr.direction.curve.sectional.parallel.png");
            //
            // talreDex_MpRibbonBar39
            //
            this.talreDex_MpRibbonBar39.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar39.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar39.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar39.AccessibleName = "bar_mprtype";
            this.talreDex_MpRibbonBar39.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar39.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar39.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar39.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar39.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar39.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar39.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar39.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar39.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem53,
            this.talreDex_MpLargeButtonItem55,
            this.talreDex_MpLargeButtonItem54,
            this.talreDex_MpLargeButtonItem56});
            this.talreDex_MpRibbonBar39.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar39.Location = new System.Drawing.Point(784, 0);
            this.talreDex_MpRibbonBar39.Name = "talreDex_MpRibbonBar39";
            this.talreDex_MpRibbonBar39.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar39.Size = new System.Drawing.Size(236, 92);
            this.talreDex_MpRibbonBar39.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar39.TabIndex = 10;
            this.talreDex_MpRibbonBar39.Tag = "bar.mprtype";
            this.talreDex_MpRibbonBar39.Text = LNGM.LanguageSupport.Instance.GetString("bar_mprtype_text");
            this.talreDex_MpRibbonBar39.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar39.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar39.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar39.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // talreDex_MpLargeButtonItem53
            //
            this.talreDex_MpLargeButtonItem53.AccessibleName = "mpr_type_avg";
            this.talreDex_MpLargeButtonItem53.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "mpr.type.avg.png");
            this.talreDex_MpLargeButtonItem53.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem53.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem53.Name = "talreDex_MpLargeButtonItem53";
            this.talreDex_MpLargeButtonItem53.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem53.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem53.Tag = "mpr.type.avg";
            this.talreDex_MpLargeButtonItem53.Text = LNGM.LanguageSupport.Instance.GetString("mpr_type_avg_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem53, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_type_avg_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_avg_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_avg_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpLargeButtonItem55
            //
            this.talreDex_MpLargeButtonItem55.AccessibleName = "mpr_type_min";
            this.talreDex_MpLargeButtonItem55.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "mpr.type.min.png");
            this.talreDex_MpLargeButtonItem55.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem55.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem55.Name = "talreDex_MpLargeButtonItem55";
            this.talreDex_MpLargeButtonItem55.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem55.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem55.Tag = "mpr.type.min";
            this.talreDex_MpLargeButtonItem55.Text = LNGM.LanguageSupport.Instance.GetString("mpr_type_min_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem55, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_type_min_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_min_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_min_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpLargeButtonItem54
            //
            this.talreDex_MpLargeButtonItem54.AccessibleName = "mpr_type_mip";
            this.talreDex_MpLargeButtonItem54.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "mpr.type.mip.png");
            this.talreDex_MpLargeButtonItem54.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem54.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem54.Name = "talreDex_MpLargeButtonItem54";
            this.talreDex_MpLargeButtonItem54.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem54.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem54.Tag = "mpr.type.mip";
            this.talreDex_MpLargeButtonItem54.Text = LNGM.LanguageSupport.Instance.GetString("mpr_type_mip_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem54, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_type_mip_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_mip_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_type_mip_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpLargeButtonItem56
            //
            this.talreDex_MpLargeButtonItem56.AccessibleName = "mpr_parameters";
            this.talreDex_MpLargeButtonItem56.BeginGroup = true;
            this.talreDex_MpLargeButtonItem56.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "mpr.parameters.png");
            this.talreDex_MpLargeButtonItem56.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem56.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem56.Name = "talreDex_MpLargeButtonItem56";
            this.talreDex_MpLargeButtonItem56.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem56.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem56.Tag = "mpr.parameters";
            this.talreDex_MpLargeButtonItem56.Text = LNGM.LanguageSupport.Instance.GetString("mpr_parameters_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem56, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("mpr_parameters_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_parameters_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("mpr_parameters_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // mprLayoutsBar
            //
            this.mprLayoutsBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.mprLayoutsBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.mprLayoutsBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.mprLayoutsBar.AccessibleName = "bar_layout";
            this.mprLayoutsBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.mprLayoutsBar.AutoOverflowEnabled = false;
            this.mprLayoutsBar.BackgroundMouseOverStyle.Class = "";
            this.mprLayoutsBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mprLayoutsBar.BackgroundStyle.Class = "";
            this.mprLayoutsBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mprLayoutsBar.ContainerControlProcessDialogKey = true;
            this.mprLayoutsBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.mprLayoutsBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dualWindowingDropdownButton,
            this.mprLayoutsDropdown});
            this.mprLayoutsBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.mprLayoutsBar.Location = new System.Drawing.Point(632, 0);
            this.mprLayoutsBar.Name = "mprLayoutsBar";
            this.mprLayoutsBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.mprLayoutsBar.Size = new System.Drawing.Size(152, 92);
            this.mprLayoutsBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.mprLayoutsBar.TabIndex = 9;
            this.mprLayoutsBar.Tag = "bar.layout";
            this.mprLayoutsBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_layout_text");
            this.mprLayoutsBar.TitleStyle.Class = "";
            this.mprLayoutsBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mprLayoutsBar.TitleStyleMouseOver.Class = "";
            this.mprLayoutsBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            //
            // dualWindowingDropdownButton
            //
            this.dualWindowingDropdownButton.AccessibleName = "layout_mpr_dual_windowing";
            this.dualWindowingDropdownButton.AutoExpandOnClick = true;
            this.dualWindowingDropdownButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "layout.mpr.dual.windowing.png");
            this.dualWindowingDropdownButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.dualWindowingDropdownButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dualWindowingDropdownButton.Name = "dualWindowingDropdownButton";
            this.dualWindowingDropdownButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dualWindowingDropdownButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dualWindowingNoneButton,
            this.horizontalDualWindowingButton,
            this.verticalDualWindowingButton});
            this.dualWindowingDropdownButton.SubItemsExpandWidth = 14;
            this.dualWindowingDropdownButton.Tag = "layout.mpr.dual.windowing";
            this.dualWindowingDropdownButton.Text = LNGM.LanguageSupport.Instance.GetString("layout_mpr_dual_windowing_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.dualWindowingDropdownButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("layout_mpr_dual_windowing_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_mpr_dual_windowing_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_mpr_dual_windowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // dualWindowingNoneButton
            //
            this.dualWindowingNoneButton.AccessibleName = "layout_mpr_dual_none";
            this.dualWindowingNoneButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "layout.mpr.dual.none.png");
            this.dualWindowingNoneButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.dualWindowingNoneButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dualWindowingNoneButton.Name = "dualWindowingNoneButton";
            this.dualWindowingNoneButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dualWindowingNoneButton.Tag = "layout.mpr.dual.none";
            this.dualWindowingNoneButton.Text = LNGM.LanguageSupport.Instance.GetString("layout_mpr_dual_none_text");
            //
            // horizontalDualWindowingButton
            //
            this.horizontalDualWindowingButton.AccessibleName = "layout_mpr_dual_horizontal";
            this.horizontalDualWindowingButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "layout.mpr.dual.horizontal.png");
            this.horizontalDualWindowingButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.horizontalDualWindowingButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.horizontalDualWindowingButton.Name = "horizontalDualWindowingButton";
            this.horizontalDualWindowingButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.horizontalDualWindowingButton.Tag = "layout.mpr.dual.horizontal";
            this.horizontalDualWindowingButton.Text = LNGM.LanguageSupport.Instance.GetString("layout_mpr_dual_horizontal_text");
            //
            // verticalDualWindowingButton
            //
            this.verticalDualWindowingButton.AccessibleName = "layout_mpr_dual_vertical";
            this.verticalDualWindowingButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "layout.mpr.dual.vertical.png");
            this.verticalDualWindowingButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.verticalDualWindowingButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.verticalDualWindowingButton.Name = "verticalDualWindowingButton";
            this.verticalDualWindowingButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.verticalDualWindowingButton.Tag = "layout.mpr.dual.vertical";
            this.verticalDualWindowingButton.Text = LNGM.LanguageSupport.Instance.GetString("layout_mpr_dual_vertical_text");
            //
            // mprLayoutsDropdown
            //
            this.mprLayoutsDropdown.AccessibleName = "layout_mpr_layout_popup";
            this.mprLayoutsDropdown.AutoExpandOnClick = true;
            this.mprLayoutsDropdown.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "layout.mpr.layout.popup.png");
            this.mprLayoutsDropdown.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.mprLayoutsDropdown.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.mprLayoutsDropdown.Name = "mprLayoutsDropdown";
            this.mprLayoutsDropdown.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.mprLayoutsDropdown.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.mprLayoutDropdownShareButton});
            this.mprLayoutsDropdown.SubItemsExpandWidth = 14;
            this.mprLayoutsDropdown.Tag = "layout.mpr.layout.popup";
            this.mprLayoutsDropdown.Text = LNGM.LanguageSupport.Instance.GetString("layout_mpr_layout_popup_text");
            //
            // mprLayoutDropdownShareButton
            //
            this.mprLayoutDropdownShareButton.AccessibleName = "#share#_layout_mpr_layout_dropdownbase";
            this.mprLayoutDropdownShareButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.mprLayoutDropdownShareButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.mprLayoutDropdownShareButton.Name = "mprLayoutDropdownShareButton";
            this.mprLayoutDropdownShareButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.mprLayoutDropdownShareButton.Tag = "#share#.layout.mpr.layout.dropdownbase";
            this.mprLayoutDropdownShareButton.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "#share#.layout.mpr.layout.dropdownbase.png");
            this.mprLayoutDropdownShareButton.Text = LNGM.LanguageSupport.Instance.GetString("#share#_layout_mpr_layout_dropdownbase_text");
            //
            // talreDex_MpRibbonBar42
            //
            this.talreDex_MpRibbonBar42.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.talreDex_MpRibbonBar42.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.talreDex_MpRibbonBar42.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.talreDex_MpRibbonBar42.AccessibleName = "bar_volume";
        }
	}
}
