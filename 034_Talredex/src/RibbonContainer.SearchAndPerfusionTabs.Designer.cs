namespace Talredex
{
    partial class RibbonContainer
    {
        private void InitializeComponentPart3()
        {
            this.talreDex_MpMediumButtonItem108.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem108.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem108.Name = "talreDex_MpMediumButtonItem108";
            this.talreDex_MpMediumButtonItem108.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem108.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem108.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem108, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // ribbonTabItem8
            // 
            this.ribbonTabItem8.Name = "ribbonTabItem8";
            this.ribbonTabItem8.Panel = this.ribbonPanel10;
            this.ribbonTabItem8.Text = "ribbonTabItem8";
            // 
            // ribbonPanel10
            // 
            this.ribbonPanel10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel10.Controls.Add(this.serachEnginesBar);
            this.ribbonPanel10.Controls.Add(this.searchTextBar);
            this.ribbonPanel10.Controls.Add(this.ribbonBar8);
            this.ribbonPanel10.Controls.Add(this.talreDex_MpRibbonBar51);
            this.ribbonPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel10.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel10.Name = "ribbonPanel10";
            this.ribbonPanel10.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel10.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel10.Style.Class = "";
            this.ribbonPanel10.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel10.StyleMouseDown.Class = "";
            this.ribbonPanel10.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel10.StyleMouseOver.Class = "";
            this.ribbonPanel10.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel10.TabIndex = 14;
            this.ribbonPanel10.Visible = false;
            // 
            // serachEnginesBar
            // 
            this.serachEnginesBar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.serachEnginesBar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.serachEnginesBar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.serachEnginesBar.AccessibleName = "bar_search_engines";
            this.serachEnginesBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.serachEnginesBar.AutoOverflowEnabled = false;
            this.serachEnginesBar.BackgroundMouseOverStyle.Class = "";
            this.serachEnginesBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.serachEnginesBar.BackgroundStyle.Class = "";
            this.serachEnginesBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.serachEnginesBar.ContainerControlProcessDialogKey = true;
            this.serachEnginesBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.serachEnginesBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.yottaLook,
            this.STATdx,
            this.google});
            this.serachEnginesBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.serachEnginesBar.Location = new System.Drawing.Point(752, 0);
            this.serachEnginesBar.Name = "serachEnginesBar";
            this.serachEnginesBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.serachEnginesBar.Size = new System.Drawing.Size(179, 92);
            this.serachEnginesBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.serachEnginesBar.TabIndex = 6;
            this.serachEnginesBar.Tag = "bar.search.engines";
            this.serachEnginesBar.Text = global::LNGM.LanguageSupport.Instance.GetString("bar_search_engines_text");
            this.serachEnginesBar.TitleStyle.Class = "";
            this.serachEnginesBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.serachEnginesBar.TitleStyleMouseOver.Class = "";
            this.serachEnginesBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // yottaLook
            // 
            this.yottaLook.AccessibleName = "search_yotta_look";
            this.yottaLook.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "search.yotta.look.png");
            this.yottaLook.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.yottaLook.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.yottaLook.Name = "yottaLook";
            this.yottaLook.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.yottaLook.SubItemsExpandWidth = 14;
            this.yottaLook.Tag = "search.yotta.look";
            this.yottaLook.Text = global::LNGM.LanguageSupport.Instance.GetString("search_yotta_look_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.yottaLook, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("search_yotta_look_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_yotta_look_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_yotta_look_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // STATdx
            // 
            this.STATdx.AccessibleName = "search_statdx";
            this.STATdx.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "search.statdx.png");
            this.STATdx.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.STATdx.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.STATdx.Name = "STATdx";
            this.STATdx.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.STATdx.SubItemsExpandWidth = 14;
            this.STATdx.Tag = "search.statdx";
            this.STATdx.Text = global::LNGM.LanguageSupport.Instance.GetString("search_statdx_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.STATdx, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("search_statdx_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_statdx_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_statdx_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // google
            // 
            this.google.AccessibleName = "search_google";
            this.google.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "search.google.png");
            this.google.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.google.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.google.Name = "google";
            this.google.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.google.SubItemsExpandWidth = 14;
            this.google.Tag = "search.google";
            this.google.Text = global::LNGM.LanguageSupport.Instance.GetString("search_google_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.google, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("search_google_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_google_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("search_google_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // searchTextBar
            // 
            this.searchTextBar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.searchTextBar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.searchTextBar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.searchTextBar.AccessibleName = "bar_serach_text";
            this.searchTextBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.searchTextBar.AutoOverflowEnabled = false;
            this.searchTextBar.BackgroundMouseOverStyle.Class = "";
            this.searchTextBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.searchTextBar.BackgroundStyle.Class = "";
            this.searchTextBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.searchTextBar.ContainerControlProcessDialogKey = true;
            this.searchTextBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.searchTextBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer54});
            this.searchTextBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.searchTextBar.Location = new System.Drawing.Point(339, 0);
            this.searchTextBar.Name = "searchTextBar";
            this.searchTextBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.searchTextBar.Size = new System.Drawing.Size(413, 92);
            this.searchTextBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.searchTextBar.TabIndex = 5;
            this.searchTextBar.Tag = "bar.serach.text";
            this.searchTextBar.Text = global::LNGM.LanguageSupport.Instance.GetString("bar_serach_text_text");
            this.searchTextBar.TitleStyle.Class = "";
            this.searchTextBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.searchTextBar.TitleStyleMouseOver.Class = "";
            this.searchTextBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpItemContainer54
            // 
            this.talreDex_MpItemContainer54.AccessibleName = "talreDex_MpItemContainer54";
            this.talreDex_MpItemContainer54.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer54.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer54.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer54.MpMultiLine = false;
            this.talreDex_MpItemContainer54.Name = "talreDex_MpItemContainer54";
            this.talreDex_MpItemContainer54.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer54.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textBoxItem2});
            this.talreDex_MpItemContainer54.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // textBoxItem2
            // 
            this.textBoxItem2.AccessibleName = "search_text_box";
            this.textBoxItem2.Caption = "ggg";
            this.textBoxItem2.Name = "textBoxItem2";
            this.textBoxItem2.Tag = "search.text.box";
            this.textBoxItem2.TextBoxWidth = 400;
            this.textBoxItem2.Tooltip = "Enter your search term";
            this.textBoxItem2.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // ribbonBar8
            // 
            this.ribbonBar8.AutoOverflowEnabled = false;
            this.ribbonBar8.AutoSizeItems = false;
            this.ribbonBar8.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.BackgroundStyle.Class = "";
            this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.ContainerControlProcessDialogKey = true;
            this.ribbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar8.Location = new System.Drawing.Point(298, 0);
            this.ribbonBar8.Name = "ribbonBar8";
            this.ribbonBar8.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar8.TabIndex = 4;
            this.ribbonBar8.Text = "ribbonBar43";
            this.ribbonBar8.TitleStyle.Class = "";
            this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.TitleStyleMouseOver.Class = "";
            this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar51
            // 
            this.talreDex_MpRibbonBar51.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar51.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar51.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar51.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar51.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar51.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar51.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar51.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar51.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar51.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar51.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar51.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar51.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem120,
            this.talreDex_MpLargeButtonItem121,
            this.talreDex_MpLargeButtonItem124,
            this.talreDex_MpItemContainer116,
            this.talreDex_MpItemContainer92});
            this.talreDex_MpRibbonBar51.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar51.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar51.Name = "talreDex_MpRibbonBar51";
            this.talreDex_MpRibbonBar51.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar51.Size = new System.Drawing.Size(295, 92);
            this.talreDex_MpRibbonBar51.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar51.TabIndex = 11;
            this.talreDex_MpRibbonBar51.Tag = "scn.bar";
            this.talreDex_MpRibbonBar51.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar51.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar51.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar51.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar51.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem120
            // 
            this.talreDex_MpLargeButtonItem120.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem120.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem120.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem120.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem120.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem120.Name = "talreDex_MpLargeButtonItem120";
            this.talreDex_MpLargeButtonItem120.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem120.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem49});
            this.talreDex_MpLargeButtonItem120.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem120.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem120, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // buttonItem49
            // 
            this.buttonItem49.AccessibleName = "scn_confirm";
            this.buttonItem49.Name = "buttonItem49";
            this.buttonItem49.Tag = "#share#.scn.confirm";
            this.buttonItem49.Text = "share";
            // 
            // talreDex_MpLargeButtonItem121
            // 
            this.talreDex_MpLargeButtonItem121.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem121.BeginGroup = true;
            this.talreDex_MpLargeButtonItem121.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem121.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem121.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem121.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem121.Name = "talreDex_MpLargeButtonItem121";
            this.talreDex_MpLargeButtonItem121.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem121.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem57});
            this.talreDex_MpLargeButtonItem121.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem121.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem121, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // buttonItem57
            // 
            this.buttonItem57.AccessibleName = "scn_dismiss";
            this.buttonItem57.Name = "buttonItem57";
            this.buttonItem57.Tag = "#share#.scn.dismiss";
            this.buttonItem57.Text = "share";
            // 
            // talreDex_MpLargeButtonItem124
            // 
            this.talreDex_MpLargeButtonItem124.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem124.BeginGroup = true;
            this.talreDex_MpLargeButtonItem124.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem124.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem124.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem124.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem124.Name = "talreDex_MpLargeButtonItem124";
            this.talreDex_MpLargeButtonItem124.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem124.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem124.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem124, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpItemContainer116
            // 
            this.talreDex_MpItemContainer116.AccessibleName = "talreDex_MpItemContainer116";
            this.talreDex_MpItemContainer116.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer116.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer116.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer116.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer116.MpMultiLine = false;
            this.talreDex_MpItemContainer116.Name = "talreDex_MpItemContainer116";
            this.talreDex_MpItemContainer116.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer116.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem101,
            this.talreDex_MpMediumButtonItem94});
            // 
            // talreDex_MpMediumButtonItem101
            // 
            this.talreDex_MpMediumButtonItem101.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem101.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem101.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem101.Name = "talreDex_MpMediumButtonItem101";
            this.talreDex_MpMediumButtonItem101.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem101.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem101.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem101, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpMediumButtonItem94
            // 
            this.talreDex_MpMediumButtonItem94.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem94.BeginGroup = true;
            this.talreDex_MpMediumButtonItem94.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem94.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem94.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem94.Name = "talreDex_MpMediumButtonItem94";
            this.talreDex_MpMediumButtonItem94.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem94.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem94.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem94, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpItemContainer92
            // 
            this.talreDex_MpItemContainer92.AccessibleName = "talreDex_MpItemContainer92";
            this.talreDex_MpItemContainer92.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer92.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer92.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer92.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer92.MpMultiLine = false;
            this.talreDex_MpItemContainer92.Name = "talreDex_MpItemContainer92";
            this.talreDex_MpItemContainer92.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer92.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer98,
            this.talreDex_MpMediumButtonItem102});
            // 
            // talreDex_MpItemContainer98
            // 
            this.talreDex_MpItemContainer98.AccessibleName = "talreDex_MpItemContainer98";
            this.talreDex_MpItemContainer98.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer98.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer98.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer98.MpMultiLine = false;
            this.talreDex_MpItemContainer98.Name = "talreDex_MpItemContainer98";
            this.talreDex_MpItemContainer98.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer98.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem44,
            this.talreDex_MpMediumButtonItem93});
            // 
            // talreDex_MpMediumButtonItem44
            // 
            this.talreDex_MpMediumButtonItem44.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem44.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem44.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem44.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem44.Name = "talreDex_MpMediumButtonItem44";
            this.talreDex_MpMediumButtonItem44.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem44.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem44.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem44, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpMediumButtonItem93
            // 
            this.talreDex_MpMediumButtonItem93.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem93.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem93.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem93.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem93.Name = "talreDex_MpMediumButtonItem93";
            this.talreDex_MpMediumButtonItem93.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem93.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem58});
            this.talreDex_MpMediumButtonItem93.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem93, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // buttonItem58
            // 
            this.buttonItem58.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem58.Name = "buttonItem58";
            this.buttonItem58.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem58.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem102
            // 
            this.talreDex_MpMediumButtonItem102.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem102.BeginGroup = true;
            this.talreDex_MpMediumButtonItem102.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem102.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem102.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem102.Name = "talreDex_MpMediumButtonItem102";
            this.talreDex_MpMediumButtonItem102.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem102.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem102.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem102, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // itemContainer7
            // 
            this.itemContainer7.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer7.Name = "itemContainer7";
            // 
            // ribbonTabItem9
            // 
            this.ribbonTabItem9.Name = "ribbonTabItem9";
            this.ribbonTabItem9.Panel = this.ribbonPanel11;
            this.ribbonTabItem9.Text = "ribbonTabItem9";
            // 
            // ribbonPanel11
            // 
            this.ribbonPanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel11.Controls.Add(this.talreDex_MpRibbonBar45);
            this.ribbonPanel11.Controls.Add(this.talreDex_MpRibbonBar44);
            this.ribbonPanel11.Controls.Add(this.ribbonBar9);
            this.ribbonPanel11.Controls.Add(this.talreDex_MpRibbonBar47);
            this.ribbonPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel11.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel11.Name = "ribbonPanel11";
            this.ribbonPanel11.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel11.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel11.Style.Class = "";
            this.ribbonPanel11.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel11.StyleMouseDown.Class = "";
            this.ribbonPanel11.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel11.StyleMouseOver.Class = "";
            this.ribbonPanel11.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel11.TabIndex = 15;
            this.ribbonPanel11.Visible = false;
            // 
            // talreDex_MpRibbonBar45
            // 
            this.talreDex_MpRibbonBar45.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar45.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar45.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar45.AccessibleName = "bar_vessel_reporting";
            this.talreDex_MpRibbonBar45.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar45.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar45.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar45.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar45.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar45.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar45.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar45.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar45.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem68,
            this.talreDex_MpLargeButtonItem67});
            this.talreDex_MpRibbonBar45.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar45.Location = new System.Drawing.Point(404, 0);
            this.talreDex_MpRibbonBar45.Name = "talreDex_MpRibbonBar45";
            this.talreDex_MpRibbonBar45.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar45.Size = new System.Drawing.Size(122, 92);
            this.talreDex_MpRibbonBar45.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar45.TabIndex = 8;
            this.talreDex_MpRibbonBar45.Tag = "bar.vessel.reporting";
            this.talreDex_MpRibbonBar45.Text = global::LNGM.LanguageSupport.Instance.GetString("bar_vessel_reporting_text");
            this.talreDex_MpRibbonBar45.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar45.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar45.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar45.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem68
            // 
            this.talreDex_MpLargeButtonItem68.AccessibleName = "img_graphics_ovalTemplateROI_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem68.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem68.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem68.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem68.Name = "talreDex_MpLargeButtonItem68";
            this.talreDex_MpLargeButtonItem68.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem68.Tag = "img.graphics.ovalTemplateROI.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem68.Text = global::LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem68, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpLargeButtonItem67
            // 
            this.talreDex_MpLargeButtonItem67.AccessibleName = "img_vessel_reporting_generate";
            this.talreDex_MpLargeButtonItem67.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.vessel.reporting.generate.png");
            this.talreDex_MpLargeButtonItem67.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem67.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem67.Name = "talreDex_MpLargeButtonItem67";
            this.talreDex_MpLargeButtonItem67.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem67.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem67.Tag = "img.vessel.reporting.generate";
            this.talreDex_MpLargeButtonItem67.Text = global::LNGM.LanguageSupport.Instance.GetString("img_vessel_reporting_generate_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem67, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_vessel_reporting_generate_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_generate_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_vessel_reporting_generate_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpRibbonBar44
            // 
            this.talreDex_MpRibbonBar44.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar44.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar44.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar44.AccessibleName = "bar_vessel_perfusion";
            this.talreDex_MpRibbonBar44.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar44.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar44.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar44.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar44.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar44.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar44.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar44.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar44.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem66,
            this.talreDex_MpMediumButtonItem200});
            this.talreDex_MpRibbonBar44.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar44.Location = new System.Drawing.Point(339, 0);
            this.talreDex_MpRibbonBar44.Name = "talreDex_MpRibbonBar44";
            this.talreDex_MpRibbonBar44.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar44.Size = new System.Drawing.Size(65, 92);
            this.talreDex_MpRibbonBar44.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar44.TabIndex = 0;
            this.talreDex_MpRibbonBar44.Tag = "bar.vessel.perfusion";
            this.talreDex_MpRibbonBar44.Text = global::LNGM.LanguageSupport.Instance.GetString("bar_vessel_perfusion_text");
            this.talreDex_MpRibbonBar44.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar44.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar44.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar44.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem66
            // 
            this.talreDex_MpLargeButtonItem66.AccessibleName = "perfusion_calc";
            this.talreDex_MpLargeButtonItem66.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "perfusion.calc.png");
            this.talreDex_MpLargeButtonItem66.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem66.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem66.Name = "talreDex_MpLargeButtonItem66";
            this.talreDex_MpLargeButtonItem66.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem66.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem66.Tag = "perfusion.calc";
            this.talreDex_MpLargeButtonItem66.Text = global::LNGM.LanguageSupport.Instance.GetString("perfusion_calc_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem66, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("perfusion_calc_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("perfusion_calc_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("perfusion_calc_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // talreDex_MpMediumButtonItem200
            // 
            this.talreDex_MpMediumButtonItem200.AccessibleName = "perfusion_set_signals";
            this.talreDex_MpMediumButtonItem200.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem200.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem200.Name = "talreDex_MpMediumButtonItem200";
            this.talreDex_MpMediumButtonItem200.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem200.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem201,
            this.buttonItem202});
            this.talreDex_MpMediumButtonItem200.SubItemsExpandWidth = 14;
            this.talreDex_MpMediumButtonItem200.Tag = "perfusion.set.signals";
            this.talreDex_MpMediumButtonItem200.Text = global::LNGM.LanguageSupport.Instance.GetString("perfusion_set_signals_text");
            this.talreDex_MpMediumButtonItem200.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "perfusion.set.signals.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem200, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("perfusion_set_signals_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("perfusion_set_signals_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("perfusion_set_signals_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            // 
            // buttonItem201
            // 
            this.buttonItem201.AccessibleName = "perfusion_set_artery";
            this.buttonItem201.Name = "buttonItem201";
            this.buttonItem201.Tag = "perfusion.set.artery";
            this.buttonItem201.Text = "Set Artery";
            // 
            // buttonItem202
            // 
            this.buttonItem202.AccessibleName = "perfusion_set_vein";
            this.buttonItem202.Name = "buttonItem202";
            this.buttonItem202.Tag = "perfusion.set.vein";
            this.buttonItem202.Text = "Set Vein";
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = false;
            this.ribbonBar9.AutoSizeItems = false;
            this.ribbonBar9.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.BackgroundStyle.Class = "";
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar9.Location = new System.Drawing.Point(298, 0);
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar9.TabIndex = 10;
            this.ribbonBar9.Text = "ribbonBar43";
            this.ribbonBar9.TitleStyle.Class = "";
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.TitleStyleMouseOver.Class = "";
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar47
            // 
            this.talreDex_MpRibbonBar47.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar47.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar47.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar47.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar47.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar47.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar47.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar47.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar47.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar47.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar47.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar47.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar47.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar47.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem72,
            this.talreDex_MpLargeButtonItem73,
            this.talreDex_MpLargeButtonItem74,
            this.talreDex_MpItemContainer85,
            this.talreDex_MpItemContainer62});
            this.talreDex_MpRibbonBar47.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar47.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar47.Name = "talreDex_MpRibbonBar47";
            this.talreDex_MpRibbonBar47.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar47.Size = new System.Drawing.Size(295, 92);
            this.talreDex_MpRibbonBar47.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar47.TabIndex = 12;
            this.talreDex_MpRibbonBar47.Tag = "scn.bar";
            this.talreDex_MpRibbonBar47.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar47.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar47.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar47.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar47.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem72
            // 
            this.talreDex_MpLargeButtonItem72.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem72.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem72.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem72.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem72.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem72.Name = "talreDex_MpLargeButtonItem72";
            this.talreDex_MpLargeButtonItem72.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        }
    }
}
