using UPLib;

namespace Talredex {
    public partial class RibbonContainer : WND_UserControl {
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponentPart17() {
        // 
        // talreDex_MpLargeButtonItem47
        // 
        this.talreDex_MpLargeButtonItem47.Tag  = @"img.graphics.text.mode";
        this.talreDex_MpLargeButtonItem47.Text = global::LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem47, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpRibbonBar53
        // 
        this.talreDex_MpRibbonBar53.ImagesLarge              = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
        this.talreDex_MpRibbonBar53.ImagesMedium             = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
        this.talreDex_MpRibbonBar53.Images                   = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
        this.talreDex_MpRibbonBar53.AccessibleName           = @"bar_wlp";
        this.talreDex_MpRibbonBar53.AccessibleRole           = System.Windows.Forms.AccessibleRole.Grouping;
        this.talreDex_MpRibbonBar53.AutoOverflowEnabled      = false;
        this.talreDex_MpRibbonBar53.BackgroundMouseOverStyle.Class      = @"";
        this.talreDex_MpRibbonBar53.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar53.BackgroundStyle.Class               = @"";
        this.talreDex_MpRibbonBar53.BackgroundStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar53.ContainerControlProcessDialogKey    = true;
        this.talreDex_MpRibbonBar53.Dock              = System.Windows.Forms.DockStyle.Left;
        this.talreDex_MpRibbonBar53.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem84,
            this.talreDex_MpItemContainer101});
        this.talreDex_MpRibbonBar53.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar53.Location = new System.Drawing.Point(608, 0);
        this.talreDex_MpRibbonBar53.Name        = "talreDex_MpRibbonBar53";
        this.talreDex_MpRibbonBar53.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpRibbonBar53.Size        = new System.Drawing.Size(113, 92);
        this.talreDex_MpRibbonBar53.Style       = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar53.TabIndex    = 10;
        this.talreDex_MpRibbonBar53.Tag         = @"bar.wlp";
        this.talreDex_MpRibbonBar53.Text        = global::LNGM.LanguageSupport.Instance.GetString("bar_wlp_text");
        this.talreDex_MpRibbonBar53.TitleStyle.Class               = @"";
        this.talreDex_MpRibbonBar53.TitleStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar53.TitleStyleMouseOver.Class      = @"";
        this.talreDex_MpRibbonBar53.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem84
        // 
        this.talreDex_MpLargeButtonItem84.AccessibleDescription     = " ";
        this.talreDex_MpLargeButtonItem84.AccessibleName            = "img_wlp_windowingmode_mode";
        this.talreDex_MpLargeButtonItem84.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"img.wlp.windowingmode.mode.png");
        this.talreDex_MpLargeButtonItem84.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem84.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem84.Name      = "talreDex_MpLargeButtonItem84";
        this.talreDex_MpLargeButtonItem84.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem84.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem93});
        this.talreDex_MpLargeButtonItem84.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem84.Tag  = @"img.wlp.windowingmode.mode";
        this.talreDex_MpLargeButtonItem84.Text = global::LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem84, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem93
        // 
        this.buttonItem93.AccessibleName = "img_wlp_windowingmode_mode";
        this.buttonItem93.Name           = "buttonItem93";
        this.buttonItem93.Tag            = @"#share#.img.wlp.windowingmode.mode";
        this.buttonItem93.Text           = @"Shared";
        // 
        // talreDex_MpItemContainer101
        // 
        this.talreDex_MpItemContainer101.AccessibleName      = "talreDex_MpItemContainer101";
        this.talreDex_MpItemContainer101.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer101.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer101.LayoutOrientation      = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer101.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer101.MpMultiLine             = false;
        this.talreDex_MpItemContainer101.Name        = "talreDex_MpItemContainer101";
        this.talreDex_MpItemContainer101.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer101.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer102,
            this.talreDex_MpItemContainer103});
        // 
        // talreDex_MpItemContainer102
        // 
        this.talreDex_MpItemContainer102.AccessibleName      = "talreDex_MpItemContainer102";
        this.talreDex_MpItemContainer102.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer102.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer102.BeginGroup          = true;
        this.talreDex_MpItemContainer102.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer102.MpMultiLine             = false;
        this.talreDex_MpItemContainer102.Name        = "talreDex_MpItemContainer102";
        this.talreDex_MpItemContainer102.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer102.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem105});
        // 
        // talreDex_MpMediumButtonItem105
        // 
        this.talreDex_MpMediumButtonItem105.AccessibleName           = "mammo_windowing_breast_tissue_only";
        this.talreDex_MpMediumButtonItem105.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"mammo.windowing.breast.tissue.only.png");
        this.talreDex_MpMediumButtonItem105.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem105.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem105.Name      = "talreDex_MpMediumButtonItem105";
        this.talreDex_MpMediumButtonItem105.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem105.Tag  = @"mammo.windowing.breast.tissue.only";
        this.talreDex_MpMediumButtonItem105.Text = global::LNGM.LanguageSupport.Instance.GetString("mammo_windowing_breast_tissue_only_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem105, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("mammo_windowing_breast_tissue_only_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_windowing_breast_tissue_only_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_windowing_breast_tissue_only_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer103
        // 
        this.talreDex_MpItemContainer103.AccessibleName      = "talreDex_MpItemContainer103";
        this.talreDex_MpItemContainer103.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer103.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer103.BeginGroup          = true;
        this.talreDex_MpItemContainer103.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer103.MpMultiLine             = false;
        this.talreDex_MpItemContainer103.Name        = "talreDex_MpItemContainer103";
        this.talreDex_MpItemContainer103.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer103.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem107});
        // 
        // talreDex_MpMediumButtonItem107
        // 
        this.talreDex_MpMediumButtonItem107.AccessibleName           = "img_wlp_inverse";
        this.talreDex_MpMediumButtonItem107.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"img.wlp.inverse.png");
        this.talreDex_MpMediumButtonItem107.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem107.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem107.Name      = "talreDex_MpMediumButtonItem107";
        this.talreDex_MpMediumButtonItem107.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem107.Tag  = @"img.wlp.inverse";
        this.talreDex_MpMediumButtonItem107.Text = global::LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem107, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpRibbonBar43
        // 
        this.talreDex_MpRibbonBar43.ImagesLarge              = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
        this.talreDex_MpRibbonBar43.ImagesMedium             = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
        this.talreDex_MpRibbonBar43.Images                   = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
        this.talreDex_MpRibbonBar43.AccessibleName           = "bar_general";
        this.talreDex_MpRibbonBar43.AccessibleRole           = System.Windows.Forms.AccessibleRole.Grouping;
        this.talreDex_MpRibbonBar43.AutoOverflowEnabled      = false;
        this.talreDex_MpRibbonBar43.BackgroundMouseOverStyle.Class      = @"";
        this.talreDex_MpRibbonBar43.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar43.BackgroundStyle.Class               = @"";
        this.talreDex_MpRibbonBar43.BackgroundStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar43.ContainerControlProcessDialogKey    = true;
        this.talreDex_MpRibbonBar43.Dock              = System.Windows.Forms.DockStyle.Left;
        this.talreDex_MpRibbonBar43.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem63,
            this.talreDex_MpLargeButtonItem45,
            this.talreDex_MpLargeButtonItem65,
            this.talreDex_MpItemContainer23});
        this.talreDex_MpRibbonBar43.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar43.Location = new System.Drawing.Point(335, 0);
        this.talreDex_MpRibbonBar43.Name        = "talreDex_MpRibbonBar43";
        this.talreDex_MpRibbonBar43.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpRibbonBar43.Size        = new System.Drawing.Size(273, 92);
        this.talreDex_MpRibbonBar43.Style       = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar43.TabIndex    = 8;
        this.talreDex_MpRibbonBar43.Tag         = @"bar.general";
        this.talreDex_MpRibbonBar43.Text        = global::LNGM.LanguageSupport.Instance.GetString("bar_general_text");
        this.talreDex_MpRibbonBar43.TitleStyle.Class               = @"";
        this.talreDex_MpRibbonBar43.TitleStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar43.TitleStyleMouseOver.Class      = @"";
        this.talreDex_MpRibbonBar43.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem63
        // 
        this.talreDex_MpLargeButtonItem63.AccessibleName            = "img_general_pointer_mode";
        this.talreDex_MpLargeButtonItem63.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"img.general.pointer.mode.png");
        this.talreDex_MpLargeButtonItem63.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem63.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem63.Name      = "talreDex_MpLargeButtonItem63";
        this.talreDex_MpLargeButtonItem63.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem63.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem63.Tag  = @"img.general.pointer.mode";
        this.talreDex_MpLargeButtonItem63.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem63, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem45
        // 
        this.talreDex_MpLargeButtonItem45.AccessibleName            = "img_selection";
        this.talreDex_MpLargeButtonItem45.AutoExpandOnClick         = true;
        this.talreDex_MpLargeButtonItem45.ButtonStyle               = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
        this.talreDex_MpLargeButtonItem45.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"img.selection.png");
        this.talreDex_MpLargeButtonItem45.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem45.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem45.Name      = "talreDex_MpLargeButtonItem45";
        this.talreDex_MpLargeButtonItem45.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem45.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem26,
            this.talreDex_MpSmallButtonItem28,
            this.talreDex_MpSmallButtonItem29});
        this.talreDex_MpLargeButtonItem45.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem45.Tag  = @"img.selection";
        this.talreDex_MpLargeButtonItem45.Text = global::LNGM.LanguageSupport.Instance.GetString("img_selection_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem45, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_selection_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpSmallButtonItem26
        // 
        this.talreDex_MpSmallButtonItem26.AccessibleName            = "img_selection_image";
        this.talreDex_MpSmallButtonItem26.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.talreDex_MpSmallButtonItem26.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem26.Name      = "talreDex_MpSmallButtonItem26";
        this.talreDex_MpSmallButtonItem26.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem26.Tag  = @"img.selection.image";
        this.talreDex_MpSmallButtonItem26.Text = global::LNGM.LanguageSupport.Instance.GetString("img_selection_image_text");
        this.talreDex_MpSmallButtonItem26.ImageIndex                = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, @"img.selection.image.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_selection_image_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpSmallButtonItem28
        // 
        this.talreDex_MpSmallButtonItem28.AccessibleName            = "img_selection_group";
        this.talreDex_MpSmallButtonItem28.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.talreDex_MpSmallButtonItem28.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem28.Name      = "talreDex_MpSmallButtonItem28";
        this.talreDex_MpSmallButtonItem28.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem28.Tag  = @"img.selection.group";
        this.talreDex_MpSmallButtonItem28.Text = global::LNGM.LanguageSupport.Instance.GetString("img_selection_group_text");
        this.talreDex_MpSmallButtonItem28.ImageIndex                = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, @"img.selection.group.png");
        // 
        // talreDex_MpSmallButtonItem29
        // 
        this.talreDex_MpSmallButtonItem29.AccessibleName            = "img_selection_all";
        this.talreDex_MpSmallButtonItem29.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.talreDex_MpSmallButtonItem29.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem29.Name      = "talreDex_MpSmallButtonItem29";
        this.talreDex_MpSmallButtonItem29.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem29.Tag  = @"img.selection.all";
        this.talreDex_MpSmallButtonItem29.Text = global::LNGM.LanguageSupport.Instance.GetString("img_selection_all_text");
        this.talreDex_MpSmallButtonItem29.ImageIndex                = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, @"img.selection.all.png");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem29, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_selection_all_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpLargeButtonItem65
        // 
        this.talreDex_MpLargeButtonItem65.AccessibleName            = "img_general_magnify_mode";
        this.talreDex_MpLargeButtonItem65.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"img.general.magnify.mode.png");
        this.talreDex_MpLargeButtonItem65.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem65.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem65.Name      = "talreDex_MpLargeButtonItem65";
        this.talreDex_MpLargeButtonItem65.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem65.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem58});
        this.talreDex_MpLargeButtonItem65.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem65.Tag  = @"img.general.magnify.mode";
        this.talreDex_MpLargeButtonItem65.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem65, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpSmallButtonItem58
        // 
        this.talreDex_MpSmallButtonItem58.AccessibleName            = "img_general_magnify_mode_sticky";
        this.talreDex_MpSmallButtonItem58.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Default;
        this.talreDex_MpSmallButtonItem58.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem58.Name      = "talreDex_MpSmallButtonItem58";
        this.talreDex_MpSmallButtonItem58.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpSmallButtonItem58.Tag  = @"img.general.magnify.mode.sticky";
        this.talreDex_MpSmallButtonItem58.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_sticky_text");
        this.talreDex_MpSmallButtonItem58.ImageIndex                = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, @"img.general.magnify.mode.sticky.png");
        // 
        // talreDex_MpItemContainer23
        // 
        this.talreDex_MpItemContainer23.AccessibleName      = "talreDex_MpItemContainer23";
        this.talreDex_MpItemContainer23.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer23.LayoutOrientation      = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer23.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer23.MpMultiLine             = false;
        this.talreDex_MpItemContainer23.Name        = "talreDex_MpItemContainer23";
        this.talreDex_MpItemContainer23.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer50,
            this.talreDex_MpItemContainer51});
        // 
        // talreDex_MpItemContainer50
        // 
        this.talreDex_MpItemContainer50.AccessibleName      = "talreDex_MpItemContainer50";
        this.talreDex_MpItemContainer50.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer50.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer50.BeginGroup          = true;
        this.talreDex_MpItemContainer50.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer50.MpMultiLine             = false;
        this.talreDex_MpItemContainer50.Name        = "talreDex_MpItemContainer50";
        this.talreDex_MpItemContainer50.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer50.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem96,
            this.talreDex_MpMediumButtonItem123});
        // 
        // talreDex_MpMediumButtonItem96
        // 
        this.talreDex_MpMediumButtonItem96.AccessibleName            = "img_general_zoom_dropdownbase";
        this.talreDex_MpMediumButtonItem96.ImageIndex                = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"img.general.zoom.dropdownbase.png");
        this.talreDex_MpMediumButtonItem96.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem96.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem96.Name      = "talreDex_MpMediumButtonItem96";
        this.talreDex_MpMediumButtonItem96.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem96.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem60});
        this.talreDex_MpMediumButtonItem96.Tag  = @"img.general.zoom.dropdownbase";
        this.talreDex_MpMediumButtonItem96.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem96, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem60
        // 
        this.buttonItem60.AccessibleName = "img_general_zoom_dropdownbase";
        this.buttonItem60.Name           = "buttonItem60";
        this.buttonItem60.Tag            = @"#share#.img.general.zoom.dropdownbase";
        this.buttonItem60.Text           = @"Shared";
        // 
        // talreDex_MpMediumButtonItem123
        // 
        this.talreDex_MpMediumButtonItem123.AccessibleName           = "img_general_pan_mode";
        this.talreDex_MpMediumButtonItem123.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"img.general.pan.mode.png");
        this.talreDex_MpMediumButtonItem123.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem123.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem123.Name      = "talreDex_MpMediumButtonItem123";
        this.talreDex_MpMediumButtonItem123.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem123.Tag  = @"img.general.pan.mode";
        this.talreDex_MpMediumButtonItem123.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem123, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer51
        // 
        this.talreDex_MpItemContainer51.AccessibleName      = "talreDex_MpItemContainer51";
        this.talreDex_MpItemContainer51.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer51.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer51.BeginGroup          = true;
        this.talreDex_MpItemContainer51.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer51.MpMultiLine             = false;
        this.talreDex_MpItemContainer51.Name        = "talreDex_MpItemContainer51";
        this.talreDex_MpItemContainer51.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer51.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem138,
            this.talreDex_MpMediumButtonItem126});
        // 
        // talreDex_MpMediumButtonItem138
        // 
        this.talreDex_MpMediumButtonItem138.AccessibleName           = "img_general_enhance";
        this.talreDex_MpMediumButtonItem138.AutoExpandOnClick        = true;
        this.talreDex_MpMediumButtonItem138.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"img.general.enhance.png");
        this.talreDex_MpMediumButtonItem138.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem138.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem138.Name      = "talreDex_MpMediumButtonItem138";
        this.talreDex_MpMediumButtonItem138.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem138.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem65});
        this.talreDex_MpMediumButtonItem138.Tag  = @"img.general.enhance";
        this.talreDex_MpMediumButtonItem138.Text = global::LNGM.LanguageSupport.Instance.GetString("img_general_enhance_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem138, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("img_general_enhance_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem65
        // 
        this.buttonItem65.AccessibleName = "img_general_enhance";
        this.buttonItem65.Name           = "buttonItem65";
        this.buttonItem65.Tag            = @"#share#.img.general.enhance";
        this.buttonItem65.Text           = @"share";
        // 
        // talreDex_MpMediumButtonItem126
        // 
        this.talreDex_MpMediumButtonItem126.AccessibleName           = "mammo_compare_reset";
        this.talreDex_MpMediumButtonItem126.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"mammo.compare.reset.png");
        this.talreDex_MpMediumButtonItem126.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem126.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem126.Name      = "talreDex_MpMediumButtonItem126";
        this.talreDex_MpMediumButtonItem126.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem126.Tag  = @"mammo.compare.reset";
        this.talreDex_MpMediumButtonItem126.Text = global::LNGM.LanguageSupport.Instance.GetString("mammo_compare_reset_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem126, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("mammo_compare_reset_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_reset_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("mammo_compare_reset_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // ribbonBar12
        // 
        this.ribbonBar12.AutoOverflowEnabled = false;
        this.ribbonBar12.AutoSizeItems       = false;
        this.ribbonBar12.BackgroundMouseOverStyle.Class      = @"";
        this.ribbonBar12.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar12.BackgroundStyle.Class               = @"";
        this.ribbonBar12.BackgroundStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar12.ContainerControlProcessDialogKey    = true;
        this.ribbonBar12.Dock              = System.Windows.Forms.DockStyle.Left;
        this.ribbonBar12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.ribbonBar12.Location = new System.Drawing.Point(294, 0);
        this.ribbonBar12.Name        = "ribbonBar12";
        this.ribbonBar12.Size        = new System.Drawing.Size(41, 92);
        this.ribbonBar12.Style       = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.ribbonBar12.TabIndex    = 4;
        this.ribbonBar12.Text        = @"ribbonBar43";
        this.ribbonBar12.TitleStyle.Class               = @"";
        this.ribbonBar12.TitleStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar12.TitleStyleMouseOver.Class      = @"";
        this.ribbonBar12.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.ribbonBar12.TitleVisible = false;
        // 
        // talreDex_MpRibbonBar52
        // 
        this.talreDex_MpRibbonBar52.ImagesLarge              = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
        this.talreDex_MpRibbonBar52.ImagesMedium             = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
        this.talreDex_MpRibbonBar52.Images                   = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
        this.talreDex_MpRibbonBar52.AccessibleName           = "scn_bar";
        this.talreDex_MpRibbonBar52.AccessibleRole           = System.Windows.Forms.AccessibleRole.Grouping;
        this.talreDex_MpRibbonBar52.AutoOverflowEnabled      = false;
        this.talreDex_MpRibbonBar52.BackColor                = System.Drawing.SystemColors.Control;
        this.talreDex_MpRibbonBar52.BackgroundMouseOverStyle.Class      = @"";
        this.talreDex_MpRibbonBar52.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar52.BackgroundStyle.Class               = @"";
        this.talreDex_MpRibbonBar52.BackgroundStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar52.ContainerControlProcessDialogKey    = true;
        this.talreDex_MpRibbonBar52.Dock              = System.Windows.Forms.DockStyle.Left;
        this.talreDex_MpRibbonBar52.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem81,
            this.talreDex_MpLargeButtonItem82,
            this.talreDex_MpLargeButtonItem83,
            this.talreDex_MpItemContainer86,
            this.talreDex_MpItemContainer22});
        this.talreDex_MpRibbonBar52.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
        this.talreDex_MpRibbonBar52.Location = new System.Drawing.Point(3, 0);
        this.talreDex_MpRibbonBar52.Name        = "talreDex_MpRibbonBar52";
        this.talreDex_MpRibbonBar52.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpRibbonBar52.Size        = new System.Drawing.Size(291, 92);
        this.talreDex_MpRibbonBar52.Style       = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        this.talreDex_MpRibbonBar52.TabIndex    = 12;
        this.talreDex_MpRibbonBar52.Tag         = @"scn.bar";
        this.talreDex_MpRibbonBar52.Text        = global::LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
        this.talreDex_MpRibbonBar52.TitleStyle.Class               = @"";
        this.talreDex_MpRibbonBar52.TitleStyle.CornerType          = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpRibbonBar52.TitleStyleMouseOver.Class      = @"";
        this.talreDex_MpRibbonBar52.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        // 
        // talreDex_MpLargeButtonItem81
        // 
        this.talreDex_MpLargeButtonItem81.AccessibleName            = "scn_confirm";
        this.talreDex_MpLargeButtonItem81.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"scn.confirm.png");
        this.talreDex_MpLargeButtonItem81.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem81.ImagePosition             = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem81.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem81.Name      = "talreDex_MpLargeButtonItem81";
        this.talreDex_MpLargeButtonItem81.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem81.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem24});
        this.talreDex_MpLargeButtonItem81.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem81.Tag  = @"scn.confirm&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem81, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem24
        // 
        this.buttonItem24.AccessibleName = "scn_confirm";
        this.buttonItem24.Name           = "buttonItem24";
        this.buttonItem24.Tag            = @"#share#.scn.confirm";
        this.buttonItem24.Text           = @"share";
        // 
        // talreDex_MpLargeButtonItem82
        // 
        this.talreDex_MpLargeButtonItem82.AccessibleName            = "scn_dismiss";
        this.talreDex_MpLargeButtonItem82.BeginGroup                = true;
        this.talreDex_MpLargeButtonItem82.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"scn.dismiss.png");
        this.talreDex_MpLargeButtonItem82.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem82.ImagePosition             = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem82.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem82.Name      = "talreDex_MpLargeButtonItem82";
        this.talreDex_MpLargeButtonItem82.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem82.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem25});
        this.talreDex_MpLargeButtonItem82.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem82.Tag  = @"scn.dismiss&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem82, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem25
        // 
        this.buttonItem25.AccessibleName = "scn_dismiss";
        this.buttonItem25.Name           = "buttonItem25";
        this.buttonItem25.Tag            = @"#share#.scn.dismiss";
        this.buttonItem25.Text           = @"share";
        // 
        // talreDex_MpLargeButtonItem83
        // 
        this.talreDex_MpLargeButtonItem83.AccessibleName            = "scn_pma";
        this.talreDex_MpLargeButtonItem83.BeginGroup                = true;
        this.talreDex_MpLargeButtonItem83.ImageIndex                = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, @"scn.pma.png");
        this.talreDex_MpLargeButtonItem83.ImageListSizeSelection    = DevComponents.DotNetBar.eButtonImageListSelection.Large;
        this.talreDex_MpLargeButtonItem83.ImagePosition             = DevComponents.DotNetBar.eImagePosition.Top;
        this.talreDex_MpLargeButtonItem83.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem83.Name      = "talreDex_MpLargeButtonItem83";
        this.talreDex_MpLargeButtonItem83.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpLargeButtonItem83.SubItemsExpandWidth = 14;
        this.talreDex_MpLargeButtonItem83.Tag  = @"scn.pma&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem83, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer86
        // 
        this.talreDex_MpItemContainer86.AccessibleName      = "talreDex_MpItemContainer86";
        this.talreDex_MpItemContainer86.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer86.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer86.LayoutOrientation      = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer86.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer86.MpMultiLine             = false;
        this.talreDex_MpItemContainer86.Name        = "talreDex_MpItemContainer86";
        this.talreDex_MpItemContainer86.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer86.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem87,
            this.talreDex_MpMediumButtonItem73});
        // 
        // talreDex_MpMediumButtonItem87
        // 
        this.talreDex_MpMediumButtonItem87.AccessibleName           = "scn_sticky_notes";
        this.talreDex_MpMediumButtonItem87.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"scn.sticky.notes.png");
        this.talreDex_MpMediumButtonItem87.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem87.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem87.Name      = "talreDex_MpMediumButtonItem87";
        this.talreDex_MpMediumButtonItem87.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem87.Tag  = @"scn.sticky.notes";
        this.talreDex_MpMediumButtonItem87.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem87, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem73
        // 
        this.talreDex_MpMediumButtonItem73.AccessibleName           = "scn_load";
        this.talreDex_MpMediumButtonItem73.BeginGroup               = true;
        this.talreDex_MpMediumButtonItem73.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"scn.load.png");
        this.talreDex_MpMediumButtonItem73.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem73.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem73.Name      = "talreDex_MpMediumButtonItem73";
        this.talreDex_MpMediumButtonItem73.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem73.Tag  = @"scn.load";
        this.talreDex_MpMediumButtonItem73.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_load_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem73, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpItemContainer22
        // 
        this.talreDex_MpItemContainer22.AccessibleName      = "talreDex_MpItemContainer22";
        this.talreDex_MpItemContainer22.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer22.LayoutOrientation      = DevComponents.DotNetBar.eOrientation.Vertical;
        this.talreDex_MpItemContainer22.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer22.MpMultiLine             = false;
        this.talreDex_MpItemContainer22.Name        = "talreDex_MpItemContainer22";
        this.talreDex_MpItemContainer22.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer74,
            this.talreDex_MpMediumButtonItem91});
        // 
        // talreDex_MpItemContainer74
        // 
        this.talreDex_MpItemContainer74.AccessibleName      = "talreDex_MpItemContainer74";
        this.talreDex_MpItemContainer74.BackgroundStyle.Class      = @"";
        this.talreDex_MpItemContainer74.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
        this.talreDex_MpItemContainer74.MpButtonsSize           = ImageListContainer.eLogicButtonsSize.MEDIUM;
        this.talreDex_MpItemContainer74.MpMultiLine             = false;
        this.talreDex_MpItemContainer74.Name        = "talreDex_MpItemContainer74";
        this.talreDex_MpItemContainer74.Resolution  = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpItemContainer74.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem17,
            this.talreDex_MpMediumButtonItem18});
        // 
        // talreDex_MpMediumButtonItem17
        // 
        this.talreDex_MpMediumButtonItem17.AccessibleName           = "scn_dictate_toggle";
        this.talreDex_MpMediumButtonItem17.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"scn.dictate.toggle.png");
        this.talreDex_MpMediumButtonItem17.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem17.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem17.Name      = "talreDex_MpMediumButtonItem17";
        this.talreDex_MpMediumButtonItem17.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem17.Tag  = @"scn.dictate.toggle";
        this.talreDex_MpMediumButtonItem17.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // talreDex_MpMediumButtonItem18
        // 
        this.talreDex_MpMediumButtonItem18.AccessibleName           = "scn_dictate_dropdownbase";
        this.talreDex_MpMediumButtonItem18.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"scn.dictate.dropdownbase.png");
        this.talreDex_MpMediumButtonItem18.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem18.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem18.Name      = "talreDex_MpMediumButtonItem18";
        this.talreDex_MpMediumButtonItem18.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem45});
        this.talreDex_MpMediumButtonItem18.Tag  = @"scn.dictate.dropdownbase&no.text";
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem18, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // buttonItem45
        // 
        this.buttonItem45.AccessibleName = "scn_dictate_dropdownbase";
        this.buttonItem45.Name           = "buttonItem45";
        this.buttonItem45.Tag            = @"#share#.scn.dictate.dropdownbase";
        this.buttonItem45.Text           = @"Shared";
        // 
        // talreDex_MpMediumButtonItem91
        // 
        this.talreDex_MpMediumButtonItem91.AccessibleName           = "scn_report";
        this.talreDex_MpMediumButtonItem91.BeginGroup               = true;
        this.talreDex_MpMediumButtonItem91.ImageIndex               = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, @"scn.report.png");
        this.talreDex_MpMediumButtonItem91.ImageListSizeSelection   = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
        this.talreDex_MpMediumButtonItem91.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem91.Name      = "talreDex_MpMediumButtonItem91";
        this.talreDex_MpMediumButtonItem91.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
        this.talreDex_MpMediumButtonItem91.Tag  = @"scn.report";
        this.talreDex_MpMediumButtonItem91.Text = global::LNGM.LanguageSupport.Instance.GetString("scn_report_text");
        this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem91, new DevComponents.DotNetBar.SuperTooltipInfo(global::LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), global::LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
        // 
        // ribbonPanel4
        // 
        this.ribbonPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      }

    }
}
