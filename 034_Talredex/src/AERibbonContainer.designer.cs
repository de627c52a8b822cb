namespace Talredex
{
    public partial class AERibbonContainer : WND_UserControl
    {
        private void InitializeComponentPart2()
        {
            LoadSigSeriesSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.significant.series.png");
            LoadSigSeriesSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            LoadSigSeriesSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.LoadSigSeriesSubItem.Name = "LoadSigSeriesSubItem";
            this.LoadSigSeriesSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.LoadSigSeriesSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_load_significant_series_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_significant_series_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_significant_series_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.LoadSigSeriesSubItem.Tag = "ae.load.significant.series";
            this.LoadSigSeriesSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_significant_series_text");

            this.LoadWithPresentationSubItem.AccessibleName = "ae_load_with_presentation";
            LoadWithPresentationSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.with.presentation.png");
            LoadWithPresentationSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            LoadWithPresentationSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.LoadWithPresentationSubItem.Name = "LoadWithPresentationSubItem";
            this.LoadWithPresentationSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.LoadWithPresentationSubItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LoadWithPresentationSharedSubItem});
            this.m_userControlSuperTooltip.SetSuperTooltip(this.LoadWithPresentationSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_load_with_presentation_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_with_presentation_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_with_presentation_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.LoadWithPresentationSubItem.Tag = "ae.load.with.presentation";
            this.LoadWithPresentationSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_with_presentation_text");

            this.LoadWithPresentationSharedSubItem.Name = "LoadWithPresentationSharedSubItem";
            this.LoadWithPresentationSharedSubItem.Tag = "#share#.ae.load.with.presentation";
            this.LoadWithPresentationSharedSubItem.Text = "Shared";

            this.aeLoadWorklistSubItem.AccessibleName = "ae_worklist";
            aeLoadWorklistSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.worklist.png");
            aeLoadWorklistSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeLoadWorklistSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadWorklistSubItem.Name = "aeLoadWorklistSubItem";
            this.aeLoadWorklistSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeLoadWorklistSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_worklist_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_worklist_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_worklist_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeLoadWorklistSubItem.Tag = "ae.worklist";
            this.aeLoadWorklistSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_worklist_text");

            this.aeLoadDictationWorklistSubItem.AccessibleName = "ae_dictation_worklist";
            aeLoadDictationWorklistSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.dictation.worklist.png");
            aeLoadDictationWorklistSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeLoadDictationWorklistSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadDictationWorklistSubItem.Name = "aeLoadDictationWorklistSubItem";
            this.aeLoadDictationWorklistSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeLoadDictationWorklistSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_dictation_worklist_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_dictation_worklist_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_dictation_worklist_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeLoadDictationWorklistSubItem.Tag = "ae.dictation.worklist";
            this.aeLoadDictationWorklistSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_dictation_worklist_text");

            this.aePushWorklistEnableSubItem.AccessibleName = "ae_push_worklist_enable";
            aePushWorklistEnableSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.push.worklist.enable.png");
            aePushWorklistEnableSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aePushWorklistEnableSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aePushWorklistEnableSubItem.Name = "aePushWorklistEnableSubItem";
            this.aePushWorklistEnableSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aePushWorklistEnableSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_push_worklist_enable_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_worklist_enable_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_worklist_enable_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aePushWorklistEnableSubItem.Tag = "ae.push.worklist.enable";
            this.aePushWorklistEnableSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_push_worklist_enable_text");

            this.aePushWorklistDisableSubItem.AccessibleName = "ae_push_worklist_disable";
            aePushWorklistDisableSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.push.worklist.disable.png");
            aePushWorklistDisableSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aePushWorklistDisableSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aePushWorklistDisableSubItem.Name = "aePushWorklistDisableSubItem";
            this.aePushWorklistDisableSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aePushWorklistDisableSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_push_worklist_disable_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_worklist_disable_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_worklist_disable_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aePushWorklistDisableSubItem.Tag = "ae.push.worklist.disable";
            this.aePushWorklistDisableSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_push_worklist_disable_text");

            this.aeLoadWorklistWithPresentationSubItem.AccessibleName = "ae_load_worklist_with_ps";
            aeLoadWorklistWithPresentationSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.worklist.with.ps.png");
            aeLoadWorklistWithPresentationSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeLoadWorklistWithPresentationSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadWorklistWithPresentationSubItem.Name = "aeLoadWorklistWithPresentationSubItem";
            this.aeLoadWorklistWithPresentationSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadWorklistWithPresentationSubItem.Tag = "ae.load.worklist.with.ps";
            this.aeLoadWorklistWithPresentationSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_worklist_with_ps_text");

            this.AELoadDicomTagsSubItem.AccessibleName = "ae_d3print";
            AELoadDicomTagsSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.d3print.png");
            AELoadDicomTagsSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            AELoadDicomTagsSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.AELoadDicomTagsSubItem.Name = "AELoadDicomTagsSubItem";
            this.AELoadDicomTagsSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.AELoadDicomTagsSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_d3print_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_d3print_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_d3print_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.AELoadDicomTagsSubItem.Tag = "ae.d3print";
            this.AELoadDicomTagsSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_d3print_text");

            this.aeViewLoadQuickVue.AccessibleName = "ae_load_quick_vue";
            this.aeViewLoadQuickVue.BeginGroup = true;
            aeViewLoadQuickVue.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.quick.vue.png");
            aeViewLoadQuickVue.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeViewLoadQuickVue.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewLoadQuickVue.Name = "aeViewLoadQuickVue";
            this.aeViewLoadQuickVue.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewLoadQuickVue.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewLoadQuickVue, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_load_quick_vue_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_quick_vue_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_quick_vue_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewLoadQuickVue.Tag = "ae.load.quick.vue";
            this.aeViewLoadQuickVue.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_quick_vue_text");

            this.AELoadGlobalPriorsSubItem.AccessibleName = "ae_global_query";
            this.AELoadGlobalPriorsSubItem.BeginGroup = true;
            AELoadGlobalPriorsSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.global.query.png");
            AELoadGlobalPriorsSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            AELoadGlobalPriorsSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.AELoadGlobalPriorsSubItem.Name = "AELoadGlobalPriorsSubItem";
            this.AELoadGlobalPriorsSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.AELoadGlobalPriorsSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_global_query_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_global_query_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_global_query_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.AELoadGlobalPriorsSubItem.Tag = "ae.global.query";
            this.AELoadGlobalPriorsSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_global_query_text");

            this.aeViewReportsBtn.AccessibleName = "ae_view_reports";
            aeViewReportsBtn.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.view.reports.png");
            aeViewReportsBtn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeViewReportsBtn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewReportsBtn.Name = "aeViewReportsBtn";
            this.aeViewReportsBtn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewReportsBtn.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewReportsBtn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_view_reports_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_view_reports_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_view_reports_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewReportsBtn.Tag = "ae.view.reports";
            this.aeViewReportsBtn.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_reports_text");

            this.aeBatchSign.AccessibleName = "ae_batch_sign_dropdownbase";
            aeBatchSign.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.dropdownbase.png");
            aeBatchSign.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSign.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSign.Name = "aeBatchSign";
            this.aeBatchSign.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSign.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeBatchSignApproved,
            this.aeBatchSignFinal,
            this.aeBatchSignPreliminary,
            this.aeBatchSignWetread,
            this.aeBatchSignReviewed});
            this.aeBatchSign.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSign, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSign.Tag = "ae.batch.sign.dropdownbase";
            this.aeBatchSign.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_dropdownbase_text");

            this.aeBatchSignFinal.AccessibleName = "ae_batch_sign_final";
            aeBatchSignFinal.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.final.png");
            aeBatchSignFinal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSignFinal.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSignFinal.Name = "aeBatchSignFinal";
            this.aeBatchSignFinal.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignFinal, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_final_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_final_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_final_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSignFinal.Tag = "ae.batch.sign.final";
            this.aeBatchSignFinal.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_final_text");

            this.aeBatchSignPreliminary.AccessibleName = "ae_batch_sign_preliminary";
            aeBatchSignPreliminary.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.preliminary.png");
            aeBatchSignPreliminary.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSignPreliminary.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSignPreliminary.Name = "aeBatchSignPreliminary";
            this.aeBatchSignPreliminary.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignPreliminary, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_preliminary_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_preliminary_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_preliminary_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSignPreliminary.Tag = "ae.batch.sign.preliminary";
            this.aeBatchSignPreliminary.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_preliminary_text");

            this.aeBatchSignWetread.AccessibleName = "ae_batch_sign_wetread";
            aeBatchSignWetread.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.wetread.png");
            aeBatchSignWetread.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSignWetread.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSignWetread.Name = "aeBatchSignWetread";
            this.aeBatchSignWetread.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignWetread, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_wetread_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_wetread_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_wetread_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSignWetread.Tag = "ae.batch.sign.wetread";
            this.aeBatchSignWetread.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_wetread_text");

            this.aeBatchSignApproved.AccessibleName = "ae_batch_sign_approved";
            aeBatchSignApproved.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.approved.png");
            aeBatchSignApproved.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSignApproved.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSignApproved.Name = "aeBatchSignApproved";
            this.aeBatchSignApproved.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignApproved, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_approved_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_approved_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_approved_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSignApproved.Tag = "ae.batch.sign.approved";
            this.aeBatchSignApproved.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_approved_text");

            this.aeBatchSignReviewed.AccessibleName = "ae_batch_sign_reviewed";
            aeBatchSignReviewed.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.batch.sign.reviewed.png");
            aeBatchSignReviewed.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeBatchSignReviewed.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBatchSignReviewed.Name = "aeBatchSignReviewed";
            this.aeBatchSignReviewed.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBatchSignReviewed, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_reviewed_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_reviewed_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_batch_sign_reviewed_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeBatchSignReviewed.Tag = "ae.batch.sign.reviewed";
            this.aeBatchSignReviewed.Text = LNGM.LanguageSupport.Instance.GetString("ae_batch_sign_reviewed_text");

            this.wnD_MpItemContainer5.AccessibleName = "wnD_MpItemContainer5";
            this.wnD_MpItemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer5.BeginGroup = true;
            this.wnD_MpItemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer5.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.wnD_MpItemContainer5.MpMultiLine = false;
            this.wnD_MpItemContainer5.Name = "wnD_MpItemContainer5";
            this.wnD_MpItemContainer5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpItemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewUpOneLevel,
            this.aeViewExplore});
            this.wnD_MpItemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewUpOneLevel.AccessibleName = "ae_up_one_level";
            aeViewUpOneLevel.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.up.one.level.png");
            aeViewUpOneLevel.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeViewUpOneLevel.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewUpOneLevel.Name = "aeViewUpOneLevel";
            this.aeViewUpOneLevel.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewUpOneLevel, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_up_one_level_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_up_one_level_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_up_one_level_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewUpOneLevel.Tag = "ae.up.one.level";
            this.aeViewUpOneLevel.Text = LNGM.LanguageSupport.Instance.GetString("ae_up_one_level_text");

            this.aeViewExplore.AccessibleName = "ae_explore";
            this.aeViewExplore.BeginGroup = true;
            aeViewExplore.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.explore.png");
            aeViewExplore.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeViewExplore.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewExplore.Name = "aeViewExplore";
            this.aeViewExplore.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewExplore, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_explore_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_explore_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_explore_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewExplore.Tag = "ae.explore";
            this.aeViewExplore.Text = LNGM.LanguageSupport.Instance.GetString("ae_explore_text");

            this.wnD_MpItemContainer7.AccessibleName = "wnD_MpItemContainer7";
            this.wnD_MpItemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer7.BeginGroup = true;
            this.wnD_MpItemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer7.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.wnD_MpItemContainer7.MpMultiLine = false;
            this.wnD_MpItemContainer7.Name = "wnD_MpItemContainer7";
            this.wnD_MpItemContainer7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpItemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewOnlyMode,
            this.aeAnonymizedMode});
            this.wnD_MpItemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewOnlyMode.AccessibleName = "scn_view_only_mode";
            aeViewOnlyMode.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.view.only.mode.png");
            aeViewOnlyMode.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeViewOnlyMode.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewOnlyMode.Name = "aeViewOnlyMode";
            aeViewOnlyMode.PressedImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.view.only.mode.pressed.png");
            this.aeViewOnlyMode.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewOnlyMode, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_view_only_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_view_only_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_view_only_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewOnlyMode.Tag = "scn.view.only.mode";
            this.aeViewOnlyMode.Text = LNGM.LanguageSupport.Instance.GetString("scn_view_only_mode_text");

            this.aeAnonymizedMode.AccessibleName = "ae_anonymized_mode";
            aeAnonymizedMode.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.anonymized.mode.png");
            aeAnonymizedMode.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeAnonymizedMode.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeAnonymizedMode.Name = "aeAnonymizedMode";
            this.aeAnonymizedMode.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeAnonymizedMode, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_anonymized_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_anonymized_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_anonymized_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeAnonymizedMode.Tag = "ae.anonymized.mode";
            this.aeAnonymizedMode.Text = LNGM.LanguageSupport.Instance.GetString("ae_anonymized_mode_text");

            this.wnD_MpItemContainer6.AccessibleName = "wnD_MpItemContainer6";
            this.wnD_MpItemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer6.BeginGroup = true;
            this.wnD_MpItemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer6.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.wnD_MpItemContainer6.MpMultiLine = false;
            this.wnD_MpItemContainer6.Name = "wnD_MpItemContainer6";
            this.wnD_MpItemContainer6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpItemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewStickyNotes});
            this.wnD_MpItemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewStickyNotes.AccessibleName = "ae_sticky_notes";
            this.aeViewStickyNotes.BeginGroup = true;
            aeViewStickyNotes.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.sticky.notes.png");
            aeViewStickyNotes.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeViewStickyNotes.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewStickyNotes.Name = "aeViewStickyNotes";
            this.aeViewStickyNotes.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewStickyNotes, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewStickyNotes.Tag = "ae.sticky.notes";
            this.aeViewStickyNotes.Text = LNGM.LanguageSupport.Instance.GetString("ae_sticky_notes_text");

            this.aeViewStop.AccessibleName = "ae_stop";
            aeViewStop.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.stop.png");
            aeViewStop.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeViewStop.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewStop.Name = "aeViewStop";
            this.aeViewStop.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewStop.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewAutoRefreshOnstop});
            this.aeViewStop.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewStop, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_stop_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_stop_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_stop_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewStop.Tag = "ae.stop";
            this.aeViewStop.Text = LNGM.LanguageSupport.Instance.GetString("ae_stop_text");

            this.aeViewAutoRefreshOnstop.AccessibleName = "ae_auto_refresh";
            aeViewAutoRefreshOnstop.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            aeViewAutoRefreshOnstop.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewAutoRefreshOnstop.Name = "aeViewAutoRefreshOnstop";
            this.aeViewAutoRefreshOnstop.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewAutoRefreshOnstop.Tag = "ae.auto.refresh";
            this.aeViewAutoRefreshOnstop.Text = LNGM.LanguageSupport.Instance.GetString("ae_auto_refresh_text");
            this.aeViewAutoRefreshOnstop.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.auto.refresh.png");

            this.aeViewRefresh.AccessibleName = "ae_refresh";
            aeViewRefresh.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.refresh.png");
            aeViewRefresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeViewRefresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewRefresh.Name = "aeViewRefresh";
            this.aeViewRefresh.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewRefresh.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewAutoRefresh});
            this.aeViewRefresh.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewRefresh, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_refresh_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_refresh_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_refresh_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeViewRefresh.Tag = "ae.refresh";
            this.aeViewRefresh.Text = LNGM.LanguageSupport.Instance.GetString("ae_refresh_text");

            this.aeViewAutoRefresh.AccessibleName = "ae_auto_refresh";
            aeViewAutoRefresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            aeViewAutoRefresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewAutoRefresh.Name = "aeViewAutoRefresh";
            this.aeViewAutoRefresh.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewAutoRefresh.Tag = "ae.auto.refresh";
            this.aeViewAutoRefresh.Text = LNGM.LanguageSupport.Instance.GetString("ae_auto_refresh_text");
            this.aeViewAutoRefresh.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.auto.refresh.png");

            this.aeViewFilterRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewFilterRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewFilterRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewFilterRibbonBar.AccessibleName = "ae_view_filter_ribbon_bar";
            this.aeViewFilterRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewFilterRibbonBar.AutoOverflowEnabled = false;
            this.aeViewFilterRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewFilterRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewFilterRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewFilterRibbonBar.DragDropSupport = true;
            this.aeViewFilterRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeWorklistSaveAsFolder,
            this.aeWorklistSetAsHome,
            this.aeWorklistRestFilter,
            this.aeSaveFolderChanges});
            this.aeViewFilterRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.aeViewFilterRibbonBar.Location = new System.Drawing.Point(969, 0);
            this.aeViewFilterRibbonBar.Name = "aeViewFilterRibbonBar";
            this.aeViewFilterRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewFilterRibbonBar.Size = new System.Drawing.Size(238, 89);
            this.aeViewFilterRibbonBar.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.aeViewFilterRibbonBar.TabIndex = 8;
            this.aeViewFilterRibbonBar.Tag = "ae.view.filter.ribbon.bar";
            this.aeViewFilterRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_filter_ribbon_bar_text");
            this.aeViewFilterRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewFilterRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeWorklistSaveAsFolder.AccessibleName = "ae_save_as_folder";
            aeWorklistSaveAsFolder.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.save.as.folder.png");
            aeWorklistSaveAsFolder.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeWorklistSaveAsFolder.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistSaveAsFolder.Name = "aeWorklistSaveAsFolder";
            this.aeWorklistSaveAsFolder.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistSaveAsFolder.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistSaveAsFolder, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_save_as_folder_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_save_as_folder_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_save_as_folder_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistSaveAsFolder.Tag = "ae.save.as.folder";
            this.aeWorklistSaveAsFolder.Text = LNGM.LanguageSupport.Instance.GetString("ae_save_as_folder_text");

            this.aeWorklistSetAsHome.AccessibleName = "ae_set_as_home";
            aeWorklistSetAsHome.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.set.as.home.png");
            aeWorklistSetAsHome.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeWorklistSetAsHome.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistSetAsHome.Name = "aeWorklistSetAsHome";
            this.aeWorklistSetAsHome.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistSetAsHome.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistSetAsHome, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_set_as_home_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_set_as_home_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_set_as_home_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistSetAsHome.Tag = "ae.set.as.home";
            this.aeWorklistSetAsHome.Text = LNGM.LanguageSupport.Instance.GetString("ae_set_as_home_text");

            this.aeWorklistRestFilter.AccessibleName = "ae_reset_filter";
            aeWorklistRestFilter.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.reset.filter.png");
            aeWorklistRestFilter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeWorklistRestFilter.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistRestFilter.Name = "aeWorklistRestFilter";
            this.aeWorklistRestFilter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistRestFilter.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistRestFilter, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_reset_filter_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_reset_filter_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_reset_filter_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistRestFilter.Tag = "ae.reset.filter";
            this.aeWorklistRestFilter.Text = LNGM.LanguageSupport.Instance.GetString("ae_reset_filter_text");

            this.aeSaveFolderChanges.AccessibleName = "ae_save_folder";
            aeSaveFolderChanges.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.save.folder.png");
            aeSaveFolderChanges.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeSaveFolderChanges.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeSaveFolderChanges.Name = "aeSaveFolderChanges";
            this.aeSaveFolderChanges.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeSaveFolderChanges.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeSaveFolderChanges, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_save_folder_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_save_folder_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_save_folder_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeSaveFolderChanges.Tag = "ae.save.folder";
            this.aeSaveFolderChanges.Text = LNGM.LanguageSupport.Instance.GetString("ae_save_folder_text");

            this.aeViewDisplayRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewDisplayRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewDisplayRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewDisplayRibbonBar.AccessibleName = "ae_view_display_ribbon_bar";
            this.aeViewDisplayRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewDisplayRibbonBar.AutoOverflowEnabled = false;
            this.aeViewDisplayRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewDisplayRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewDisplayRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewDisplayRibbonBar.DragDropSupport = true;
            this.aeViewDisplayRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeWorklistFieldChooser,
            this.aeWorklistResetView,
            this.wnD_MpItemContainer3,
            this.aeWorklistSaveAsDefault});
            this.aeViewDisplayRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.aeViewDisplayRibbonBar.Location = new System.Drawing.Point(755, 0);
            this.aeViewDisplayRibbonBar.Name = "aeViewDisplayRibbonBar";
            this.aeViewDisplayRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewDisplayRibbonBar.Size = new System.Drawing.Size(212, 89);
            this.aeViewDisplayRibbonBar.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.aeViewDisplayRibbonBar.TabIndex = 7;
            this.aeViewDisplayRibbonBar.Tag = "ae.view.display.ribbon.bar";
            this.aeViewDisplayRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_display_ribbon_bar_text");
            this.aeViewDisplayRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewDisplayRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeWorklistFieldChooser.AccessibleName = "ae_field_chooser";
            aeWorklistFieldChooser.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.field.chooser.png");
            aeWorklistFieldChooser.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeWorklistFieldChooser.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistFieldChooser.Name = "aeWorklistFieldChooser";
            this.aeWorklistFieldChooser.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistFieldChooser.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistFieldChooser, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_field_chooser_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_field_chooser_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_field_chooser_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistFieldChooser.Tag = "ae.field.chooser";
            this.aeWorklistFieldChooser.Text = LNGM.LanguageSupport.Instance.GetString("ae_field_chooser_text");

            this.aeWorklistResetView.AccessibleName = "ae_reset_view";
            aeWorklistResetView.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.reset.view.png");
            aeWorklistResetView.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            aeWorklistResetView.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistResetView.Name = "aeWorklistResetView";
            this.aeWorklistResetView.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistResetView.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistResetView, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_reset_view_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_reset_view_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_reset_view_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistResetView.Tag = "ae.reset.view";
            this.aeWorklistResetView.Text = LNGM.LanguageSupport.Instance.GetString("ae_reset_view_text");

            this.wnD_MpItemContainer3.AccessibleName = "wnD_MpItemContainer3";
            this.wnD_MpItemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer3.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.wnD_MpItemContainer3.MpMultiLine = false;
            this.wnD_MpItemContainer3.Name = "wnD_MpItemContainer3";
            this.wnD_MpItemContainer3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpItemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeWorklistShowGridLines,
            this.wnD_MpMediumButtonItem2});
            this.wnD_MpItemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeWorklistShowGridLines.AccessibleName = "ae_grid_lines";
            aeWorklistShowGridLines.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.grid.lines.png");
            aeWorklistShowGridLines.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            aeWorklistShowGridLines.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeWorklistShowGridLines.Name = "aeWorklistShowGridLines";
            this.aeWorklistShowGridLines.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistShowGridLines, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_grid_lines_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_grid_lines_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_grid_lines_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.aeWorklistShowGridLines.Tag = "ae.grid.lines";
            this.aeWorklistShowGridLines.Text = LNGM.LanguageSupport.Instance.GetString("ae_grid_lines_text");

            this.wnD_MpMediumButtonItem2.AccessibleDescription = "aeWorklistColorDisplay";
            this.wnD_MpMediumButtonItem2.AccessibleName = "ae_color_display";
            this.wnD_MpMediumButtonItem2.BeginGroup = true;
            wnD_MpMediumButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.color.display.png");
        }
    }
}
