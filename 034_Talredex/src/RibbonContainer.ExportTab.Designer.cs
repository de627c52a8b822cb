namespace Talredex
{
    using Talredex.Properties;

    public partial class RibbonContainer : WND_UserControl
    {
        void InitializeComponentPart21()
        {
            talreDex_MpLargeButtonItem79.Text = LNGM.LanguageSupport.Instance.GetString("scn_teaching_file_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem79, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_teaching_file_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_teaching_file_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_teaching_file_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.talreDex_MpRibbonBar58.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar58.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar58.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar58.AccessibleName = "bar_selection";
            this.talreDex_MpRibbonBar58.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar58.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar58.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar58.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar58.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar58.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar58.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar58.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar58.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem94});
            this.talreDex_MpRibbonBar58.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar58.Location = new System.Drawing.Point(788, 0);
            this.talreDex_MpRibbonBar58.Name = "talreDex_MpRibbonBar58";
            this.talreDex_MpRibbonBar58.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar58.Size = new System.Drawing.Size(81, 92);
            this.talreDex_MpRibbonBar58.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar58.TabIndex = 14;
            this.talreDex_MpRibbonBar58.Tag = "bar.selection";
            this.talreDex_MpRibbonBar58.Text = LNGM.LanguageSupport.Instance.GetString("bar_selection_text");
            this.talreDex_MpRibbonBar58.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar58.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar58.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar58.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem94
            // 
            this.talreDex_MpLargeButtonItem94.AccessibleName = "img_selection";
            this.talreDex_MpLargeButtonItem94.AutoExpandOnClick = true;
            this.talreDex_MpLargeButtonItem94.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.talreDex_MpLargeButtonItem94.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.selection.png");
            this.talreDex_MpLargeButtonItem94.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem94.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem94.Name = "talreDex_MpLargeButtonItem94";
            this.talreDex_MpLargeButtonItem94.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem94.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem67,
            this.talreDex_MpSmallButtonItem79,
            this.talreDex_MpSmallButtonItem80});
            this.talreDex_MpLargeButtonItem94.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem94.Tag = "img.selection";
            this.talreDex_MpLargeButtonItem94.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem94, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem67
            // 
            this.talreDex_MpSmallButtonItem67.AccessibleName = "img_selection_image";
            this.talreDex_MpSmallButtonItem67.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem67.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem67.Name = "talreDex_MpSmallButtonItem67";
            this.talreDex_MpSmallButtonItem67.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem67.Tag = "img.selection.image";
            this.talreDex_MpSmallButtonItem67.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_image_text");
            this.talreDex_MpSmallButtonItem67.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.selection.image.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpSmallButtonItem67, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_image_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem79
            // 
            this.talreDex_MpSmallButtonItem79.AccessibleName = "img_selection_group";
            this.talreDex_MpSmallButtonItem79.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem79.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem79.Name = "talreDex_MpSmallButtonItem79";
            this.talreDex_MpSmallButtonItem79.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem79.Tag = "img.selection.group";
            this.talreDex_MpSmallButtonItem79.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_group_text");
            this.talreDex_MpSmallButtonItem79.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.selection.group.png");
            // 
            // talreDex_MpSmallButtonItem80
            // 
            this.talreDex_MpSmallButtonItem80.AccessibleName = "img_selection_all";
            this.talreDex_MpSmallButtonItem80.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem80.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem80.Name = "talreDex_MpSmallButtonItem80";
            this.talreDex_MpSmallButtonItem80.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem80.Tag = "img.selection.all";
            this.talreDex_MpSmallButtonItem80.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_all_text");
            this.talreDex_MpSmallButtonItem80.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.selection.all.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpSmallButtonItem80, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar26
            // 
            this.talreDex_MpRibbonBar26.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar26.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar26.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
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
            this.preview,
            this.filmCropToROIButton,
            this.film,
            this.filmSeries});
            this.talreDex_MpRibbonBar26.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar26.Location = new System.Drawing.Point(537, 0);
            this.talreDex_MpRibbonBar26.Name = "talreDex_MpRibbonBar26";
            this.talreDex_MpRibbonBar26.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar26.Size = new System.Drawing.Size(251, 92);
            this.talreDex_MpRibbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar26.TabIndex = 6;
            this.talreDex_MpRibbonBar26.Tag = "bar.film";
            this.talreDex_MpRibbonBar26.Text = LNGM.LanguageSupport.Instance.GetString("bar_film_text");
            this.talreDex_MpRibbonBar26.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar26.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // preview
            // 
            this.preview.AccessibleName = "scn_toggle_film";
            this.preview.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.toggle.film.png");
            this.preview.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.preview.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.preview.Name = "preview";
            this.preview.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.preview.SubItemsExpandWidth = 14;
            this.preview.Tag = "scn.toggle.film";
            this.preview.Text = LNGM.LanguageSupport.Instance.GetString("scn_toggle_film_text");
            m_userControlSuperTooltip.SetSuperTooltip(preview, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_toggle_film_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_film_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // filmCropToROIButton
            // 
            this.filmCropToROIButton.AccessibleName = "image_film_crop_roi_mode";
            this.filmCropToROIButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.film.crop.roi.mode.png");
            this.filmCropToROIButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.filmCropToROIButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmCropToROIButton.Name = "filmCropToROIButton";
            this.filmCropToROIButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmCropToROIButton.SubItemsExpandWidth = 14;
            this.filmCropToROIButton.Tag = "image.film.crop.roi.mode";
            this.filmCropToROIButton.Text = LNGM.LanguageSupport.Instance.GetString("image_film_crop_roi_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(filmCropToROIButton, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_crop_roi_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_crop_roi_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // film
            // 
            this.film.AccessibleName = "image_film_file";
            this.film.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.film.file.png");
            this.film.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.film.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.film.Name = "film";
            this.film.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.film.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem56,
            this.talreDex_MpMediumButtonItem60,
            this.talreDex_MpMediumButtonItem97,
            this.imageFilmScreen,
            this.talreDex_MpMediumButtonItem133});
            this.film.SubItemsExpandWidth = 14;
            this.film.Tag = "image.film.file";
            this.film.Text = LNGM.LanguageSupport.Instance.GetString("image_film_file_text");
            m_userControlSuperTooltip.SetSuperTooltip(film, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_file_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem56
            // 
            this.talreDex_MpSmallButtonItem56.AccessibleName = "image_film_file";
            this.talreDex_MpSmallButtonItem56.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem56.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem56.Name = "talreDex_MpSmallButtonItem56";
            this.talreDex_MpSmallButtonItem56.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem56.Tag = "image.film.file";
            this.talreDex_MpSmallButtonItem56.Text = LNGM.LanguageSupport.Instance.GetString("image_film_file_text");
            this.talreDex_MpSmallButtonItem56.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "image.film.file.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpSmallButtonItem56, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_file_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_file_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem60
            // 
            this.talreDex_MpMediumButtonItem60.AccessibleName = "image_film_image";
            this.talreDex_MpMediumButtonItem60.BeginGroup = true;
            this.talreDex_MpMediumButtonItem60.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem60.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem60.Name = "talreDex_MpMediumButtonItem60";
            this.talreDex_MpMediumButtonItem60.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem60.Tag = "image.film.image";
            this.talreDex_MpMediumButtonItem60.Text = LNGM.LanguageSupport.Instance.GetString("image_film_image_text");
            this.talreDex_MpMediumButtonItem60.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "image.film.image.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem60, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_image_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem97
            // 
            this.talreDex_MpMediumButtonItem97.AccessibleName = "image_film_group";
            this.talreDex_MpMediumButtonItem97.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem97.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem97.Name = "talreDex_MpMediumButtonItem97";
            this.talreDex_MpMediumButtonItem97.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem97.Tag = "image.film.group";
            this.talreDex_MpMediumButtonItem97.Text = LNGM.LanguageSupport.Instance.GetString("image_film_group_text");
            this.talreDex_MpMediumButtonItem97.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "image.film.group.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem97, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_group_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_group_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // imageFilmScreen
            // 
            this.imageFilmScreen.AccessibleName = "image_film_screen";
            this.imageFilmScreen.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageFilmScreen.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFilmScreen.Name = "imageFilmScreen";
            this.imageFilmScreen.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFilmScreen.Tag = "image.film.screen";
            this.imageFilmScreen.Text = LNGM.LanguageSupport.Instance.GetString("image_film_screen_text");
            this.imageFilmScreen.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "image.film.screen.png");
            m_userControlSuperTooltip.SetSuperTooltip(imageFilmScreen, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_screen_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_screen_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_screen_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem133
            // 
            this.talreDex_MpMediumButtonItem133.AccessibleName = "image_film_all";
            this.talreDex_MpMediumButtonItem133.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem133.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem133.Name = "talreDex_MpMediumButtonItem133";
            this.talreDex_MpMediumButtonItem133.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem133.Tag = "image.film.all";
            this.talreDex_MpMediumButtonItem133.Text = LNGM.LanguageSupport.Instance.GetString("image_film_all_text");
            this.talreDex_MpMediumButtonItem133.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "image.film.all.png");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem133, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // filmSeries
            // 
            this.filmSeries.AccessibleName = "image_film_series";
            this.filmSeries.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.film.series.png");
            this.filmSeries.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.filmSeries.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmSeries.Name = "filmSeries";
            this.filmSeries.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.filmSeries.SubItemsExpandWidth = 14;
            this.filmSeries.Tag = "image.film.series&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(filmSeries, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_series_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_series_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_series_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar28
            // 
            this.talreDex_MpRibbonBar28.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar28.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar28.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar28.AccessibleName = "bar_sig_series";
            this.talreDex_MpRibbonBar28.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar28.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar28.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar28.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar28.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar28.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar28.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar28.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem100});
            this.talreDex_MpRibbonBar28.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar28.Location = new System.Drawing.Point(457, 0);
            this.talreDex_MpRibbonBar28.Name = "talreDex_MpRibbonBar28";
            this.talreDex_MpRibbonBar28.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar28.Size = new System.Drawing.Size(80, 92);
            this.talreDex_MpRibbonBar28.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar28.TabIndex = 12;
            this.talreDex_MpRibbonBar28.Tag = "bar.sig.series";
            this.talreDex_MpRibbonBar28.Text = LNGM.LanguageSupport.Instance.GetString("bar_sig_series_text");
            this.talreDex_MpRibbonBar28.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar28.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar28.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar28.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem100
            // 
            this.talreDex_MpLargeButtonItem100.AccessibleName = "image_film_significant";
            this.talreDex_MpLargeButtonItem100.AutoExpandOnClick = true;
            this.talreDex_MpLargeButtonItem100.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.film.significant.png");
            this.talreDex_MpLargeButtonItem100.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem100.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem100.Name = "talreDex_MpLargeButtonItem100";
            this.talreDex_MpLargeButtonItem100.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem100.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem118});
            this.talreDex_MpLargeButtonItem100.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem100.Tag = "image.film.significant&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem100, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_film_significant_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_significant_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_film_significant_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem118
            // 
            this.buttonItem118.AccessibleName = "image_film_significant";
            this.buttonItem118.Name = "buttonItem118";
            this.buttonItem118.Tag = "#share#.image.film.significant";
            this.buttonItem118.Text = "Shared";
            // 
            // talreDex_MpRibbonBar25
            // 
            this.talreDex_MpRibbonBar25.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar25.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar25.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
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
            this.keyPreview,
            this.imageKeyMark});
            this.talreDex_MpRibbonBar25.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar25.Location = new System.Drawing.Point(335, 0);
            this.talreDex_MpRibbonBar25.Name = "talreDex_MpRibbonBar25";
            this.talreDex_MpRibbonBar25.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar25.Size = new System.Drawing.Size(122, 92);
            this.talreDex_MpRibbonBar25.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar25.TabIndex = 5;
            this.talreDex_MpRibbonBar25.Tag = "bar.key.images";
            this.talreDex_MpRibbonBar25.Text = LNGM.LanguageSupport.Instance.GetString("bar_key_images_text");
            this.talreDex_MpRibbonBar25.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar25.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar25.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // keyPreview
            // 
            this.keyPreview.AccessibleName = "scn_toggle_kp";
            this.keyPreview.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.toggle.kp.png");
            this.keyPreview.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.keyPreview.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.keyPreview.Name = "keyPreview";
            this.keyPreview.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.keyPreview.SubItemsExpandWidth = 14;
            this.keyPreview.Tag = "scn.toggle.kp";
            this.keyPreview.Text = LNGM.LanguageSupport.Instance.GetString("scn_toggle_kp_text");
            m_userControlSuperTooltip.SetSuperTooltip(keyPreview, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_toggle_kp_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_kp_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_toggle_kp_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // imageKeyMark
            // 
            this.imageKeyMark.AccessibleName = "image_key_mark";
            this.imageKeyMark.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "image.key.mark.png");
            this.imageKeyMark.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageKeyMark.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageKeyMark.Name = "imageKeyMark";
            this.imageKeyMark.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageKeyMark.SubItemsExpandWidth = 14;
            this.imageKeyMark.Tag = "image.key.mark";
            this.imageKeyMark.Text = LNGM.LanguageSupport.Instance.GetString("image_key_mark_text");
            m_userControlSuperTooltip.SetSuperTooltip(imageKeyMark, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_key_mark_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = false;
            this.ribbonBar3.AutoSizeItems = false;
            this.ribbonBar3.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.Class = "";
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(294, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar3.TabIndex = 4;
            this.ribbonBar3.Text = "ribbonBar43";
            this.ribbonBar3.TitleStyle.Class = "";
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.Class = "";
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar20
            // 
            this.talreDex_MpRibbonBar20.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar20.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar20.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar20.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar20.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar20.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar20.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar20.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar20.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar20.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar20.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar20.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar20.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem36,
            this.talreDex_MpLargeButtonItem37,
            this.talreDex_MpLargeButtonItem38,
            this.talreDex_MpItemContainer91,
            this.talreDex_MpItemContainer40});
            this.talreDex_MpRibbonBar20.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar20.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar20.Name = "talreDex_MpRibbonBar20";
            this.talreDex_MpRibbonBar20.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar20.Size = new System.Drawing.Size(291, 92);
            this.talreDex_MpRibbonBar20.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar20.TabIndex = 13;
            this.talreDex_MpRibbonBar20.Tag = "scn.bar";
            this.talreDex_MpRibbonBar20.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar20.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar20.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar20.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem36
            // 
            this.talreDex_MpLargeButtonItem36.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem36.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem36.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem36.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem36.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem36.Name = "talreDex_MpLargeButtonItem36";
            this.talreDex_MpLargeButtonItem36.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem33});
            this.talreDex_MpLargeButtonItem36.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem36.Tag = "scn.confirm&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem36, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem33
            // 
            this.buttonItem33.AccessibleName = "scn_confirm";
            this.buttonItem33.Name = "buttonItem33";
            this.buttonItem33.Tag = "#share#.scn.confirm";
            this.buttonItem33.Text = "share";
            // 
            // talreDex_MpLargeButtonItem37
            // 
            this.talreDex_MpLargeButtonItem37.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem37.BeginGroup = true;
            this.talreDex_MpLargeButtonItem37.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem37.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem37.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem37.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem37.Name = "talreDex_MpLargeButtonItem37";
            this.talreDex_MpLargeButtonItem37.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem37});
            this.talreDex_MpLargeButtonItem37.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem37.Tag = "scn.dismiss&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem37, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem37
            // 
            this.buttonItem37.AccessibleName = "scn_dismiss";
            this.buttonItem37.Name = "buttonItem37";
            this.buttonItem37.Tag = "#share#.scn.dismiss";
            this.buttonItem37.Text = "share";
            // 
            // talreDex_MpLargeButtonItem38
            // 
            this.talreDex_MpLargeButtonItem38.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem38.BeginGroup = true;
            this.talreDex_MpLargeButtonItem38.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem38.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem38.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem38.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem38.Name = "talreDex_MpLargeButtonItem38";
            this.talreDex_MpLargeButtonItem38.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem38.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem38.Tag = "scn.pma&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem38, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer91
            // 
            this.talreDex_MpItemContainer91.AccessibleName = "talreDex_MpItemContainer91";
            this.talreDex_MpItemContainer91.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer91.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer91.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer91.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer91.MpMultiLine = false;
            this.talreDex_MpItemContainer91.Name = "talreDex_MpItemContainer91";
            this.talreDex_MpItemContainer91.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer91.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem52,
            this.talreDex_MpMediumButtonItem43});
            // 
            // talreDex_MpMediumButtonItem52
            // 
            this.talreDex_MpMediumButtonItem52.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem52.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem52.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem52.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem52.Name = "talreDex_MpMediumButtonItem52";
            this.talreDex_MpMediumButtonItem52.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem52.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem52.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem52, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem43
            // 
            this.talreDex_MpMediumButtonItem43.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem43.BeginGroup = true;
            this.talreDex_MpMediumButtonItem43.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem43.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem43.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem43.Name = "talreDex_MpMediumButtonItem43";
            this.talreDex_MpMediumButtonItem43.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem43.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem43.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem43, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer40
            // 
            this.talreDex_MpItemContainer40.AccessibleName = "talreDex_MpItemContainer40";
            this.talreDex_MpItemContainer40.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer40.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer40.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer40.MpMultiLine = false;
            this.talreDex_MpItemContainer40.Name = "talreDex_MpItemContainer40";
            this.talreDex_MpItemContainer40.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer41,
            this.talreDex_MpMediumButtonItem90});
            // 
            // talreDex_MpItemContainer41
            // 
            this.talreDex_MpItemContainer41.AccessibleName = "talreDex_MpItemContainer41";
            this.talreDex_MpItemContainer41.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer41.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.talreDex_MpItemContainer41.MpMultiLine = false;
            this.talreDex_MpItemContainer41.Name = "talreDex_MpItemContainer41";
            this.talreDex_MpItemContainer41.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem41,
            this.talreDex_MpMediumButtonItem42});
            // 
            // talreDex_MpMediumButtonItem41
            // 
            this.talreDex_MpMediumButtonItem41.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem41.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem41.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem41.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem41.Name = "talreDex_MpMediumButtonItem41";
            this.talreDex_MpMediumButtonItem41.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem41.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem41.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem41, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem42
            // 
            this.talreDex_MpMediumButtonItem42.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem42.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem42.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem42.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem42.Name = "talreDex_MpMediumButtonItem42";
            this.talreDex_MpMediumButtonItem42.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem42.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem48});
            this.talreDex_MpMediumButtonItem42.Tag = "scn.dictate.dropdownbase&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem42, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem48
            // 
            this.buttonItem48.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem48.Name = "buttonItem48";
            this.buttonItem48.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem48.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem90
            // 
            this.talreDex_MpMediumButtonItem90.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem90.BeginGroup = true;
            this.talreDex_MpMediumButtonItem90.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem90.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem90.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem90.Name = "talreDex_MpMediumButtonItem90";
            this.talreDex_MpMediumButtonItem90.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem90.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem90.Text = LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem90, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
        }
    }
}
