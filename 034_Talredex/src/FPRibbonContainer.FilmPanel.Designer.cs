namespace Talredex
{
	using UPLib;
	using System;
	using System.Windows.Forms;
	using LNGM;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Data;
	using DevComponents.DotNetBar;
	using ImageListContainer;
	
	public partial class FPRibbonContainer : WND_UserControl
	{

		private void InitializeComponentPart4()
		{
			// 
			// talreDex_MpMediumButtonItem11
			// 
			this.talreDex_MpMediumButtonItem11.AccessibleName = "img_graphics_curveMeasurement_mode";
			this.talreDex_MpMediumButtonItem11.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.curveMeasurement.mode.png");
			this.talreDex_MpMediumButtonItem11.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem11.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem11.Name = "talreDex_MpMediumButtonItem11";
			this.talreDex_MpMediumButtonItem11.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem11.Tag = "img.graphics.curveMeasurement.mode";
			this.talreDex_MpMediumButtonItem11.Text = LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem11, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer15
			// 
			this.talreDex_MpItemContainer15.AccessibleName = "talreDex_MpItemContainer15";
			this.talreDex_MpItemContainer15.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer15.BeginGroup = true;
			this.talreDex_MpItemContainer15.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer15.MpMultiLine = false;
			this.talreDex_MpItemContainer15.Name = "talreDex_MpItemContainer15";
			this.talreDex_MpItemContainer15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpMediumButtonItem12,
									this.talreDex_MpMediumButtonItem13,
									this.talreDex_MpMediumButtonItem17});
			// 
			// talreDex_MpMediumButtonItem12
			// 
			this.talreDex_MpMediumButtonItem12.AccessibleName = "img_graphics_cursorMeasurement_mode";
			this.talreDex_MpMediumButtonItem12.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.cursorMeasurement.mode.png");
			this.talreDex_MpMediumButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem12.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem12.Name = "talreDex_MpMediumButtonItem12";
			this.talreDex_MpMediumButtonItem12.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem12.Tag = "img.graphics.cursorMeasurement.mode";
			this.talreDex_MpMediumButtonItem12.Text = LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem12, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem13
			// 
			this.talreDex_MpMediumButtonItem13.AccessibleName = "img_graphics_angleMeasurement_mode";
			this.talreDex_MpMediumButtonItem13.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.angleMeasurement.mode.png");
			this.talreDex_MpMediumButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem13.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem13.Name = "talreDex_MpMediumButtonItem13";
			this.talreDex_MpMediumButtonItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem13.Tag = "img.graphics.angleMeasurement.mode";
			this.talreDex_MpMediumButtonItem13.Text = LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_text");
			this.talreDex_MpMediumButtonItem13.Click += new System.EventHandler(this.talreDex_MpMediumButtonItem13_Click);
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem13, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpMediumButtonItem17
			// 
			this.talreDex_MpMediumButtonItem17.AccessibleName = "img_graphics_calibration";
			this.talreDex_MpMediumButtonItem17.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.calibration.png");
			this.talreDex_MpMediumButtonItem17.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem17.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem17.Name = "talreDex_MpMediumButtonItem17";
			this.talreDex_MpMediumButtonItem17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem17.Tag = "img.graphics.calibration";
			this.talreDex_MpMediumButtonItem17.Text = LanguageSupport.Instance.GetString("img_graphics_calibration_text");
			this.talreDex_MpMediumButtonItem17.Click += new System.EventHandler(this.talreDex_MpMediumButtonItem17_Click);
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_graphics_calibration_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpRibbonBar3
			// 
			this.talreDex_MpRibbonBar3.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.talreDex_MpRibbonBar3.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.talreDex_MpRibbonBar3.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.talreDex_MpRibbonBar3.AccessibleName = "bar_print";
			this.talreDex_MpRibbonBar3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar3.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar3.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar3.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar3.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpLargeButtonItem13});
			this.talreDex_MpRibbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar3.Location = new System.Drawing.Point(3, 0);
			this.talreDex_MpRibbonBar3.Name = "talreDex_MpRibbonBar3";
			this.talreDex_MpRibbonBar3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar3.Size = new System.Drawing.Size(80, 89);
			this.talreDex_MpRibbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar3.TabIndex = 11;
			this.talreDex_MpRibbonBar3.Tag = "bar.print";
			this.talreDex_MpRibbonBar3.Text = LanguageSupport.Instance.GetString("bar_print_text");
			this.talreDex_MpRibbonBar3.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar3.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem13
			// 
			this.talreDex_MpLargeButtonItem13.AccessibleName = "image_film_print";
			this.talreDex_MpLargeButtonItem13.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.print.png");
			this.talreDex_MpLargeButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem13.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem13.Name = "talreDex_MpLargeButtonItem13";
			this.talreDex_MpLargeButtonItem13.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.buttonItem21});
			this.talreDex_MpLargeButtonItem13.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem13.Tag = "image.film.print";
			this.talreDex_MpLargeButtonItem13.Text = LanguageSupport.Instance.GetString("image_film_print_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem13, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_print_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_print_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_print_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// buttonItem21
			// 
			this.buttonItem21.AccessibleName = "image_film_print";
			this.buttonItem21.Name = "buttonItem21";
			this.buttonItem21.Tag = "#share#.image.film.print";
			this.buttonItem21.Text = "Shared";
			// 
			// ribbonPanel5
			// 
			this.ribbonPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel5.Controls.Add(this.talreDex_MpRibbonBar9);
			this.ribbonPanel5.Controls.Add(this.talreDex_MpRibbonBar25);
			this.ribbonPanel5.Controls.Add(this.talreDex_MpRibbonBar4);
			this.ribbonPanel5.Controls.Add(this.talreDex_MpRibbonBar26);
			this.ribbonPanel5.Controls.Add(this.talreDex_MpRibbonBar1);
			this.ribbonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ribbonPanel5.Location = new System.Drawing.Point(0, 26);
			this.ribbonPanel5.Name = "ribbonPanel5";
			this.ribbonPanel5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.ribbonPanel5.Size = new System.Drawing.Size(852, 92);
			this.ribbonPanel5.Style.Class = "";
			this.ribbonPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel5.StyleMouseDown.Class = "";
			this.ribbonPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel5.StyleMouseOver.Class = "";
			this.ribbonPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.ribbonPanel5.TabIndex = 8;
			this.ribbonPanel5.Visible = false;
			// 
			// talreDex_MpRibbonBar9
			// 
			this.talreDex_MpRibbonBar9.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.talreDex_MpRibbonBar9.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.talreDex_MpRibbonBar9.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.talreDex_MpRibbonBar9.AccessibleName = "bar_film_save";
			this.talreDex_MpRibbonBar9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar9.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar9.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar9.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar9.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.imageKeyMark,
									this.Save,
									this.talreDex_MpItemContainer19});
			this.talreDex_MpRibbonBar9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar9.Location = new System.Drawing.Point(626, 0);
			this.talreDex_MpRibbonBar9.Name = "talreDex_MpRibbonBar9";
			this.talreDex_MpRibbonBar9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar9.Size = new System.Drawing.Size(174, 89);
			this.talreDex_MpRibbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar9.TabIndex = 12;
			this.talreDex_MpRibbonBar9.Tag = "bar.film.save";
			this.talreDex_MpRibbonBar9.Text = LanguageSupport.Instance.GetString("bar_film_save_text");
			this.talreDex_MpRibbonBar9.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar9.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar9.Visible = false;
			// 
			// imageKeyMark
			// 
			this.imageKeyMark.AccessibleName = "image_key_mark";
			this.imageKeyMark.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.key.mark.png");
			this.imageKeyMark.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.imageKeyMark.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageKeyMark.Name = "imageKeyMark";
			this.imageKeyMark.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.imageKeyMark.SubItemsExpandWidth = 14;
			this.imageKeyMark.Tag = "image.key.mark";
			this.imageKeyMark.Text = LanguageSupport.Instance.GetString("image_key_mark_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.imageKeyMark, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_key_mark_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// Save
			// 
			this.Save.AccessibleName = "exp_save";
			this.Save.AutoExpandOnClick = true;
			this.Save.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "exp.save.png");
			this.Save.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.Save.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.Save.Name = "Save";
			this.Save.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.Save.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.dummy});
			this.Save.SubItemsExpandWidth = 14;
			this.Save.Tag = "exp.save";
			this.Save.Text = LanguageSupport.Instance.GetString("exp_save_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.Save, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("exp_save_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// dummy
			// 
			this.dummy.Name = "dummy";
			this.dummy.Text = "dummy";
			// The placeholder points at the shared "exp.save" popup, as the viewer ribbon's does; untagged, it stopped InitFrom.
			this.dummy.Tag = "#share#.exp.save";
			// 
			// talreDex_MpItemContainer19
			// 
			this.talreDex_MpItemContainer19.AccessibleName = "talreDex_MpItemContainer19";
			this.talreDex_MpItemContainer19.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer19.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer19.MpMultiLine = false;
			this.talreDex_MpItemContainer19.Name = "talreDex_MpItemContainer19";
			this.talreDex_MpItemContainer19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer19.Tag = "film.container.dynamic";
			this.talreDex_MpItemContainer19.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// talreDex_MpRibbonBar25
			// 
			this.talreDex_MpRibbonBar25.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.talreDex_MpRibbonBar25.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.talreDex_MpRibbonBar25.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.talreDex_MpRibbonBar25.AccessibleName = "bar_key_images";
			this.talreDex_MpRibbonBar25.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar25.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar25.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar25.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar25.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar25.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar25.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar25.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpLargeButtonItem12,
									this.keyImagesButtonsContainer});
			this.talreDex_MpRibbonBar25.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar25.Location = new System.Drawing.Point(509, 0);
			this.talreDex_MpRibbonBar25.Name = "talreDex_MpRibbonBar25";
			this.talreDex_MpRibbonBar25.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar25.Size = new System.Drawing.Size(117, 89);
			this.talreDex_MpRibbonBar25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar25.TabIndex = 5;
			this.talreDex_MpRibbonBar25.Tag = "bar.key.images";
			this.talreDex_MpRibbonBar25.Text = LanguageSupport.Instance.GetString("bar_key_images_text");
			this.talreDex_MpRibbonBar25.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar25.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar25.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar25.Visible = false;
			// 
			// talreDex_MpLargeButtonItem12
			// 
			this.talreDex_MpLargeButtonItem12.AccessibleName = "fp_save_all_changes";
			this.talreDex_MpLargeButtonItem12.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "fp.save.all.changes.png");
			this.talreDex_MpLargeButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem12.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem12.Name = "talreDex_MpLargeButtonItem12";
			this.talreDex_MpLargeButtonItem12.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpLargeButtonItem28,
									this.talreDex_MpLargeButtonItem18,
									this.talreDex_MpLargeButtonItem19});
			this.talreDex_MpLargeButtonItem12.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem12.Tag = "fp.save.all.changes";
			this.talreDex_MpLargeButtonItem12.Text = LanguageSupport.Instance.GetString("fp_save_all_changes_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem12, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("fp_save_all_changes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_all_changes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_all_changes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem28
			// 
			this.talreDex_MpLargeButtonItem28.AccessibleName = "fp_save_all_changes";
			this.talreDex_MpLargeButtonItem28.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "fp.save.all.changes.png");
			this.talreDex_MpLargeButtonItem28.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem28.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem28.Name = "talreDex_MpLargeButtonItem28";
			this.talreDex_MpLargeButtonItem28.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem28.Tag = "fp.save.all.changes";
			this.talreDex_MpLargeButtonItem28.Text = LanguageSupport.Instance.GetString("fp_save_all_changes_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem28, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("fp_save_all_changes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_all_changes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_all_changes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem18
			// 
			this.talreDex_MpLargeButtonItem18.AccessibleName = "fp_save_layout_changes";
			this.talreDex_MpLargeButtonItem18.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "fp.save.layout.changes.png");
			this.talreDex_MpLargeButtonItem18.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem18.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem18.Name = "talreDex_MpLargeButtonItem18";
			this.talreDex_MpLargeButtonItem18.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem18.Tag = "fp.save.layout.changes";
			this.talreDex_MpLargeButtonItem18.Text = LanguageSupport.Instance.GetString("fp_save_layout_changes_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem18, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("fp_save_layout_changes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_layout_changes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("fp_save_layout_changes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem19
			// 
			this.talreDex_MpLargeButtonItem19.AccessibleName = "fp_update_keys_changes";
			this.talreDex_MpLargeButtonItem19.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "fp.update.keys.changes.png");
			this.talreDex_MpLargeButtonItem19.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem19.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem19.Name = "talreDex_MpLargeButtonItem19";
			this.talreDex_MpLargeButtonItem19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem19.Tag = "fp.update.keys.changes";
			this.talreDex_MpLargeButtonItem19.Text = LanguageSupport.Instance.GetString("fp_update_keys_changes_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem19, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("fp_update_keys_changes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("fp_update_keys_changes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("fp_update_keys_changes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// keyImagesButtonsContainer
			// 
			this.keyImagesButtonsContainer.AccessibleName = "keyImagesButtonsContainer";
			this.keyImagesButtonsContainer.BackgroundStyle.Class = "";
			this.keyImagesButtonsContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.keyImagesButtonsContainer.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.keyImagesButtonsContainer.MpMultiLine = false;
			this.keyImagesButtonsContainer.Name = "keyImagesButtonsContainer";
			this.keyImagesButtonsContainer.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.keyImagesButtonsContainer.Tag = "keyimages.container.dynamic";
			this.keyImagesButtonsContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
			// 
			// talreDex_MpRibbonBar4
			// 
			this.talreDex_MpRibbonBar4.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.talreDex_MpRibbonBar4.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.talreDex_MpRibbonBar4.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.talreDex_MpRibbonBar4.AccessibleName = "bar_film_pages";
			this.talreDex_MpRibbonBar4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar4.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar4.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpLargeButtonItem14,
									this.talreDex_MpLargeButtonItem15,
									this.talreDex_MpLargeButtonItem16,
									this.talreDex_MpLargeButtonItem17});
			this.talreDex_MpRibbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar4.Location = new System.Drawing.Point(271, 0);
			this.talreDex_MpRibbonBar4.Name = "talreDex_MpRibbonBar4";
			this.talreDex_MpRibbonBar4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar4.Size = new System.Drawing.Size(238, 89);
			this.talreDex_MpRibbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar4.TabIndex = 7;
			this.talreDex_MpRibbonBar4.Tag = "bar.film.pages";
			this.talreDex_MpRibbonBar4.Text = LanguageSupport.Instance.GetString("bar_film_pages_text");
			this.talreDex_MpRibbonBar4.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar4.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// talreDex_MpLargeButtonItem14
			// 
			this.talreDex_MpLargeButtonItem14.AccessibleName = "image_film_insert_page";
			this.talreDex_MpLargeButtonItem14.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.insert.page.png");
			this.talreDex_MpLargeButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem14.Name = "talreDex_MpLargeButtonItem14";
			this.talreDex_MpLargeButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem14.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem14.Tag = "image.film.insert.page";
			this.talreDex_MpLargeButtonItem14.Text = LanguageSupport.Instance.GetString("image_film_insert_page_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_insert_page_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_insert_page_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_insert_page_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem15
			// 
			this.talreDex_MpLargeButtonItem15.AccessibleName = "image_film_clear_selected";
			this.talreDex_MpLargeButtonItem15.BeginGroup = true;
			this.talreDex_MpLargeButtonItem15.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.clear.selected.png");
			this.talreDex_MpLargeButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem15.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem15.Name = "talreDex_MpLargeButtonItem15";
			this.talreDex_MpLargeButtonItem15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem15.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem15.Tag = "image.film.clear.selected";
			this.talreDex_MpLargeButtonItem15.Text = LanguageSupport.Instance.GetString("image_film_clear_selected_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_clear_selected_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_selected_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_selected_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem16
			// 
			this.talreDex_MpLargeButtonItem16.AccessibleName = "image_film_clear_page";
			this.talreDex_MpLargeButtonItem16.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.clear.page.png");
			this.talreDex_MpLargeButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem16.Name = "talreDex_MpLargeButtonItem16";
			this.talreDex_MpLargeButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem16.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem16.Tag = "image.film.clear.page";
			this.talreDex_MpLargeButtonItem16.Text = LanguageSupport.Instance.GetString("image_film_clear_page_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_clear_page_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_page_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_page_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem17
			// 
			this.talreDex_MpLargeButtonItem17.AccessibleName = "image_film_clear_all";
			this.talreDex_MpLargeButtonItem17.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.clear.all.png");
			this.talreDex_MpLargeButtonItem17.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem17.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem17.Name = "talreDex_MpLargeButtonItem17";
			this.talreDex_MpLargeButtonItem17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem17.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem17.Tag = "image.film.clear.all";
			this.talreDex_MpLargeButtonItem17.Text = LanguageSupport.Instance.GetString("image_film_clear_all_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_clear_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_clear_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpRibbonBar26
			// 
			this.talreDex_MpRibbonBar26.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
			this.talreDex_MpRibbonBar26.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
			this.talreDex_MpRibbonBar26.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
			this.talreDex_MpRibbonBar26.AccessibleName = "bar_film";
			this.talreDex_MpRibbonBar26.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.talreDex_MpRibbonBar26.AutoOverflowEnabled = false;
			this.talreDex_MpRibbonBar26.BackgroundMouseOverStyle.Class = "";
			this.talreDex_MpRibbonBar26.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar26.BackgroundStyle.Class = "";
			this.talreDex_MpRibbonBar26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar26.ContainerControlProcessDialogKey = true;
			this.talreDex_MpRibbonBar26.Dock = System.Windows.Forms.DockStyle.Left;
			this.talreDex_MpRibbonBar26.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.trueSize,
									this.talreDex_MpItemContainer8,
									this.talreDex_MpLargeButtonItem130,
									this.talreDex_MpItemContainer5});
			this.talreDex_MpRibbonBar26.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
			this.talreDex_MpRibbonBar26.Location = new System.Drawing.Point(83, 0);
			this.talreDex_MpRibbonBar26.Name = "talreDex_MpRibbonBar26";
			this.talreDex_MpRibbonBar26.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpRibbonBar26.Size = new System.Drawing.Size(188, 89);
			this.talreDex_MpRibbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.talreDex_MpRibbonBar26.TabIndex = 6;
			this.talreDex_MpRibbonBar26.Tag = "bar.film";
			this.talreDex_MpRibbonBar26.Text = LanguageSupport.Instance.GetString("bar_film_text");
			this.talreDex_MpRibbonBar26.TitleStyle.Class = "";
			this.talreDex_MpRibbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpRibbonBar26.TitleStyleMouseOver.Class = "";
			this.talreDex_MpRibbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			// 
			// trueSize
			// 
			this.trueSize.AccessibleName = "image_film_print_truesize";
			this.trueSize.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.print.truesize.png");
			this.trueSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.trueSize.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.trueSize.Name = "trueSize";
			this.trueSize.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.trueSize.SubItemsExpandWidth = 14;
			this.trueSize.Tag = "image.film.print.truesize";
			this.trueSize.Text = LanguageSupport.Instance.GetString("image_film_print_truesize_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.trueSize, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_print_truesize_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_print_truesize_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_print_truesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer8
			// 
			this.talreDex_MpItemContainer8.AccessibleName = "talreDex_MpItemContainer8";
			this.talreDex_MpItemContainer8.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer8.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer8.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer8.MpMultiLine = false;
			this.talreDex_MpItemContainer8.Name = "talreDex_MpItemContainer8";
			this.talreDex_MpItemContainer8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpItemContainer9,
									this.talreDex_MpItemContainer10});
			// 
			// talreDex_MpItemContainer9
			// 
			this.talreDex_MpItemContainer9.AccessibleName = "talreDex_MpItemContainer9";
			this.talreDex_MpItemContainer9.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer9.BeginGroup = true;
			this.talreDex_MpItemContainer9.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer9.MpMultiLine = false;
			this.talreDex_MpItemContainer9.Name = "talreDex_MpItemContainer9";
			this.talreDex_MpItemContainer9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpMediumButtonItem3});
			this.talreDex_MpItemContainer9.Tag = "layout.fp.portrait";
			// 
			// talreDex_MpMediumButtonItem3
			// 
			this.talreDex_MpMediumButtonItem3.AccessibleName = "image_film_enlarge_font";
			this.talreDex_MpMediumButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.enlarge.font.png");
			this.talreDex_MpMediumButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem3.Name = "talreDex_MpMediumButtonItem3";
			this.talreDex_MpMediumButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem3.Tag = "image.film.enlarge.font";
			this.talreDex_MpMediumButtonItem3.Text = LanguageSupport.Instance.GetString("image_film_enlarge_font_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_enlarge_font_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_enlarge_font_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_enlarge_font_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer10
			// 
			this.talreDex_MpItemContainer10.AccessibleName = "talreDex_MpItemContainer10";
			this.talreDex_MpItemContainer10.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer10.BeginGroup = true;
			this.talreDex_MpItemContainer10.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer10.MpMultiLine = false;
			this.talreDex_MpItemContainer10.Name = "talreDex_MpItemContainer10";
			this.talreDex_MpItemContainer10.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpMediumButtonItem4});
			// 
			// talreDex_MpMediumButtonItem4
			// 
			this.talreDex_MpMediumButtonItem4.AccessibleName = "image_film_reduce_font";
			this.talreDex_MpMediumButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "image.film.reduce.font.png");
			this.talreDex_MpMediumButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem4.Name = "talreDex_MpMediumButtonItem4";
			this.talreDex_MpMediumButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem4.Tag = "image.film.reduce.font";
			this.talreDex_MpMediumButtonItem4.Text = LanguageSupport.Instance.GetString("image_film_reduce_font_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("image_film_reduce_font_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("image_film_reduce_font_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("image_film_reduce_font_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpLargeButtonItem130
			// 
			this.talreDex_MpLargeButtonItem130.AccessibleName = "image_film_optimize_layout";
			this.talreDex_MpLargeButtonItem130.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.film.optimize.layout.png");
			this.talreDex_MpLargeButtonItem130.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
			this.talreDex_MpLargeButtonItem130.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem130.Name = "talreDex_MpLargeButtonItem130";
			this.talreDex_MpLargeButtonItem130.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpLargeButtonItem130.SubItemsExpandWidth = 14;
			this.talreDex_MpLargeButtonItem130.Tag = "image.film.optimize.layout";
			this.talreDex_MpLargeButtonItem130.Text = LanguageSupport.Instance.GetString("image_film_optimize_layout_text");
			// 
			// talreDex_MpItemContainer5
			// 
			this.talreDex_MpItemContainer5.AccessibleName = "talreDex_MpItemContainer5";
			this.talreDex_MpItemContainer5.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.talreDex_MpItemContainer5.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer5.MpMultiLine = false;
			this.talreDex_MpItemContainer5.Name = "talreDex_MpItemContainer5";
			this.talreDex_MpItemContainer5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpItemContainer6,
									this.talreDex_MpItemContainer7});
			// 
			// talreDex_MpItemContainer6
			// 
			this.talreDex_MpItemContainer6.AccessibleName = "talreDex_MpItemContainer6";
			this.talreDex_MpItemContainer6.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer6.BeginGroup = true;
			this.talreDex_MpItemContainer6.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer6.MpMultiLine = false;
			this.talreDex_MpItemContainer6.Name = "talreDex_MpItemContainer6";
			this.talreDex_MpItemContainer6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpMediumButtonItem1});
			this.talreDex_MpItemContainer6.Tag = "layout.fp.portrait";
			// 
			// talreDex_MpMediumButtonItem1
			// 
			this.talreDex_MpMediumButtonItem1.AccessibleName = "layout_fp_portrait";
			this.talreDex_MpMediumButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "layout.fp.portrait.png");
			this.talreDex_MpMediumButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem1.Name = "talreDex_MpMediumButtonItem1";
			this.talreDex_MpMediumButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpMediumButtonItem1.Tag = "layout.fp.portrait";
			this.talreDex_MpMediumButtonItem1.Text = LanguageSupport.Instance.GetString("layout_fp_portrait_text");
			this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("layout_fp_portrait_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("layout_fp_portrait_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("layout_fp_portrait_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
			// 
			// talreDex_MpItemContainer7
			// 
			this.talreDex_MpItemContainer7.AccessibleName = "talreDex_MpItemContainer7";
			this.talreDex_MpItemContainer7.BackgroundStyle.Class = "";
			this.talreDex_MpItemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.talreDex_MpItemContainer7.BeginGroup = true;
			this.talreDex_MpItemContainer7.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
			this.talreDex_MpItemContainer7.MpMultiLine = false;
			this.talreDex_MpItemContainer7.Name = "talreDex_MpItemContainer7";
			this.talreDex_MpItemContainer7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
			this.talreDex_MpItemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.talreDex_MpMediumButtonItem2});
			// 
			// talreDex_MpMediumButtonItem2
			// 
			this.talreDex_MpMediumButtonItem2.AccessibleName = "layout_fp_landscape";
			this.talreDex_MpMediumButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "layout.fp.landscape.png");
			this.talreDex_MpMediumButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
			this.talreDex_MpMediumButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
		}
	}
}
