/*
 * Lays out part of a ribbon tab's bars and buttons. Each bar takes its image lists from
 * Wnd_UiServices for the current Resolution, and each button takes a localized caption and tooltip
 * looked up by key.
 */
#region
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Web.Services.Protocols;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Web;

using DevComponents.DotNetBar;

using DevExpress.XtraEditors;

using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;

using DevExpress.XtraPrinting;

using UPLib;
using WNDM;
using UILib;



using talredexPoint = System.Windows.Point;

using AWINLib;
using DevExpress.XtraGrid.Columns;
using DevComponents.DotNetBar.Rendering;
#endregion


namespace Talredex
{
	public partial class RibbonContainer : WND_UserControl
	{
    /// <summary>
    /// The bars all dock Left and are set up from the rightmost (x 743) to the leftmost (x 3).
    /// Sub-items tagged "#share#…" each sit alone under a dropdown button.
    /// </summary>
    private void InitializeComponentPart28()
    {
      ((DevComponents.DotNetBar.BaseItem)talreDex_MpMediumButtonItem130).Tag = "image.film.all";
      ((DevComponents.DotNetBar.BaseItem)talreDex_MpMediumButtonItem130).Text = LNGM.LanguageSupport.Instance.GetString("image_film_all_text");
      talreDex_MpMediumButtonItem130.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.all.png");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem130, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.autoprintFormatsBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.autoprintFormatsBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.autoprintFormatsBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.autoprintFormatsBar.AccessibleName = "bar_autoprint";
      this.autoprintFormatsBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.autoprintFormatsBar.AutoOverflowEnabled = false;
      this.autoprintFormatsBar.BackgroundMouseOverStyle.Class = "";
      this.autoprintFormatsBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.autoprintFormatsBar.BackgroundStyle.Class = "";
      this.autoprintFormatsBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.autoprintFormatsBar.ContainerControlProcessDialogKey = true;
      this.autoprintFormatsBar.Dock = System.Windows.Forms.DockStyle.Left;
      this.autoprintFormatsBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem126,
            this.talreDex_MpLargeButtonItem128,
            this.talreDex_MpLargeButtonItem129,
            this.autoprintFormatsButton});
      this.autoprintFormatsBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.autoprintFormatsBar.Location = new System.Drawing.Point(743, 0);
      this.autoprintFormatsBar.Name = "autoprintFormatsBar";
      this.autoprintFormatsBar.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.autoprintFormatsBar.Size = new System.Drawing.Size(242, 92);
      this.autoprintFormatsBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.autoprintFormatsBar.TabIndex = 9;
      this.autoprintFormatsBar.Tag = "bar.autoprint";
      this.autoprintFormatsBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_autoprint_text");
      this.autoprintFormatsBar.TitleStyle.Class = "";
      this.autoprintFormatsBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.autoprintFormatsBar.TitleStyleMouseOver.Class = "";
      this.autoprintFormatsBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpLargeButtonItem126.AccessibleName = "image_film_autoprint_stop";
      this.talreDex_MpLargeButtonItem126.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.autoprint.stop.png");
      this.talreDex_MpLargeButtonItem126.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem126.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem126.Name = "talreDex_MpLargeButtonItem126";
      this.talreDex_MpLargeButtonItem126.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem126.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem126.Tag = "image.film.autoprint.stop";
      this.talreDex_MpLargeButtonItem126.Text = LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_stop_text");
      this.talreDex_MpLargeButtonItem128.AccessibleName = "image_film_autoprint_continue";
      this.talreDex_MpLargeButtonItem128.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.autoprint.continue.png");
      this.talreDex_MpLargeButtonItem128.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem128.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem128.Name = "talreDex_MpLargeButtonItem128";
      this.talreDex_MpLargeButtonItem128.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem128.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem128.Tag = "image.film.autoprint.continue";
      this.talreDex_MpLargeButtonItem128.Text = LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_continue_text");
      this.talreDex_MpLargeButtonItem129.AccessibleName = "image_film_autoprint_queue";
      this.talreDex_MpLargeButtonItem129.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.autoprint.queue.png");
      this.talreDex_MpLargeButtonItem129.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem129.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem129.Name = "talreDex_MpLargeButtonItem129";
      this.talreDex_MpLargeButtonItem129.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem129.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem129.Tag = "image.film.autoprint.queue";
      this.talreDex_MpLargeButtonItem129.Text = LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_queue_text");
      this.autoprintFormatsButton.AccessibleName = "image_film_autoprint_formats";
      this.autoprintFormatsButton.AutoExpandOnClick = true;
      this.autoprintFormatsButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.autoprintFormatsButton.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.autoprintFormatsButton.Name = "autoprintFormatsButton";
      this.autoprintFormatsButton.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.autoprintFormatsButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.autoprintFormatsLabel});
      this.autoprintFormatsButton.SubItemsExpandWidth = 14;
      this.autoprintFormatsButton.Tag = "image.film.autoprint.formats";
      this.autoprintFormatsButton.Text = LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_formats_text");
      this.autoprintFormatsButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.autoprint.formats.png");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)autoprintFormatsButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_formats_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_autoprint_formats_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_autoprint_formats_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.autoprintFormatsLabel.AccessibleName = "image_film_autoprint_formats_label";
      this.autoprintFormatsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
      this.autoprintFormatsLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
      this.autoprintFormatsLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.autoprintFormatsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
      this.autoprintFormatsLabel.Name = "autoprintFormatsLabel";
      this.autoprintFormatsLabel.PaddingBottom = 1;
      this.autoprintFormatsLabel.PaddingLeft = 10;
      this.autoprintFormatsLabel.PaddingTop = 1;
      this.autoprintFormatsLabel.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.autoprintFormatsLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
      this.autoprintFormatsLabel.Tag = "image.film.autoprint.formats.label";
      this.autoprintFormatsLabel.Text = LNGM.LanguageSupport.Instance.GetString("image_film_autoprint_formats_label_text");
      this.autoprintFormatsLabel.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "image.film.autoprint.formats.label.png");
      this.talreDex_MpRibbonBar71.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.talreDex_MpRibbonBar71.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.talreDex_MpRibbonBar71.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.talreDex_MpRibbonBar71.AccessibleName = "bar_layout_refering";
      this.talreDex_MpRibbonBar71.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.talreDex_MpRibbonBar71.AutoOverflowEnabled = false;
      this.talreDex_MpRibbonBar71.BackgroundMouseOverStyle.Class = "";
      this.talreDex_MpRibbonBar71.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar71.BackgroundStyle.Class = "";
      this.talreDex_MpRibbonBar71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar71.ContainerControlProcessDialogKey = true;
      this.talreDex_MpRibbonBar71.Dock = System.Windows.Forms.DockStyle.Left;
      this.talreDex_MpRibbonBar71.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem146});
      this.talreDex_MpRibbonBar71.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.talreDex_MpRibbonBar71.Location = new System.Drawing.Point(678, 0);
      this.talreDex_MpRibbonBar71.Name = "talreDex_MpRibbonBar71";
      this.talreDex_MpRibbonBar71.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpRibbonBar71.Size = new System.Drawing.Size(65, 92);
      this.talreDex_MpRibbonBar71.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.talreDex_MpRibbonBar71.TabIndex = 20;
      this.talreDex_MpRibbonBar71.Tag = "bar.layout.refering";
      this.talreDex_MpRibbonBar71.Text = LNGM.LanguageSupport.Instance.GetString("bar_layout_refering_text");
      this.talreDex_MpRibbonBar71.TitleStyle.Class = "";
      this.talreDex_MpRibbonBar71.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar71.TitleStyleMouseOver.Class = "";
      this.talreDex_MpRibbonBar71.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpLargeButtonItem146.AccessibleName = "layout_viewer_custom_matrix";
      this.talreDex_MpLargeButtonItem146.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "layout.viewer.custom.matrix.png");
      this.talreDex_MpLargeButtonItem146.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem146.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem146.Name = "talreDex_MpLargeButtonItem146";
      this.talreDex_MpLargeButtonItem146.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem146.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem146.Tag = "layout.viewer.custom.matrix";
      this.talreDex_MpLargeButtonItem146.Text = LNGM.LanguageSupport.Instance.GetString("layout_viewer_custom_matrix_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem146, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("layout_viewer_custom_matrix_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_custom_matrix_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("layout_viewer_custom_matrix_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpRibbonBar69.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.talreDex_MpRibbonBar69.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.talreDex_MpRibbonBar69.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.talreDex_MpRibbonBar69.AccessibleName = "bar_graphics_orthopedic_measurements";
      this.talreDex_MpRibbonBar69.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.talreDex_MpRibbonBar69.AutoOverflowEnabled = false;
      this.talreDex_MpRibbonBar69.BackgroundMouseOverStyle.Class = "";
      this.talreDex_MpRibbonBar69.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar69.BackgroundStyle.Class = "";
      this.talreDex_MpRibbonBar69.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar69.ContainerControlProcessDialogKey = true;
      this.talreDex_MpRibbonBar69.Dock = System.Windows.Forms.DockStyle.Left;
      this.talreDex_MpRibbonBar69.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem132,
            this.talreDex_MpLargeButtonItem136});
      this.talreDex_MpRibbonBar69.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.talreDex_MpRibbonBar69.Location = new System.Drawing.Point(526, 0);
      this.talreDex_MpRibbonBar69.Name = "talreDex_MpRibbonBar69";
      this.talreDex_MpRibbonBar69.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpRibbonBar69.Size = new System.Drawing.Size(152, 92);
      this.talreDex_MpRibbonBar69.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.talreDex_MpRibbonBar69.TabIndex = 12;
      this.talreDex_MpRibbonBar69.Tag = "bar.graphics.orthopedic.measurements";
      this.talreDex_MpRibbonBar69.Text = LNGM.LanguageSupport.Instance.GetString("bar_graphics_orthopedic_measurements_text");
      this.talreDex_MpRibbonBar69.TitleStyle.Class = "";
      this.talreDex_MpRibbonBar69.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar69.TitleStyleMouseOver.Class = "";
      this.talreDex_MpRibbonBar69.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpLargeButtonItem132.AccessibleName = "img_graphics_cobbAngle_mode";
      this.talreDex_MpLargeButtonItem132.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.cobbAngle.mode.png");
      this.talreDex_MpLargeButtonItem132.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem132.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem132.Name = "talreDex_MpLargeButtonItem132";
      this.talreDex_MpLargeButtonItem132.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem132.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem70});
      this.talreDex_MpLargeButtonItem132.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem132.Tag = "img.graphics.cobbAngle.mode";
      this.talreDex_MpLargeButtonItem132.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem132, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_cobbAngle_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cobbAngle_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.buttonItem70.AccessibleName = "img_graphics_cobbAngle_mode";
      this.buttonItem70.Name = "buttonItem70";
      this.buttonItem70.Tag = "#share#.img.graphics.cobbAngle.mode";
      this.buttonItem70.Text = "Shared";
      this.talreDex_MpLargeButtonItem136.AccessibleName = "img_graphics_orthopedic_dropdownbase";
      this.talreDex_MpLargeButtonItem136.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.orthopedic.dropdownbase.png");
      this.talreDex_MpLargeButtonItem136.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem136.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem136.Name = "talreDex_MpLargeButtonItem136";
      this.talreDex_MpLargeButtonItem136.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem136.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem75});
      this.talreDex_MpLargeButtonItem136.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem136.Tag = "img.graphics.orthopedic.dropdownbase";
      this.talreDex_MpLargeButtonItem136.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_orthopedic_dropdownbase_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem136, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_orthopedic_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_orthopedic_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_orthopedic_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.buttonItem75.AccessibleName = "img_graphics_orthopedic_dropdownbase";
      this.buttonItem75.Name = "buttonItem75";
      this.buttonItem75.Tag = "#share#.img.graphics.orthopedic.dropdownbase";
      this.buttonItem75.Text = "Shared";
      this.talreDex_MpRibbonBar70.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.talreDex_MpRibbonBar70.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.talreDex_MpRibbonBar70.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.talreDex_MpRibbonBar70.AccessibleName = "bar_markers";
      this.talreDex_MpRibbonBar70.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.talreDex_MpRibbonBar70.AutoOverflowEnabled = false;
      this.talreDex_MpRibbonBar70.BackgroundMouseOverStyle.Class = "";
      this.talreDex_MpRibbonBar70.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar70.BackgroundStyle.Class = "";
      this.talreDex_MpRibbonBar70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar70.ContainerControlProcessDialogKey = true;
      this.talreDex_MpRibbonBar70.Dock = System.Windows.Forms.DockStyle.Left;
      this.talreDex_MpRibbonBar70.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem130,
            this.talreDex_MpLargeButtonItem131});
      this.talreDex_MpRibbonBar70.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.talreDex_MpRibbonBar70.Location = new System.Drawing.Point(389, 0);
      this.talreDex_MpRibbonBar70.Name = "talreDex_MpRibbonBar70";
      this.talreDex_MpRibbonBar70.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpRibbonBar70.Size = new System.Drawing.Size(137, 92);
      this.talreDex_MpRibbonBar70.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.talreDex_MpRibbonBar70.TabIndex = 19;
      this.talreDex_MpRibbonBar70.Tag = "bar.markers";
      this.talreDex_MpRibbonBar70.Text = LNGM.LanguageSupport.Instance.GetString("bar_markers_text");
      this.talreDex_MpRibbonBar70.TitleStyle.Class = "";
      this.talreDex_MpRibbonBar70.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar70.TitleStyleMouseOver.Class = "";
      this.talreDex_MpRibbonBar70.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpLargeButtonItem130.AccessibleName = "img_graphics_lineMeasurement_mode";
      this.talreDex_MpLargeButtonItem130.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.lineMeasurement.mode.png");
      this.talreDex_MpLargeButtonItem130.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem130.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem130.Name = "talreDex_MpLargeButtonItem130";
      this.talreDex_MpLargeButtonItem130.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem130.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem130.Tag = "img.graphics.lineMeasurement.mode";
      this.talreDex_MpLargeButtonItem130.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem130, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpLargeButtonItem131.AccessibleName = "img_graphics_templatesDropDown_dropdownbase";
      this.talreDex_MpLargeButtonItem131.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.templatesDropDown.dropdownbase.png");
      this.talreDex_MpLargeButtonItem131.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem131.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem131.Name = "talreDex_MpLargeButtonItem131";
      this.talreDex_MpLargeButtonItem131.PopupWidth = 48;
      this.talreDex_MpLargeButtonItem131.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem131.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem72});
      this.talreDex_MpLargeButtonItem131.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem131.Tag = "img.graphics.templatesDropDown.dropdownbase";
      this.talreDex_MpLargeButtonItem131.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_templatesDropDown_dropdownbase_text");
      this.buttonItem72.AccessibleName = "img_graphics_templatesDropDown_dropdownbase";
      this.buttonItem72.Name = "buttonItem72";
      this.buttonItem72.Tag = "#share#.img.graphics.templatesDropDown.dropdownbase";
      this.buttonItem72.Text = "Shared";
      this.talreDex_MpRibbonBar55.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.talreDex_MpRibbonBar55.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.talreDex_MpRibbonBar55.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.talreDex_MpRibbonBar55.AccessibleName = "bar_volr_image";
      this.talreDex_MpRibbonBar55.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.talreDex_MpRibbonBar55.AutoOverflowEnabled = false;
      this.talreDex_MpRibbonBar55.BackgroundMouseOverStyle.Class = "";
      this.talreDex_MpRibbonBar55.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar55.BackgroundStyle.Class = "";
      this.talreDex_MpRibbonBar55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar55.ContainerControlProcessDialogKey = true;
      this.talreDex_MpRibbonBar55.Dock = System.Windows.Forms.DockStyle.Left;
      this.talreDex_MpRibbonBar55.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer68});
      this.talreDex_MpRibbonBar55.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.talreDex_MpRibbonBar55.Location = new System.Drawing.Point(335, 0);
      this.talreDex_MpRibbonBar55.Name = "talreDex_MpRibbonBar55";
      this.talreDex_MpRibbonBar55.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpRibbonBar55.Size = new System.Drawing.Size(54, 92);
      this.talreDex_MpRibbonBar55.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.talreDex_MpRibbonBar55.TabIndex = 18;
      this.talreDex_MpRibbonBar55.Tag = "bar.volr.image";
      this.talreDex_MpRibbonBar55.Text = LNGM.LanguageSupport.Instance.GetString("bar_volr_image_text");
      this.talreDex_MpRibbonBar55.TitleStyle.Class = "";
      this.talreDex_MpRibbonBar55.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar55.TitleStyleMouseOver.Class = "";
      this.talreDex_MpRibbonBar55.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer68.AccessibleName = "talreDex_MpItemContainer68";
      this.talreDex_MpItemContainer68.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer68.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer68.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.talreDex_MpItemContainer68.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer68.MpMultiLine = false;
      this.talreDex_MpItemContainer68.Name = "talreDex_MpItemContainer68";
      this.talreDex_MpItemContainer68.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer68.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer70,
            this.talreDex_MpItemContainer73});
      this.talreDex_MpItemContainer70.AccessibleName = "talreDex_MpItemContainer70";
      this.talreDex_MpItemContainer70.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer70.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer70.BeginGroup = true;
      this.talreDex_MpItemContainer70.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer70.MpMultiLine = false;
      this.talreDex_MpItemContainer70.Name = "talreDex_MpItemContainer70";
      this.talreDex_MpItemContainer70.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer70.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem124});
      this.talreDex_MpMediumButtonItem124.AccessibleName = "img_general_zoom_dropdownbase";
      this.talreDex_MpMediumButtonItem124.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.zoom.dropdownbase.png");
      this.talreDex_MpMediumButtonItem124.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem124.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem124.Name = "talreDex_MpMediumButtonItem124";
      this.talreDex_MpMediumButtonItem124.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem124.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem68});
      this.talreDex_MpMediumButtonItem124.Tag = "img.general.zoom.dropdownbase";
      this.talreDex_MpMediumButtonItem124.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem124, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.buttonItem68.AccessibleName = "img_general_zoom_dropdownbase";
      this.buttonItem68.Name = "buttonItem68";
      this.buttonItem68.Tag = "#share#.img.general.zoom.dropdownbase";
      this.buttonItem68.Text = "Shared";
      this.talreDex_MpItemContainer73.AccessibleName = "talreDex_MpItemContainer73";
      this.talreDex_MpItemContainer73.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer73.BeginGroup = true;
      this.talreDex_MpItemContainer73.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer73.MpMultiLine = false;
      this.talreDex_MpItemContainer73.Name = "talreDex_MpItemContainer73";
      this.talreDex_MpItemContainer73.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer73.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem125});
      this.talreDex_MpMediumButtonItem125.AccessibleName = "img_general_pointer_mode";
      this.talreDex_MpMediumButtonItem125.BeginGroup = true;
      this.talreDex_MpMediumButtonItem125.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.pointer.mode.png");
      this.talreDex_MpMediumButtonItem125.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem125.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem125.Name = "talreDex_MpMediumButtonItem125";
      this.talreDex_MpMediumButtonItem125.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem125.Tag = "img.general.pointer.mode";
      this.talreDex_MpMediumButtonItem125.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem125, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.ribbonBar7.AutoOverflowEnabled = false;
      this.ribbonBar7.AutoSizeItems = false;
      this.ribbonBar7.BackgroundMouseOverStyle.Class = "";
      this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ribbonBar7.BackgroundStyle.Class = "";
      this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ribbonBar7.ContainerControlProcessDialogKey = true;
      this.ribbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
      this.ribbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.ribbonBar7.Location = new System.Drawing.Point(294, 0);
      this.ribbonBar7.Name = "ribbonBar7";
      this.ribbonBar7.Size = new System.Drawing.Size(41, 92);
      this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.ribbonBar7.TabIndex = 5;
      this.ribbonBar7.Text = "ribbonBar43";
      this.ribbonBar7.TitleStyle.Class = "";
      this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ribbonBar7.TitleStyleMouseOver.Class = "";
      this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.ribbonBar7.TitleVisible = false;
      this.talreDex_MpRibbonBar24.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
      this.talreDex_MpRibbonBar24.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
      this.talreDex_MpRibbonBar24.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
      this.talreDex_MpRibbonBar24.AccessibleName = "scn_bar";
      this.talreDex_MpRibbonBar24.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.talreDex_MpRibbonBar24.AutoOverflowEnabled = false;
      this.talreDex_MpRibbonBar24.BackColor = System.Drawing.SystemColors.Control;
      this.talreDex_MpRibbonBar24.BackgroundMouseOverStyle.Class = "";
      this.talreDex_MpRibbonBar24.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar24.BackgroundStyle.Class = "";
      this.talreDex_MpRibbonBar24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar24.ContainerControlProcessDialogKey = true;
      this.talreDex_MpRibbonBar24.Dock = System.Windows.Forms.DockStyle.Left;
      this.talreDex_MpRibbonBar24.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem39,
            this.talreDex_MpLargeButtonItem40,
            this.talreDex_MpLargeButtonItem41,
            this.talreDex_MpItemContainer93,
            this.talreDex_MpItemContainer45});
      this.talreDex_MpRibbonBar24.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.talreDex_MpRibbonBar24.Location = new System.Drawing.Point(3, 0);
      this.talreDex_MpRibbonBar24.Name = "talreDex_MpRibbonBar24";
      this.talreDex_MpRibbonBar24.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpRibbonBar24.Size = new System.Drawing.Size(291, 92);
      this.talreDex_MpRibbonBar24.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.talreDex_MpRibbonBar24.TabIndex = 11;
      this.talreDex_MpRibbonBar24.Tag = "scn.bar";
      this.talreDex_MpRibbonBar24.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
      this.talreDex_MpRibbonBar24.TitleStyle.Class = "";
      this.talreDex_MpRibbonBar24.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpRibbonBar24.TitleStyleMouseOver.Class = "";
      this.talreDex_MpRibbonBar24.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpLargeButtonItem39.AccessibleName = "scn_confirm";
      this.talreDex_MpLargeButtonItem39.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.confirm.png");
      this.talreDex_MpLargeButtonItem39.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem39.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.talreDex_MpLargeButtonItem39.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem39.Name = "talreDex_MpLargeButtonItem39";
      this.talreDex_MpLargeButtonItem39.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem39.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem52});
      this.talreDex_MpLargeButtonItem39.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem39.Tag = "scn.confirm&no.text";
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem39, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.buttonItem52.AccessibleName = "scn_confirm";
      this.buttonItem52.Name = "buttonItem52";
      this.buttonItem52.Tag = "#share#.scn.confirm";
      this.buttonItem52.Text = "share";
      this.talreDex_MpLargeButtonItem40.AccessibleName = "scn_dismiss";
      this.talreDex_MpLargeButtonItem40.BeginGroup = true;
      this.talreDex_MpLargeButtonItem40.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.dismiss.png");
      this.talreDex_MpLargeButtonItem40.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem40.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.talreDex_MpLargeButtonItem40.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem40.Name = "talreDex_MpLargeButtonItem40";
      this.talreDex_MpLargeButtonItem40.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem53});
      this.talreDex_MpLargeButtonItem40.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem40.Tag = "scn.dismiss&no.text";
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem40, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.buttonItem53.AccessibleName = "scn_dismiss";
      this.buttonItem53.Name = "buttonItem53";
      this.buttonItem53.Tag = "#share#.scn.dismiss";
      this.buttonItem53.Text = "share";
      this.talreDex_MpLargeButtonItem41.AccessibleName = "scn_pma";
      this.talreDex_MpLargeButtonItem41.BeginGroup = true;
      this.talreDex_MpLargeButtonItem41.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
      this.talreDex_MpLargeButtonItem41.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.talreDex_MpLargeButtonItem41.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
      this.talreDex_MpLargeButtonItem41.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem41.Name = "talreDex_MpLargeButtonItem41";
      this.talreDex_MpLargeButtonItem41.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpLargeButtonItem41.SubItemsExpandWidth = 14;
      this.talreDex_MpLargeButtonItem41.Tag = "scn.pma&no.text";
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpLargeButtonItem41, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpItemContainer93.AccessibleName = "talreDex_MpItemContainer93";
      this.talreDex_MpItemContainer93.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer93.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer93.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.talreDex_MpItemContainer93.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer93.MpMultiLine = false;
      this.talreDex_MpItemContainer93.Name = "talreDex_MpItemContainer93";
      this.talreDex_MpItemContainer93.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer93.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem47,
            this.talreDex_MpMediumButtonItem46});
      this.talreDex_MpMediumButtonItem47.AccessibleName = "scn_sticky_notes";
      this.talreDex_MpMediumButtonItem47.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
      this.talreDex_MpMediumButtonItem47.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem47.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem47.Name = "talreDex_MpMediumButtonItem47";
      this.talreDex_MpMediumButtonItem47.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem47.Tag = "scn.sticky.notes";
      this.talreDex_MpMediumButtonItem47.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem47, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpMediumButtonItem46.AccessibleName = "scn_load";
      this.talreDex_MpMediumButtonItem46.BeginGroup = true;
      this.talreDex_MpMediumButtonItem46.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
      this.talreDex_MpMediumButtonItem46.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem46.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem46.Name = "talreDex_MpMediumButtonItem46";
      this.talreDex_MpMediumButtonItem46.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem46.Tag = "scn.load";
      this.talreDex_MpMediumButtonItem46.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem46, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpItemContainer45.AccessibleName = "talreDex_MpItemContainer45";
      this.talreDex_MpItemContainer45.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer45.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.talreDex_MpItemContainer45.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer45.MpMultiLine = false;
      this.talreDex_MpItemContainer45.Name = "talreDex_MpItemContainer45";
      this.talreDex_MpItemContainer45.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer46,
            this.talreDex_MpMediumButtonItem92});
      this.talreDex_MpItemContainer46.AccessibleName = "talreDex_MpItemContainer46";
      this.talreDex_MpItemContainer46.BackgroundStyle.Class = "";
      this.talreDex_MpItemContainer46.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.talreDex_MpItemContainer46.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
      this.talreDex_MpItemContainer46.MpMultiLine = false;
      this.talreDex_MpItemContainer46.Name = "talreDex_MpItemContainer46";
      this.talreDex_MpItemContainer46.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpItemContainer46.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem36,
            this.talreDex_MpMediumButtonItem45});
      this.talreDex_MpMediumButtonItem36.AccessibleName = "scn_dictate_toggle";
      this.talreDex_MpMediumButtonItem36.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
      this.talreDex_MpMediumButtonItem36.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem36.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem36.Name = "talreDex_MpMediumButtonItem36";
      this.talreDex_MpMediumButtonItem36.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem36.Tag = "scn.dictate.toggle";
      this.talreDex_MpMediumButtonItem36.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
      this.m_userControlSuperTooltip.SetSuperTooltip((System.ComponentModel.IComponent)talreDex_MpMediumButtonItem36, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.talreDex_MpMediumButtonItem45.AccessibleName = "scn_dictate_dropdownbase";
      this.talreDex_MpMediumButtonItem45.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
      this.talreDex_MpMediumButtonItem45.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.talreDex_MpMediumButtonItem45.LastMonitorResolutionOfPopupAppearance = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem45.Name = "talreDex_MpMediumButtonItem45";
      this.talreDex_MpMediumButtonItem45.Resolution = ((UPLib.MONITOR_RESOLUTION)(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW));
      this.talreDex_MpMediumButtonItem45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem54});
      this.talreDex_MpMediumButtonItem45.Tag = "scn.dictate.dropdownbase&no.text";
    }
	}
}
