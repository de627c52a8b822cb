/*
 * Sets up the ribbon's playback controls, its buttons, their localized tooltips, and the layout of
 * the tabs.
 */
namespace Talredex
{
	public partial class RibbonContainer
	    : WND_UserControl
	{
        private void InitializeComponentPart5()
		{
            // 
            // talreDex_MpRibbonBar48
            // 
            talreDex_MpRibbonBar48.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            talreDex_MpRibbonBar48.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            talreDex_MpRibbonBar48.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            talreDex_MpRibbonBar48.AccessibleName = "reporting_bar_playback";
            talreDex_MpRibbonBar48.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar48.AutoOverflowEnabled = false;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar48.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar48.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar48.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar48.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar48.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar48.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar48.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer64});
            this.talreDex_MpRibbonBar48.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.talreDex_MpRibbonBar48.Location = new System.Drawing.Point(339, 0);
            this.talreDex_MpRibbonBar48.Name = "talreDex_MpRibbonBar48";
            this.talreDex_MpRibbonBar48.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar48.Size = new System.Drawing.Size(183, 92);
            this.talreDex_MpRibbonBar48.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar48.TabIndex = 12;
            this.talreDex_MpRibbonBar48.Tag = "reporting.bar.playback";
            this.talreDex_MpRibbonBar48.Text = LNGM.LanguageSupport.Instance.GetString("reporting_bar_playback_text");
            // 
            // 
            // 
            this.talreDex_MpRibbonBar48.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar48.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar48.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar48.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpItemContainer64
            // 
            talreDex_MpItemContainer64.AccessibleName = "talreDex_MpItemContainer64";
            // 
            // 
            // 
            this.talreDex_MpItemContainer64.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer64.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer64.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer64.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer64.MpMultiLine = false;
            this.talreDex_MpItemContainer64.Name = "talreDex_MpItemContainer64";
            this.talreDex_MpItemContainer64.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            // 
            // 
            // 
            this.talreDex_MpItemContainer64.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer65,
            this.talreDex_MpItemContainer66,
            this.talreDex_MpItemContainer67});
            // 
            // talreDex_MpItemContainer65
            // 
            talreDex_MpItemContainer65.AccessibleName = "talreDex_MpItemContainer65";
            // 
            // 
            // 
            this.talreDex_MpItemContainer65.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer65.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer65.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer65.MpMultiLine = false;
            this.talreDex_MpItemContainer65.Name = "talreDex_MpItemContainer65";
            this.talreDex_MpItemContainer65.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            // 
            // 
            // 
            this.talreDex_MpItemContainer65.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.recordButton,
            this.stopButton,
            this.playButton,
            this.rewindButton,
            this.forwardButton});
            // 
            // recordButton
            // 
            recordButton.AccessibleName = "reporting_record";
            recordButton.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "reporting.record.png");
            this.recordButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.recordButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.recordButton.Name = "recordButton";
            this.recordButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.recordButton.Tag = "reporting.record";
            this.recordButton.Text = LNGM.LanguageSupport.Instance.GetString("reporting_record_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.recordButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_record_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_record_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_record_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // stopButton
            // 
            stopButton.AccessibleName = "reporting_stop";
            stopButton.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "reporting.stop.png");
            this.stopButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.stopButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.stopButton.Name = "stopButton";
            this.stopButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.stopButton.Tag = "reporting.stop";
            this.stopButton.Text = LNGM.LanguageSupport.Instance.GetString("reporting_stop_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.stopButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_stop_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_stop_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_stop_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // playButton
            // 
            playButton.AccessibleName = "reporting_play";
            playButton.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "reporting.play.png");
            this.playButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.playButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.playButton.Name = "playButton";
            this.playButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.playButton.Tag = "reporting.play";
            this.playButton.Text = LNGM.LanguageSupport.Instance.GetString("reporting_play_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.playButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_play_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_play_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_play_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // rewindButton
            // 
            rewindButton.AccessibleName = "reporting_rewind";
            rewindButton.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "reporting.rewind.png");
            this.rewindButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.rewindButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.rewindButton.Name = "rewindButton";
            this.rewindButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.rewindButton.Tag = "reporting.rewind";
            this.rewindButton.Text = LNGM.LanguageSupport.Instance.GetString("reporting_rewind_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.rewindButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_rewind_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_rewind_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_rewind_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // forwardButton
            // 
            forwardButton.AccessibleName = "reporting_forward";
            forwardButton.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "reporting.forward.png");
            this.forwardButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.forwardButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.forwardButton.Name = "forwardButton";
            this.forwardButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.forwardButton.Tag = "reporting.forward";
            this.forwardButton.Text = LNGM.LanguageSupport.Instance.GetString("reporting_forward_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.forwardButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_forward_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_forward_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_forward_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpItemContainer66
            // 
            talreDex_MpItemContainer66.AccessibleName = "talreDex_MpItemContainer66";
            // 
            // 
            // 
            this.talreDex_MpItemContainer66.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer66.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer66.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer66.MpMultiLine = false;
            this.talreDex_MpItemContainer66.Name = "talreDex_MpItemContainer66";
            this.talreDex_MpItemContainer66.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            // 
            // 
            // 
            this.talreDex_MpItemContainer66.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.sliderItem1});
            // 
            // sliderItem1
            // 
            sliderItem1.AccessibleName = "reporting_slider";
            this.sliderItem1.CanCustomize = false;
            this.sliderItem1.LabelVisible = false;
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Tag = "reporting.slider";
            this.sliderItem1.Value = 0;
            this.sliderItem1.Width = 168;
            // 
            // talreDex_MpItemContainer67
            // 
            talreDex_MpItemContainer67.AccessibleName = "talreDex_MpItemContainer67";
            // 
            // 
            // 
            this.talreDex_MpItemContainer67.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer67.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer67.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.talreDex_MpItemContainer67.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer67.MpMultiLine = false;
            this.talreDex_MpItemContainer67.Name = "talreDex_MpItemContainer67";
            this.talreDex_MpItemContainer67.ResizeItemsToFit = false;
            this.talreDex_MpItemContainer67.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            // 
            // 
            // 
            this.talreDex_MpItemContainer67.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.labelItem4});
            // 
            // labelItem1
            // 
            labelItem1.AccessibleName = "reporting_slider_time";
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Tag = "reporting.slider.time";
            this.labelItem1.Text = "0:00/0:00";
            this.labelItem1.Width = 80;
            // 
            // labelItem4
            // 
            labelItem4.AccessibleName = "reporting_recording_mode";
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Tag = "reporting.recording.mode";
            this.labelItem4.TextAlignment = System.Drawing.StringAlignment.Far;
            this.labelItem4.Width = 80;
            // 
            // ribbonBar10
            // 
            this.ribbonBar10.AutoOverflowEnabled = false;
            this.ribbonBar10.AutoSizeItems = false;
            // 
            // 
            // 
            this.ribbonBar10.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar10.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar10.BackgroundStyle.Class = "";
            this.ribbonBar10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar10.ContainerControlProcessDialogKey = true;
            this.ribbonBar10.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar10.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.ribbonBar10.Location = new System.Drawing.Point(298, 0);
            this.ribbonBar10.Name = "ribbonBar10";
            this.ribbonBar10.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar10.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar10.TabIndex = 8;
            this.ribbonBar10.Text = "ribbonBar43";
            // 
            // 
            // 
            this.ribbonBar10.TitleStyle.Class = "";
            this.ribbonBar10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar10.TitleStyleMouseOver.Class = "";
            this.ribbonBar10.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar10.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar9
            // 
            talreDex_MpRibbonBar9.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            talreDex_MpRibbonBar9.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            talreDex_MpRibbonBar9.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            talreDex_MpRibbonBar9.AccessibleName = "scn_bar";
            talreDex_MpRibbonBar9.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar9.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar9.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar9.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar9.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar9.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem15,
            this.talreDex_MpLargeButtonItem16,
            this.talreDex_MpLargeButtonItem17,
            this.talreDex_MpItemContainer123,
            this.talreDex_MpItemContainer71});
            this.talreDex_MpRibbonBar9.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.talreDex_MpRibbonBar9.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar9.Name = "talreDex_MpRibbonBar9";
            this.talreDex_MpRibbonBar9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar9.Size = new System.Drawing.Size(295, 92);
            this.talreDex_MpRibbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar9.TabIndex = 17;
            this.talreDex_MpRibbonBar9.Tag = "scn.bar";
            this.talreDex_MpRibbonBar9.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            // 
            // 
            // 
            this.talreDex_MpRibbonBar9.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar9.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem15
            // 
            talreDex_MpLargeButtonItem15.AccessibleName = "scn_confirm";
            talreDex_MpLargeButtonItem15.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem15.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem15.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem15.Name = "talreDex_MpLargeButtonItem15";
            this.talreDex_MpLargeButtonItem15.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpLargeButtonItem15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem5});
            this.talreDex_MpLargeButtonItem15.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem15.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // buttonItem5
            // 
            buttonItem5.AccessibleName = "scn_confirm";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Tag = "#share#.scn.confirm";
            this.buttonItem5.Text = "share";
            // 
            // talreDex_MpLargeButtonItem16
            // 
            talreDex_MpLargeButtonItem16.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem16.BeginGroup = true;
            talreDex_MpLargeButtonItem16.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem16.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem16.Name = "talreDex_MpLargeButtonItem16";
            this.talreDex_MpLargeButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpLargeButtonItem16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem6});
            this.talreDex_MpLargeButtonItem16.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem16.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // buttonItem6
            // 
            buttonItem6.AccessibleName = "scn_dismiss";
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Tag = "#share#.scn.dismiss";
            this.buttonItem6.Text = "share";
            // 
            // talreDex_MpLargeButtonItem17
            // 
            talreDex_MpLargeButtonItem17.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem17.BeginGroup = true;
            talreDex_MpLargeButtonItem17.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem17.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem17.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem17.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem17.Name = "talreDex_MpLargeButtonItem17";
            this.talreDex_MpLargeButtonItem17.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem17.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem17.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpItemContainer123
            // 
            talreDex_MpItemContainer123.AccessibleName = "talreDex_MpItemContainer123";
            // 
            // 
            // 
            this.talreDex_MpItemContainer123.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer123.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer123.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer123.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer123.MpMultiLine = false;
            this.talreDex_MpItemContainer123.Name = "talreDex_MpItemContainer123";
            this.talreDex_MpItemContainer123.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpItemContainer123.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem146,
            this.talreDex_MpMediumButtonItem86});
            // 
            // talreDex_MpMediumButtonItem146
            // 
            talreDex_MpMediumButtonItem146.AccessibleName = "scn_sticky_notes";
            talreDex_MpMediumButtonItem146.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem146.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem146.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem146.Name = "talreDex_MpMediumButtonItem146";
            this.talreDex_MpMediumButtonItem146.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem146.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem146.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem146, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpMediumButtonItem86
            // 
            talreDex_MpMediumButtonItem86.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem86.BeginGroup = true;
            talreDex_MpMediumButtonItem86.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem86.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem86.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem86.Name = "talreDex_MpMediumButtonItem86";
            this.talreDex_MpMediumButtonItem86.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem86.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem86.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem86, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpItemContainer71
            // 
            talreDex_MpItemContainer71.AccessibleName = "talreDex_MpItemContainer71";
            // 
            // 
            // 
            this.talreDex_MpItemContainer71.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer71.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer71.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer71.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer71.MpMultiLine = false;
            this.talreDex_MpItemContainer71.Name = "talreDex_MpItemContainer71";
            this.talreDex_MpItemContainer71.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpItemContainer71.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer72,
            this.talreDex_MpMediumButtonItem147});
            // 
            // talreDex_MpItemContainer72
            // 
            talreDex_MpItemContainer72.AccessibleName = "talreDex_MpItemContainer72";
            // 
            // 
            // 
            this.talreDex_MpItemContainer72.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer72.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer72.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer72.MpMultiLine = false;
            this.talreDex_MpItemContainer72.Name = "talreDex_MpItemContainer72";
            this.talreDex_MpItemContainer72.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpItemContainer72.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem84,
            this.talreDex_MpMediumButtonItem85});
            // 
            // talreDex_MpMediumButtonItem84
            // 
            talreDex_MpMediumButtonItem84.AccessibleName = "scn_dictate_toggle";
            talreDex_MpMediumButtonItem84.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem84.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem84.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem84.Name = "talreDex_MpMediumButtonItem84";
            this.talreDex_MpMediumButtonItem84.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem84.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem84.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem84, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpMediumButtonItem85
            // 
            talreDex_MpMediumButtonItem85.AccessibleName = "scn_dictate_dropdownbase";
            talreDex_MpMediumButtonItem85.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem85.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem85.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem85.Name = "talreDex_MpMediumButtonItem85";
            this.talreDex_MpMediumButtonItem85.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpMediumButtonItem85.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem20});
            this.talreDex_MpMediumButtonItem85.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem85, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // buttonItem20
            // 
            buttonItem20.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem20.Name = "buttonItem20";
            this.buttonItem20.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem20.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem147
            // 
            talreDex_MpMediumButtonItem147.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem147.BeginGroup = true;
            talreDex_MpMediumButtonItem147.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem147.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem147.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem147.Name = "talreDex_MpMediumButtonItem147";
            this.talreDex_MpMediumButtonItem147.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem147.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem147.Text = LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem147, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpSmallButtonItem90
            // 
            talreDex_MpSmallButtonItem90.AccessibleName = "reporting_save";
            this.talreDex_MpSmallButtonItem90.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem90.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem90.Name = "talreDex_MpSmallButtonItem90";
            this.talreDex_MpSmallButtonItem90.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem90.Tag = "reporting.save";
            this.talreDex_MpSmallButtonItem90.Text = LNGM.LanguageSupport.Instance.GetString("reporting_save_text");
            talreDex_MpSmallButtonItem90.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "reporting.save.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem90, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("reporting_save_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_save_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("reporting_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpSmallButtonItem91
            // 
            talreDex_MpSmallButtonItem91.AccessibleName = "scn_close";
            this.talreDex_MpSmallButtonItem91.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem91.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem91.Name = "talreDex_MpSmallButtonItem91";
            this.talreDex_MpSmallButtonItem91.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem91.Tag = "scn.close";
            this.talreDex_MpSmallButtonItem91.Text = LNGM.LanguageSupport.Instance.GetString("scn_close_text");
            talreDex_MpSmallButtonItem91.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.close.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem91, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_close_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_close_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_close_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpSmallButtonItem93
            // 
            talreDex_MpSmallButtonItem93.AccessibleName = "scn_close_end";
            this.talreDex_MpSmallButtonItem93.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem93.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem93.Name = "talreDex_MpSmallButtonItem93";
            this.talreDex_MpSmallButtonItem93.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.talreDex_MpSmallButtonItem93.Tag = "scn.close.end";
            this.talreDex_MpSmallButtonItem93.Text = LNGM.LanguageSupport.Instance.GetString("scn_close_end_text");
            talreDex_MpSmallButtonItem93.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.close.end.png");
            // 
            // panelRibbonControl
            // 
            panelRibbonControl.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            panelRibbonControl.ImagesLarge = Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution);
            panelRibbonControl.AccessibleName = "ribbon_control";
            this.panelRibbonControl.AutoExpand = false;
            // 
            // 
            // 
            this.panelRibbonControl.BackgroundStyle.Class = "";
            this.panelRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelRibbonControl.CanCustomize = false;
            this.panelRibbonControl.CaptionVisible = true;
            this.panelRibbonControl.Controls.Add(this.ribbonPanel12);
            this.panelRibbonControl.Controls.Add(this.graphicsTabPanel);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel15_generated_2);
            this.panelRibbonControl.Controls.Add(this.imageTabPanel);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel2);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel7);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel14);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel9);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel4);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel6);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel5);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel1);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel10);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel3);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel15);
            this.panelRibbonControl.Controls.Add(this.a3DTabPanel);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel8);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel11);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel13);
            this.panelRibbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRibbonControl.ForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // 
            // 
            this.panelRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.pnLabel,
            this.lightTab,
            this.md,
            this.graphicsTab,
            this.reportingTab,
            this.mammoTab,
            this.mprTab,
            this.img_autocine_tab,
            this.a3DTab,
            this.VtVesselTab,
            this.tissueTab,
            this.ccsTab,
            this.perfusionTab,
            this.layoutTab,
            this.PnlCcomparisonTab,
            this.lesionsTab,
            this.talreDex_MpSmallButtonItem141,
            this.PnlExportTab,
            this.masterPageTab,
            this.SearchTab,
            this.MyTab,
            this.help});
            this.panelRibbonControl.KeyTipsEnabled = false;
            this.panelRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.panelRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.panelRibbonControl.Name = "panelRibbonControl";
            this.panelRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // 
            // 
            this.panelRibbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.prevBtn,
            this.nextBtn,
            this.test,
            this.applicationsDynamicContainer});
            this.panelRibbonControl.Size = new System.Drawing.Size(1500, 153);
            this.panelRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelRibbonControl.TabGroupHeight = 14;
            this.panelRibbonControl.TabIndex = 0;
            this.panelRibbonControl.Tag = "ribbon.control";
            this.panelRibbonControl.Text = "ribbon_control";
            this.panelRibbonControl.UseCustomizeDialog = false;
            // 
            // graphicsTabPanel
            // 
            // 
            // 
            // 
            this.graphicsTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar77);
            this.graphicsTabPanel.Controls.Add(this.graphicsMiscBar);
            this.graphicsTabPanel.Controls.Add(this.graphicsSpineBar);
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar7);
            this.graphicsTabPanel.Controls.Add(this.graphicsMarkersBar);
            this.graphicsTabPanel.Controls.Add(this.graphicsMeasurementsBar);
            this.graphicsTabPanel.Controls.Add(this.ribbonBar1);
            this.graphicsTabPanel.Controls.Add(this.talreDex_MpRibbonBar68);
            this.graphicsTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicsTabPanel.Location = new System.Drawing.Point(0, 56);
            this.graphicsTabPanel.Name = "graphicsTabPanel";
            this.graphicsTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.graphicsTabPanel.Size = new System.Drawing.Size(1500, 95);
            // 
            // 
            // 
            this.graphicsTabPanel.Style.Class = "";
            this.graphicsTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.graphicsTabPanel.StyleMouseDown.Class = "";
            this.graphicsTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.graphicsTabPanel.StyleMouseOver.Class = "";
            this.graphicsTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.graphicsTabPanel.TabIndex = 2;
            this.graphicsTabPanel.Visible = false;
            // 
            // talreDex_MpRibbonBar77
            // 
            talreDex_MpRibbonBar77.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            talreDex_MpRibbonBar77.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            talreDex_MpRibbonBar77.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            talreDex_MpRibbonBar77.AccessibleName = "bar_bookmarks";
            talreDex_MpRibbonBar77.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar77.AutoOverflowEnabled = false;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar77.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar77.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar77.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar77.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar77.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar77.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar77.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imgFollowupAssociation,
            this.bookmarksListToggle,
            this.talreDex_MpItemContainer95});
            this.talreDex_MpRibbonBar77.LicenseKey = "DOTNETBAR-LICENSE-KEY";
            this.talreDex_MpRibbonBar77.Location = new System.Drawing.Point(1071, 0);
            this.talreDex_MpRibbonBar77.Name = "talreDex_MpRibbonBar77";
            this.talreDex_MpRibbonBar77.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar77.Size = new System.Drawing.Size(160, 92);
            this.talreDex_MpRibbonBar77.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar77.TabIndex = 11;
            this.talreDex_MpRibbonBar77.Tag = "bar.bookmarks";
            this.talreDex_MpRibbonBar77.Text = LNGM.LanguageSupport.Instance.GetString("bar_bookmarks_text");
            // 
            // 
            // 
            this.talreDex_MpRibbonBar77.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar77.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.talreDex_MpRibbonBar77.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar77.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar77.UseNativeDragDrop = true;
            // 
            // imgFollowupAssociation
            // 
            imgFollowupAssociation.AccessibleName = "img_followup_association";
            imgFollowupAssociation.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.followup.association.png");
            this.imgFollowupAssociation.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imgFollowupAssociation.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgFollowupAssociation.Name = "imgFollowupAssociation";
            this.imgFollowupAssociation.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imgFollowupAssociation.SubItemsExpandWidth = 14;
            this.imgFollowupAssociation.Tag = "img.followup.association";
            this.imgFollowupAssociation.Text = LNGM.LanguageSupport.Instance.GetString("img_followup_association_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imgFollowupAssociation, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_followup_association_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_followup_association_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_followup_association_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // bookmarksListToggle
            // 
            bookmarksListToggle.AccessibleName = "img_bookmarks_list_toggle";
            bookmarksListToggle.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.bookmarks.list.toggle.png");
            this.bookmarksListToggle.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.bookmarksListToggle.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.bookmarksListToggle.Name = "bookmarksListToggle";
            this.bookmarksListToggle.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.bookmarksListToggle.SubItemsExpandWidth = 14;
            this.bookmarksListToggle.Tag = "img.bookmarks.list.toggle";
            this.bookmarksListToggle.Text = LNGM.LanguageSupport.Instance.GetString("img_bookmarks_list_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.bookmarksListToggle, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_bookmarks_list_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_list_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_list_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // 
            // talreDex_MpItemContainer95
            // 
            talreDex_MpItemContainer95.AccessibleName = "talreDex_MpItemContainer95";
            // 
            // 
            // 
            this.talreDex_MpItemContainer95.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer95.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer95.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer95.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer95.MpMultiLine = false;
            this.talreDex_MpItemContainer95.Name = "talreDex_MpItemContainer95";
            this.talreDex_MpItemContainer95.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpItemContainer95.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer96,
            this.talreDex_MpItemContainer97});
            // 
            // talreDex_MpItemContainer96
            // 
            talreDex_MpItemContainer96.AccessibleName = "talreDex_MpItemContainer96";
            // 
            // 
            // 
            this.talreDex_MpItemContainer96.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer96.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer96.BeginGroup = true;
            this.talreDex_MpItemContainer96.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer96.MpMultiLine = false;
            this.talreDex_MpItemContainer96.Name = "talreDex_MpItemContainer96";
            this.talreDex_MpItemContainer96.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            // 
            // 
            // 
            this.talreDex_MpItemContainer96.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem143});
            // 
            // talreDex_MpMediumButtonItem143
            // 
            talreDex_MpMediumButtonItem143.AccessibleName = "img_bookmarks_get_prev";
            talreDex_MpMediumButtonItem143.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.bookmarks.get.prev.png");
            this.talreDex_MpMediumButtonItem143.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem143.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem143.Name = "talreDex_MpMediumButtonItem143";
        }
    }
}
