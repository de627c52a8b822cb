using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using AWINLib;
using CFGLib;
using DevComponents.DotNetBar;
using DevExpress.Utils;
using LNGM;
using UILib;
using UPLib;

namespace Talredex
{
    public partial class RibbonContainer
    {
        #region ------------------------ Initialization

        private void InitializeComponentPart24()
        {
            #region --------- grp_auto_snapshot

            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem87, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            buttonItem77.AccessibleName = "scn_dismiss";
            buttonItem77.Name = "buttonItem77";
            buttonItem77.Tag = "#share#.scn.dismiss";
            buttonItem77.Text = "share";

            talreDex_MpLargeButtonItem91.AccessibleName = "scn_pma";
            talreDex_MpLargeButtonItem91.BeginGroup = true;
            talreDex_MpLargeButtonItem91.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "scn.pma.png");
            talreDex_MpLargeButtonItem91.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            talreDex_MpLargeButtonItem91.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            talreDex_MpLargeButtonItem91.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpLargeButtonItem91.Name = "talreDex_MpLargeButtonItem91";
            talreDex_MpLargeButtonItem91.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpLargeButtonItem91.SubItemsExpandWidth = 14;
            talreDex_MpLargeButtonItem91.Tag = "scn.pma&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpLargeButtonItem91, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpItemContainer78.AccessibleName = "talreDex_MpItemContainer78";
            talreDex_MpItemContainer78.BackgroundStyle.Class = "";
            talreDex_MpItemContainer78.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer78.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            talreDex_MpItemContainer78.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer78.MpMultiLine = false;
            talreDex_MpItemContainer78.Name = "talreDex_MpItemContainer78";
            talreDex_MpItemContainer78.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer78.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem30, talreDex_MpMediumButtonItem131, });

            talreDex_MpMediumButtonItem30.AccessibleName = "scn_sticky_notes";
            talreDex_MpMediumButtonItem30.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.sticky.notes.png");
            talreDex_MpMediumButtonItem30.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem30.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem30.Name = "talreDex_MpMediumButtonItem30";
            talreDex_MpMediumButtonItem30.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem30.Tag = "scn.sticky.notes";
            talreDex_MpMediumButtonItem30.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem30, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem131.AccessibleName = "scn_load";
            talreDex_MpMediumButtonItem131.BeginGroup = true;
            talreDex_MpMediumButtonItem131.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.load.png");
            talreDex_MpMediumButtonItem131.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem131.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem131.Name = "talreDex_MpMediumButtonItem131";
            talreDex_MpMediumButtonItem131.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem131.Tag = "scn.load";
            talreDex_MpMediumButtonItem131.Text = LanguageSupport.Instance.GetString("scn_load_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem131, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            #endregion

            #region --------- grp_auto_report

            talreDex_MpItemContainer80.AccessibleName = "talreDex_MpItemContainer80";
            talreDex_MpItemContainer80.BackgroundStyle.Class = "";
            talreDex_MpItemContainer80.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer80.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            talreDex_MpItemContainer80.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer80.MpMultiLine = false;
            talreDex_MpItemContainer80.Name = "talreDex_MpItemContainer80";
            talreDex_MpItemContainer80.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer80.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpItemContainer82, talreDex_MpMediumButtonItem155, });

            talreDex_MpItemContainer82.AccessibleName = "talreDex_MpItemContainer82";
            talreDex_MpItemContainer82.BackgroundStyle.Class = "";
            talreDex_MpItemContainer82.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer82.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer82.MpMultiLine = false;
            talreDex_MpItemContainer82.Name = "talreDex_MpItemContainer82";
            talreDex_MpItemContainer82.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer82.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem152, talreDex_MpMediumButtonItem153, });

            talreDex_MpMediumButtonItem152.AccessibleName = "scn_dictate_toggle";
            talreDex_MpMediumButtonItem152.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.toggle.png");
            talreDex_MpMediumButtonItem152.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem152.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem152.Name = "talreDex_MpMediumButtonItem152";
            talreDex_MpMediumButtonItem152.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem152.Tag = "scn.dictate.toggle";
            talreDex_MpMediumButtonItem152.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem152, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem153.AccessibleName = "scn_dictate_dropdownbase";
            talreDex_MpMediumButtonItem153.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.dictate.dropdownbase.png");
            talreDex_MpMediumButtonItem153.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem153.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem153.Name = "talreDex_MpMediumButtonItem153";
            talreDex_MpMediumButtonItem153.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem153.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { buttonItem79, });
            talreDex_MpMediumButtonItem153.Tag = "scn.dictate.dropdownbase&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem153, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            buttonItem79.AccessibleName = "scn_dictate_dropdownbase";
            buttonItem79.Name = "buttonItem79";
            buttonItem79.Tag = "#share#.scn.dictate.dropdownbase";
            buttonItem79.Text = "Shared";

            talreDex_MpMediumButtonItem155.AccessibleName = "scn_report";
            talreDex_MpMediumButtonItem155.BeginGroup = true;
            talreDex_MpMediumButtonItem155.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "scn.report.png");
            talreDex_MpMediumButtonItem155.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem155.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem155.Name = "talreDex_MpMediumButtonItem155";
            talreDex_MpMediumButtonItem155.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem155.Tag = "scn.report";
            talreDex_MpMediumButtonItem155.Text = LanguageSupport.Instance.GetString("scn_report_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem155, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            #endregion

            #region --------- tab_auto_cine_tools: cine controls
        
            bar_autocine_tools.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            bar_autocine_tools.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            bar_autocine_tools.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            bar_autocine_tools.AccessibleName = "bar_autocine_tools";
            bar_autocine_tools.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            bar_autocine_tools.AutoOverflowEnabled = false;
            bar_autocine_tools.BackgroundMouseOverStyle.Class = "";
            bar_autocine_tools.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            bar_autocine_tools.BackgroundStyle.Class = "";
            bar_autocine_tools.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            bar_autocine_tools.ContainerControlProcessDialogKey = true;
            bar_autocine_tools.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { ribbonbar_cine_play, ribbonbar_cine_pause, ribbonbar_cine_stop, talreDex_MpItemContainer90, cine_sync_mode_btn });
            bar_autocine_tools.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            bar_autocine_tools.Location = new System.Drawing.Point(634, 0);
            bar_autocine_tools.Name = "bar_autocine_tools";
            bar_autocine_tools.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            bar_autocine_tools.Size = new System.Drawing.Size(416, 92);
            bar_autocine_tools.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            bar_autocine_tools.TabIndex = 5;
            bar_autocine_tools.Tag = "bar.autocine.tools";
            bar_autocine_tools.Text = LanguageSupport.Instance.GetString("bar_autocine_tools_text");
            bar_autocine_tools.TitleStyle.Class = "";
            bar_autocine_tools.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            bar_autocine_tools.TitleStyleMouseOver.Class = "";
            bar_autocine_tools.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

          
            ribbonbar_cine_play.AccessibleName = "ribbonbar_cine_play";
            ribbonbar_cine_play.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ribbonbar.cine.play.png");
            ribbonbar_cine_play.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            ribbonbar_cine_play.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_play.Name = "ribbonbar_cine_play";
            ribbonbar_cine_play.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_play.SubItemsExpandWidth = 14;
            ribbonbar_cine_play.Tag = "ribbonbar.cine.play";
            ribbonbar_cine_play.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_play_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_play, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_play_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_play_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_play_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            
            ribbonbar_cine_pause.AccessibleName = "ribbonbar_cine_pause";
            ribbonbar_cine_pause.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ribbonbar.cine.pause.png");
            ribbonbar_cine_pause.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            ribbonbar_cine_pause.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_pause.Name = "ribbonbar_cine_pause";
            ribbonbar_cine_pause.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_pause.SubItemsExpandWidth = 14;
            ribbonbar_cine_pause.Tag = "ribbonbar.cine.pause";
            ribbonbar_cine_pause.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_pause_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_pause, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_pause_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_pause_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_pause_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

          
            ribbonbar_cine_stop.AccessibleName = "ribbonbar_cine_stop";
            ribbonbar_cine_stop.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ribbonbar.cine.stop.png");
            ribbonbar_cine_stop.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            ribbonbar_cine_stop.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_stop.Name = "ribbonbar_cine_stop";
            ribbonbar_cine_stop.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_stop.SubItemsExpandWidth = 14;
            ribbonbar_cine_stop.Tag = "ribbonbar.cine.stop";
            ribbonbar_cine_stop.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_stop_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_stop, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_stop_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_stop_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_stop_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));


            talreDex_MpItemContainer90.AccessibleName = "talreDex_MpItemContainer90";
            talreDex_MpItemContainer90.BackgroundStyle.Class = "";
            talreDex_MpItemContainer90.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer90.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            talreDex_MpItemContainer90.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer90.MpMultiLine = false;
            talreDex_MpItemContainer90.Name = "talreDex_MpItemContainer90";
            talreDex_MpItemContainer90.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer90.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpItemContainer94, ribbonbar_cine_speed_slider, labelItem3 });

            talreDex_MpItemContainer94.AccessibleName = "talreDex_MpItemContainer94";
            talreDex_MpItemContainer94.BackgroundStyle.Class = "";
            talreDex_MpItemContainer94.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer94.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer94.MpMultiLine = false;
            talreDex_MpItemContainer94.Name = "talreDex_MpItemContainer94";
            talreDex_MpItemContainer94.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer94.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpItemContainer84, ribbonbar_cine_bkwd, ribbonbar_cine_fwd, ribbonbar_cine_fwd_bkwd });

            talreDex_MpItemContainer84.AccessibleName = "talreDex_MpItemContainer84";
            talreDex_MpItemContainer84.BackgroundStyle.Class = "";
            talreDex_MpItemContainer84.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            talreDex_MpItemContainer84.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            talreDex_MpItemContainer84.MpMultiLine = false;
            talreDex_MpItemContainer84.Name = "talreDex_MpItemContainer84";
            talreDex_MpItemContainer84.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpItemContainer84.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { ribbonbar_cine_frame_prev, ribbonbar_cine_frame_next });

            ribbonbar_cine_frame_prev.AccessibleName = "ribbonbar_cine_frame_prev";
            ribbonbar_cine_frame_prev.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ribbonbar.cine.frame.prev.png");
            ribbonbar_cine_frame_prev.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            ribbonbar_cine_frame_prev.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_frame_prev.Name = "ribbonbar_cine_frame_prev";
            ribbonbar_cine_frame_prev.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_frame_prev.Tag = "ribbonbar.cine.frame.prev";
            ribbonbar_cine_frame_prev.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_frame_prev_text");

            ribbonbar_cine_frame_next.AccessibleName = "ribbonbar_cine_frame_next";
            ribbonbar_cine_frame_next.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ribbonbar.cine.frame.next.png");
            ribbonbar_cine_frame_next.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            ribbonbar_cine_frame_next.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_frame_next.Name = "ribbonbar_cine_frame_next";
            ribbonbar_cine_frame_next.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_frame_next.Tag = "ribbonbar.cine.frame.next";
            ribbonbar_cine_frame_next.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_frame_next_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_frame_next, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_frame_next_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_frame_next_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_frame_next_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            ribbonbar_cine_bkwd.AccessibleName = "ribbonbar_cine_bkwd";
            ribbonbar_cine_bkwd.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ribbonbar.cine.bkwd.png");
            ribbonbar_cine_bkwd.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            ribbonbar_cine_bkwd.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_bkwd.Name = "ribbonbar_cine_bkwd";
            ribbonbar_cine_bkwd.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_bkwd.SubItemsExpandWidth = 14;
            ribbonbar_cine_bkwd.Tag = "ribbonbar.cine.bkwd";
            ribbonbar_cine_bkwd.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_bkwd_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_bkwd, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_bkwd_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_bkwd_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_bkwd_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            ribbonbar_cine_fwd.AccessibleName = "ribbonbar_cine_fwd";
            ribbonbar_cine_fwd.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ribbonbar.cine.fwd.png");
            ribbonbar_cine_fwd.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            ribbonbar_cine_fwd.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_fwd.Name = "ribbonbar_cine_fwd";
            ribbonbar_cine_fwd.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_fwd.Tag = "ribbonbar.cine.fwd";
            ribbonbar_cine_fwd.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_fwd_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_fwd, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_fwd_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_fwd_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_fwd_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            ribbonbar_cine_fwd_bkwd.AccessibleName = "ribbonbar_cine_fwd_bkwd";
            ribbonbar_cine_fwd_bkwd.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ribbonbar.cine.fwd.bkwd.png");
            ribbonbar_cine_fwd_bkwd.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            ribbonbar_cine_fwd_bkwd.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_fwd_bkwd.Name = "ribbonbar_cine_fwd_bkwd";
            ribbonbar_cine_fwd_bkwd.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            ribbonbar_cine_fwd_bkwd.SubItemsExpandWidth = 14;
            ribbonbar_cine_fwd_bkwd.Tag = "ribbonbar.cine.fwd.bkwd";
            ribbonbar_cine_fwd_bkwd.Text = LanguageSupport.Instance.GetString("ribbonbar_cine_fwd_bkwd_text");
            m_userControlSuperTooltip.SetSuperTooltip(ribbonbar_cine_fwd_bkwd, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("ribbonbar_cine_fwd_bkwd_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_fwd_bkwd_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("ribbonbar_cine_fwd_bkwd_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));


            ribbonbar_cine_speed_slider.AccessibleName = "ribbonbar_cine_speed_slider";
            ribbonbar_cine_speed_slider.CanCustomize = false;
            ribbonbar_cine_speed_slider.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            ribbonbar_cine_speed_slider.LabelVisible = false;
            ribbonbar_cine_speed_slider.Maximum = 200;
            ribbonbar_cine_speed_slider.Name = "ribbonbar_cine_speed_slider";
            ribbonbar_cine_speed_slider.Step = 10;
            ribbonbar_cine_speed_slider.Tag = "ribbonbar.cine.speed.slider";
            ribbonbar_cine_speed_slider.Text = "100%";
            ribbonbar_cine_speed_slider.Value = 100;
            ribbonbar_cine_speed_slider.Width = 160;

            labelItem3.AccessibleName = "ribbonbar_cine_speed_percentage";
            labelItem3.Name = "labelItem3";
            labelItem3.Tag = "ribbonbar.cine.speed.percentage";
            labelItem3.Text = "100%";
            labelItem3.Width = 75;

            cine_sync_mode_btn.AccessibleName = "cine_toggle_auto_sync";
            cine_sync_mode_btn.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "cine.toggle.auto.sync.png");
            cine_sync_mode_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            cine_sync_mode_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            cine_sync_mode_btn.Name = "cine_sync_mode_btn";
            cine_sync_mode_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            cine_sync_mode_btn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { cine_syncModeAbsoluteTime });
            cine_sync_mode_btn.SubItemsExpandWidth = 14;
            cine_sync_mode_btn.Tag = "cine.toggle.auto.sync";
            cine_sync_mode_btn.Text = LanguageSupport.Instance.GetString("cine_toggle_auto_sync_text");

            cine_syncModeAbsoluteTime.AccessibleName = "cine_toggle_sync_abs_time";
            cine_syncModeAbsoluteTime.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            cine_syncModeAbsoluteTime.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            cine_syncModeAbsoluteTime.Name = "cine_syncModeAbsoluteTime";
            cine_syncModeAbsoluteTime.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            cine_syncModeAbsoluteTime.Tag = "cine.toggle.sync.abs.time";
            cine_syncModeAbsoluteTime.Text = LanguageSupport.Instance.GetString("cine_toggle_sync_abs_time_text");
            cine_syncModeAbsoluteTime.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "cine.toggle.sync.abs.time.png");
            

            #endregion

            #region --------- Panel containing all 3d tools

            a3DTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            a3DTabPanel.Controls.Add(a3DClippingPlaneBar);
            a3DTabPanel.Controls.Add(a3DVoiBar);
            a3DTabPanel.Controls.Add(a3DSegmentationToolsBar);
            a3DTabPanel.Controls.Add(a3DVolumeRenderBar);
            a3DTabPanel.Controls.Add(talreDex_MpRibbonBar54);
            a3DTabPanel.Controls.Add(talreDex_MpRibbonBar50);
            a3DTabPanel.Controls.Add(ribbonBar13);
            a3DTabPanel.Controls.Add(talreDex_MpRibbonBar1);
            a3DTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            a3DTabPanel.Location = new System.Drawing.Point(0, 56);
            a3DTabPanel.Name = "a3DTabPanel";
            a3DTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            a3DTabPanel.Size = new System.Drawing.Size(1500, 95);
            a3DTabPanel.Style.Class = "";
            a3DTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DTabPanel.StyleMouseDown.Class = "";
            a3DTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DTabPanel.StyleMouseOver.Class = "";
            a3DTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DTabPanel.TabIndex = 3;
            a3DTabPanel.Visible = false;

            #endregion

            #region --------- clipping tools tab

            a3DClippingPlaneBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            a3DClippingPlaneBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            a3DClippingPlaneBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            a3DClippingPlaneBar.AccessibleName = "bar_clipping";
            a3DClippingPlaneBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            a3DClippingPlaneBar.AutoOverflowEnabled = false;
            a3DClippingPlaneBar.BackgroundMouseOverStyle.Class = "";
            a3DClippingPlaneBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DClippingPlaneBar.BackgroundStyle.Class = "";
            a3DClippingPlaneBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DClippingPlaneBar.ContainerControlProcessDialogKey = true;
            a3DClippingPlaneBar.Dock = System.Windows.Forms.DockStyle.Left;
            a3DClippingPlaneBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { a3DAddClippingPlane, a3DAddSlab, talreDex_MpItemContainer18 });
            a3DClippingPlaneBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            a3DClippingPlaneBar.Location = new System.Drawing.Point(1002, 0);
            a3DClippingPlaneBar.Name = "a3DClippingPlaneBar";
            a3DClippingPlaneBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            a3DClippingPlaneBar.Size = new System.Drawing.Size(185, 92);
            a3DClippingPlaneBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            a3DClippingPlaneBar.TabIndex = 10;
            a3DClippingPlaneBar.Tag = "bar.clipping";
            a3DClippingPlaneBar.Text = LanguageSupport.Instance.GetString("bar_clipping_text");
            a3DClippingPlaneBar.TitleStyle.Class = "";
            a3DClippingPlaneBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            a3DClippingPlaneBar.TitleStyleMouseOver.Class = "";
            a3DClippingPlaneBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            
            a3DAddClippingPlane.AccessibleName = "img_3d_clip_add_mode";
            a3DAddClippingPlane.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.3d.clip.add.mode.png");
            a3DAddClippingPlane.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            a3DAddClippingPlane.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            a3DAddClippingPlane.Name = "a3DAddClippingPlane";
            a3DAddClippingPlane.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            a3DAddClippingPlane.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem142, talreDex_MpLabelItem5, talreDex_MpMediumButtonItem32, talreDex_MpMediumButtonItem16, talreDex_MpMediumButtonItem31, talreDex_MpMediumButtonItem106 });
            a3DAddClippingPlane.SubItemsExpandWidth = 14;
            a3DAddClippingPlane.Tag = "img.3d.clip.add.mode";
            a3DAddClippingPlane.Text = LanguageSupport.Instance.GetString("img_3d_clip_add_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(a3DAddClippingPlane, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_clip_add_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_add_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_add_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem142.AccessibleName = "img_3d_clip_add_mode";
            talreDex_MpMediumButtonItem142.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.clip.add.mode.png");
            talreDex_MpMediumButtonItem142.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem142.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem142.Name = "talreDex_MpMediumButtonItem142";
            talreDex_MpMediumButtonItem142.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem142.Tag = "img.3d.clip.add.mode";
            talreDex_MpMediumButtonItem142.Text = LanguageSupport.Instance.GetString("img_3d_clip_add_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem142, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_clip_add_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_add_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_add_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpLabelItem5.AccessibleName = "img_3d_clip_tools_label";
            talreDex_MpLabelItem5.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            talreDex_MpLabelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            talreDex_MpLabelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            talreDex_MpLabelItem5.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            talreDex_MpLabelItem5.Name = "talreDex_MpLabelItem5";
            talreDex_MpLabelItem5.PaddingBottom = 1;
            talreDex_MpLabelItem5.PaddingLeft = 10;
            talreDex_MpLabelItem5.PaddingTop = 1;
            talreDex_MpLabelItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpLabelItem5.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            talreDex_MpLabelItem5.Tag = "img.3d.clip.tools.label";
            talreDex_MpLabelItem5.Text = LanguageSupport.Instance.GetString("img_3d_clip_tools_label_text");
            talreDex_MpLabelItem5.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.3d.clip.tools.label.png");

            talreDex_MpMediumButtonItem32.AccessibleName = "img_3d_clip_flip";
            talreDex_MpMediumButtonItem32.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.clip.flip.png");
            talreDex_MpMediumButtonItem32.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem32.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem32.Name = "talreDex_MpMediumButtonItem32";
            talreDex_MpMediumButtonItem32.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem32.Tag = "img.3d.clip.flip";
            talreDex_MpMediumButtonItem32.Text = LanguageSupport.Instance.GetString("img_3d_clip_flip_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem32, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_clip_flip_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_flip_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_flip_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem16.AccessibleName = "img_3d_clip_hide";
            talreDex_MpMediumButtonItem16.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.clip.hide.png");
            talreDex_MpMediumButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem16.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem16.Name = "talreDex_MpMediumButtonItem16";
            talreDex_MpMediumButtonItem16.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem16.Tag = "img.3d.clip.hide";
            talreDex_MpMediumButtonItem16.Text = LanguageSupport.Instance.GetString("img_3d_clip_hide_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_clip_hide_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_hide_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_hide_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem31.AccessibleName = "img_3d_clip_reset";
            talreDex_MpMediumButtonItem31.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.clip.reset.png");
            talreDex_MpMediumButtonItem31.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem31.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem31.Name = "talreDex_MpMediumButtonItem31";
            talreDex_MpMediumButtonItem31.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem31.Tag = "img.3d.clip.reset";
            talreDex_MpMediumButtonItem31.Text = LanguageSupport.Instance.GetString("img_3d_clip_reset_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem31, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_clip_reset_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_reset_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_clip_reset_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem106.AccessibleName = "img_3d_clip_undo";
            talreDex_MpMediumButtonItem106.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.clip.undo.png");
            talreDex_MpMediumButtonItem106.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem106.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem106.Name = "talreDex_MpMediumButtonItem106";
            talreDex_MpMediumButtonItem106.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem106.Tag = "img.3d.clip.undo";
            talreDex_MpMediumButtonItem106.Text = LanguageSupport.Instance.GetString("img_3d_clip_undo_text");
            
            a3DAddSlab.AccessibleName = "img_3d_slab_add_mode";
            a3DAddSlab.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.3d.slab.add.mode.png");
            a3DAddSlab.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            a3DAddSlab.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            a3DAddSlab.Name = "a3DAddSlab";
            a3DAddSlab.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            a3DAddSlab.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { talreDex_MpMediumButtonItem148, talreDex_MpLabelItem9, talreDex_MpMediumButtonItem109, talreDex_MpMediumButtonItem110, talreDex_MpMediumButtonItem111 });
            a3DAddSlab.SubItemsExpandWidth = 14;
            a3DAddSlab.Tag = "img.3d.slab.add.mode";
            a3DAddSlab.Text = LanguageSupport.Instance.GetString("img_3d_slab_add_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(a3DAddSlab, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_slab_add_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_slab_add_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_slab_add_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpMediumButtonItem148.AccessibleName = "img_3d_slab_add_mode";
            talreDex_MpMediumButtonItem148.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.slab.add.mode.png");
            talreDex_MpMediumButtonItem148.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem148.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem148.Name = "talreDex_MpMediumButtonItem148";
            talreDex_MpMediumButtonItem148.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem148.Tag = "img.3d.slab.add.mode";
            talreDex_MpMediumButtonItem148.Text = LanguageSupport.Instance.GetString("img_3d_slab_add_mode_text");
            m_userControlSuperTooltip.SetSuperTooltip(talreDex_MpMediumButtonItem148, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_slab_add_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_slab_add_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_slab_add_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            talreDex_MpLabelItem9.AccessibleName = "img_3d_slab_tools_label";
            talreDex_MpLabelItem9.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            talreDex_MpLabelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            talreDex_MpLabelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            talreDex_MpLabelItem9.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            talreDex_MpLabelItem9.Name = "talreDex_MpLabelItem9";
            talreDex_MpLabelItem9.PaddingBottom = 1;
            talreDex_MpLabelItem9.PaddingLeft = 10;
            talreDex_MpLabelItem9.PaddingTop = 1;
            talreDex_MpLabelItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpLabelItem9.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            talreDex_MpLabelItem9.Tag = "img.3d.slab.tools.label";
            talreDex_MpLabelItem9.Text = LanguageSupport.Instance.GetString("img_3d_slab_tools_label_text");
            talreDex_MpLabelItem9.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.3d.slab.tools.label.png");

            talreDex_MpMediumButtonItem109.AccessibleName = "img_3d_slab_hide";
            talreDex_MpMediumButtonItem109.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.slab.hide.png");
            talreDex_MpMediumButtonItem109.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem109.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem109.Name = "talreDex_MpMediumButtonItem109";
            talreDex_MpMediumButtonItem109.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem109.Tag = "img.3d.slab.hide";
            talreDex_MpMediumButtonItem109.Text = LanguageSupport.Instance.GetString("img_3d_slab_hide_text");
           
            talreDex_MpMediumButtonItem110.AccessibleName = "img_3d_slab_reset";
            talreDex_MpMediumButtonItem110.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.slab.reset.png");
            talreDex_MpMediumButtonItem110.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem110.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem110.Name = "talreDex_MpMediumButtonItem110";
            talreDex_MpMediumButtonItem110.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem110.Tag = "img.3d.slab.reset";
            talreDex_MpMediumButtonItem110.Text = LanguageSupport.Instance.GetString("img_3d_slab_reset_text");
           
            talreDex_MpMediumButtonItem111.AccessibleName = "img_3d_slab_undo";
            talreDex_MpMediumButtonItem111.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.3d.slab.undo.png");
            talreDex_MpMediumButtonItem111.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            talreDex_MpMediumButtonItem111.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem111.Name = "talreDex_MpMediumButtonItem111";
            talreDex_MpMediumButtonItem111.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            talreDex_MpMediumButtonItem111.Tag = "img.3d.slab.undo";
            talreDex_MpMediumButtonItem111.Text = LanguageSupport.Instance.GetString("img_3d_slab_undo_text");
       

            talreDex_MpItemContainer18.AccessibleName = "talreDex_MpItemContainer18";
            talreDex_MpItemContainer18.BackgroundStyle.Class = "";
            
            #endregion
        }

        #endregion
    }
}
