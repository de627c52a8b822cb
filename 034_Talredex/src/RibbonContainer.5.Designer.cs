using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using UPLib;

using LNGM;
using ImageListContainer;
using UiServices;
using ICN;

namespace Talredex {
    public partial class RibbonContainer
    {
        #region Designer generated code

        private void InitializeComponentPart18()
        {
            this.ribbonPanel4.Controls.Add(this.wnD_MpRibbonBar23);
            this.ribbonPanel4.Controls.Add(this.wnD_MpRibbonBar22);
            this.ribbonPanel4.Controls.Add(this.wnD_MpRibbonBar21);
            this.ribbonPanel4.Controls.Add(this.ribbonBar5);
            this.ribbonPanel4.Controls.Add(this.wnD_MpRibbonBar17);
            this.ribbonPanel4.Dock = DockStyle.Fill;
            this.ribbonPanel4.Location = new Point(0, 56);
            this.ribbonPanel4.Name = "ribbonPanel4";
            this.ribbonPanel4.Padding = new Padding(3, 0, 3, 3);
            this.ribbonPanel4.Size = new Size(1500, 95);
            this.ribbonPanel4.Style.Class = "";
            this.ribbonPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseDown.Class = "";
            this.ribbonPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.StyleMouseOver.Class = "";
            this.ribbonPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel4.TabIndex = 7;
            this.ribbonPanel4.Visible = false;
            // 
            // wnD_MpRibbonBar23
            // 
            this.wnD_MpRibbonBar23.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.wnD_MpRibbonBar23.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.wnD_MpRibbonBar23.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.wnD_MpRibbonBar23.AccessibleName = "bar_registration";
            this.wnD_MpRibbonBar23.AccessibleRole = AccessibleRole.Grouping;
            this.wnD_MpRibbonBar23.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar23.BackgroundMouseOverStyle.Class = "";
            this.wnD_MpRibbonBar23.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar23.BackgroundStyle.Class = "";
            this.wnD_MpRibbonBar23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar23.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar23.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnD_MpRibbonBar23.Items.AddRange(new BaseItem[] { registrationToolBase, wnD_MpLargeButtonItem57, wnD_MpLargeButtonItem97 });
            this.wnD_MpRibbonBar23.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar23.Location = new Point(663, 0);
            this.wnD_MpRibbonBar23.Name = "wnD_MpRibbonBar23";
            this.wnD_MpRibbonBar23.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpRibbonBar23.Size = new Size(194, 92);
            this.wnD_MpRibbonBar23.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar23.TabIndex = 7;
            this.wnD_MpRibbonBar23.Tag = "bar.registration";
            this.wnD_MpRibbonBar23.Text = LNGM.LanguageSupport.Instance.GetString("bar_registration_text");
            this.wnD_MpRibbonBar23.TitleStyle.Class = "";
            this.wnD_MpRibbonBar23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar23.TitleStyleMouseOver.Class = "";
            this.wnD_MpRibbonBar23.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // registrationToolBase
            // 
            this.registrationToolBase.AccessibleName = "comparison_registration_general_dropdownbase";
            this.registrationToolBase.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.general.dropdownbase.png");
            this.registrationToolBase.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.registrationToolBase.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.registrationToolBase.Name = "registrationToolBase";
            this.registrationToolBase.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.registrationToolBase.SubItems.AddRange(new BaseItem[] {
                wnD_MpLargeButtonComparisonRegAuto,
                wnD_MpLargeButtonComparisonRegGuided,
                wnD_MpLargeButtonComparisonRegManual,
                wnD_MpLargeButtonItem109});
            this.registrationToolBase.SubItemsExpandWidth = 14;
            this.registrationToolBase.Tag = "comparison.registration.general.dropdownbase";
            this.registrationToolBase.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_general_dropdownbase_text");
            // 
            // wnD_MpLargeButtonComparisonRegAuto
            // 
            this.wnD_MpLargeButtonComparisonRegAuto.AccessibleName = "comparison_registration_auto_dropdownitem_mode";
            this.wnD_MpLargeButtonComparisonRegAuto.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.auto.dropdownitem.mode.png");
            this.wnD_MpLargeButtonComparisonRegAuto.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonComparisonRegAuto.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegAuto.Name = "wnD_MpLargeButtonComparisonRegAuto";
            this.wnD_MpLargeButtonComparisonRegAuto.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegAuto.Tag = "comparison.registration.auto.dropdownitem.mode";
            this.wnD_MpLargeButtonComparisonRegAuto.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_auto_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonComparisonRegAuto, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_auto_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_auto_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_auto_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonComparisonRegGuided
            // 
            this.wnD_MpLargeButtonComparisonRegGuided.AccessibleName = "comparison_registration_guided_dropdownitem_mode";
            this.wnD_MpLargeButtonComparisonRegGuided.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.guided.dropdownitem.mode.png");
            this.wnD_MpLargeButtonComparisonRegGuided.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonComparisonRegGuided.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegGuided.Name = "wnD_MpLargeButtonComparisonRegGuided";
            this.wnD_MpLargeButtonComparisonRegGuided.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegGuided.Tag = "comparison.registration.guided.dropdownitem.mode";
            this.wnD_MpLargeButtonComparisonRegGuided.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_guided_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonComparisonRegGuided, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_guided_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_guided_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_guided_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonComparisonRegManual
            // 
            this.wnD_MpLargeButtonComparisonRegManual.AccessibleName = "comparison_registration_manual_dropdownitem_mode";
            this.wnD_MpLargeButtonComparisonRegManual.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.manual.dropdownitem.mode.png");
            this.wnD_MpLargeButtonComparisonRegManual.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonComparisonRegManual.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegManual.Name = "wnD_MpLargeButtonComparisonRegManual";
            this.wnD_MpLargeButtonComparisonRegManual.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonComparisonRegManual.Tag = "comparison.registration.manual.dropdownitem.mode";
            this.wnD_MpLargeButtonComparisonRegManual.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_manual_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonComparisonRegManual, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_manual_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_manual_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_manual_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem109
            // 
            this.wnD_MpLargeButtonItem109.AccessibleName = "comparison_registration_treatas_dropdownitem_mode";
            this.wnD_MpLargeButtonItem109.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.treatas.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem109.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem109.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem109.Name = "wnD_MpLargeButtonItem109";
            this.wnD_MpLargeButtonItem109.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem109.Tag = "comparison.registration.treatas.dropdownitem.mode";
            this.wnD_MpLargeButtonItem109.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_treatas_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem109, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_treatas_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_treatas_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_treatas_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem57
            // 
            this.wnD_MpLargeButtonItem57.AccessibleName = "comparison_registration_refine_mode";
            this.wnD_MpLargeButtonItem57.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.refine.mode.png");
            this.wnD_MpLargeButtonItem57.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem57.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem57.Name = "wnD_MpLargeButtonItem57";
            this.wnD_MpLargeButtonItem57.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem57.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem57.Tag = "comparison.registration.refine.mode";
            this.wnD_MpLargeButtonItem57.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_refine_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem57, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_refine_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_refine_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_refine_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem97
            // 
            this.wnD_MpLargeButtonItem97.AccessibleName = "comparison_registration_break";
            this.wnD_MpLargeButtonItem97.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.break.png");
            this.wnD_MpLargeButtonItem97.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem97.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem97.Name = "wnD_MpLargeButtonItem97";
            this.wnD_MpLargeButtonItem97.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem97.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem97.Tag = "comparison.registration.break";
            this.wnD_MpLargeButtonItem97.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_break_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem97, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_break_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_break_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_break_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpRibbonBar22
            // 
            this.wnD_MpRibbonBar22.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.wnD_MpRibbonBar22.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.wnD_MpRibbonBar22.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.wnD_MpRibbonBar22.AccessibleName = "bar_reference";
            this.wnD_MpRibbonBar22.AccessibleRole = AccessibleRole.Grouping;
            this.wnD_MpRibbonBar22.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar22.BackgroundMouseOverStyle.Class = "";
            this.wnD_MpRibbonBar22.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar22.BackgroundStyle.Class = "";
            this.wnD_MpRibbonBar22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar22.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar22.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnD_MpRibbonBar22.Items.AddRange(new BaseItem[] {
                wnD_MpLargeButtonItem52,
                this.toggleAutoscoutReflines });
            this.wnD_MpRibbonBar22.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar22.Location = new Point(511, 0);
            this.wnD_MpRibbonBar22.Name = "wnD_MpRibbonBar22";
            this.wnD_MpRibbonBar22.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpRibbonBar22.Size = new Size(152, 92);
            this.wnD_MpRibbonBar22.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar22.TabIndex = 6;
            this.wnD_MpRibbonBar22.Tag = "bar.reference";
            this.wnD_MpRibbonBar22.Text = LNGM.LanguageSupport.Instance.GetString("bar_reference_text");
            this.wnD_MpRibbonBar22.TitleStyle.Class = "";
            this.wnD_MpRibbonBar22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar22.TitleStyleMouseOver.Class = "";
            this.wnD_MpRibbonBar22.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem52
            // 
            this.wnD_MpLargeButtonItem52.AccessibleName = "img_3dorient_relate_mode";
            this.wnD_MpLargeButtonItem52.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
            this.wnD_MpLargeButtonItem52.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem52.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem52.Name = "wnD_MpLargeButtonItem52";
            this.wnD_MpLargeButtonItem52.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem52.SubItems.AddRange(new BaseItem[] { this.buttonItem9 });
            this.wnD_MpLargeButtonItem52.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem52.Tag = "img.3dorient.relate.mode";
            this.wnD_MpLargeButtonItem52.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem52, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem9
            // 
            this.buttonItem9.AccessibleName = "img_3dorient_relate_mode";
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Tag = "#share#.img.3dorient.relate.mode";
            this.buttonItem9.Text = "Shared";
            // 
            // toggleAutoscoutReflines
            // 
            this.toggleAutoscoutReflines.AccessibleName = "comparison_scout_toggle_autoscout";
            this.toggleAutoscoutReflines.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.scout.toggle.autoscout.png");
            this.toggleAutoscoutReflines.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.toggleAutoscoutReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.toggleAutoscoutReflines.Name = "toggleAutoscoutReflines";
            this.toggleAutoscoutReflines.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.toggleAutoscoutReflines.SubItems.AddRange(new BaseItem[] {
                wnD_MpSmallButtonItem54,
                this.toggleLocalizerReflines,
                this.m_comparisonScoutToggleShowAllReflines});
            this.toggleAutoscoutReflines.SubItemsExpandWidth = 14;
            this.toggleAutoscoutReflines.Tag = "comparison.scout.toggle.autoscout";
            this.toggleAutoscoutReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.toggleAutoscoutReflines, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem54
            // 
            this.wnD_MpSmallButtonItem54.AccessibleName = "comparison_scout_toggle_autoscout";
            this.wnD_MpSmallButtonItem54.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.autoscout.png");
            this.wnD_MpSmallButtonItem54.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem54.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem54.Name = "wnD_MpSmallButtonItem54";
            this.wnD_MpSmallButtonItem54.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem54.Tag = "comparison.scout.toggle.autoscout";
            this.wnD_MpSmallButtonItem54.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem54, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // toggleLocalizerReflines
            // 
            this.toggleLocalizerReflines.AccessibleName = "comparison_scout_toggle_localizer";
            this.toggleLocalizerReflines.BeginGroup = true;
            this.toggleLocalizerReflines.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.toggleLocalizerReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.toggleLocalizerReflines.Name = "toggleLocalizerReflines";
            this.toggleLocalizerReflines.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.toggleLocalizerReflines.Tag = "comparison.scout.toggle.localizer";
            this.toggleLocalizerReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_localizer_text");
            this.toggleLocalizerReflines.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.localizer.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.toggleLocalizerReflines, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_localizer_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_localizer_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_localizer_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // m_comparisonScoutToggleShowAllReflines
            // 
            this.m_comparisonScoutToggleShowAllReflines.AccessibleName = "comparison_scout_toggle_showallreflines";
            this.m_comparisonScoutToggleShowAllReflines.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.m_comparisonScoutToggleShowAllReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.m_comparisonScoutToggleShowAllReflines.Name = "m_comparisonScoutToggleShowAllReflines";
            this.m_comparisonScoutToggleShowAllReflines.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.m_comparisonScoutToggleShowAllReflines.Tag = "comparison.scout.toggle.showallreflines";
            this.m_comparisonScoutToggleShowAllReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_showallreflines_text");
            this.m_comparisonScoutToggleShowAllReflines.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.showallreflines.png");
            // 
            // wnD_MpRibbonBar21
            // 
            this.wnD_MpRibbonBar21.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.wnD_MpRibbonBar21.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.wnD_MpRibbonBar21.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.wnD_MpRibbonBar21.AccessibleName = "bar_link";
            this.wnD_MpRibbonBar21.AccessibleRole = AccessibleRole.Grouping;
            this.wnD_MpRibbonBar21.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar21.BackgroundMouseOverStyle.Class = "";
            this.wnD_MpRibbonBar21.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar21.BackgroundStyle.Class = "";
            this.wnD_MpRibbonBar21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar21.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar21.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnD_MpRibbonBar21.Items.AddRange(new BaseItem[] { linkTool, wnD_MpItemContainer42, wnD_MpLargeButtonItem96 });
            this.wnD_MpRibbonBar21.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar21.Location = new Point(339, 0);
            this.wnD_MpRibbonBar21.Name = "wnD_MpRibbonBar21";
            this.wnD_MpRibbonBar21.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpRibbonBar21.Size = new Size(172, 92);
            this.wnD_MpRibbonBar21.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar21.TabIndex = 5;
            this.wnD_MpRibbonBar21.Tag = "bar.link";
            this.wnD_MpRibbonBar21.Text = LNGM.LanguageSupport.Instance.GetString("bar_link_text");
            this.wnD_MpRibbonBar21.TitleStyle.Class = "";
            this.wnD_MpRibbonBar21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar21.TitleStyleMouseOver.Class = "";
            this.wnD_MpRibbonBar21.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // linkTool
            // 
            this.linkTool.AccessibleName = "comparison_link_tool_mode";
            this.linkTool.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.link.tool.mode.png");
            this.linkTool.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.linkTool.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.linkTool.Name = "linkTool";
            this.linkTool.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.linkTool.SubItemsExpandWidth = 14;
            this.linkTool.Tag = "comparison.link.tool.mode";
            this.linkTool.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.linkTool, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer42
            // 
            this.wnD_MpItemContainer42.AccessibleName = "wnD_MpItemContainer42";
            this.wnD_MpItemContainer42.BackgroundStyle.Class = "";
            this.wnD_MpItemContainer42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer42.BeginGroup = true;
            this.wnD_MpItemContainer42.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer42.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LargeDescription;
            this.wnD_MpItemContainer42.MpMultiLine = false;
            this.wnD_MpItemContainer42.Name = "wnD_MpItemContainer42";
            this.wnD_MpItemContainer42.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpItemContainer42.SubItems.AddRange(new BaseItem[] { automaticLink, unlinkAll });
            // 
            // automaticLink
            // 
            this.automaticLink.AccessibleName = "comparison_link_auto";
            this.automaticLink.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "comparison.link.auto.png");
            this.automaticLink.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.automaticLink.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.automaticLink.Name = "automaticLink";
            this.automaticLink.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.automaticLink.Tag = "comparison.link.auto";
            this.automaticLink.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_auto_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.automaticLink, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_auto_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_auto_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_auto_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // unlinkAll
            // 
            this.unlinkAll.AccessibleName = "comparison_link_unlinkall";
            this.unlinkAll.BeginGroup = true;
            this.unlinkAll.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "comparison.link.unlinkall.png");
            this.unlinkAll.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.unlinkAll.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.unlinkAll.Name = "unlinkAll";
            this.unlinkAll.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.unlinkAll.Tag = "comparison.link.unlinkall";
            this.unlinkAll.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.unlinkAll, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem96
            // 
            this.wnD_MpLargeButtonItem96.AccessibleName = "img_synchronize_none_dropdownbase";
            this.wnD_MpLargeButtonItem96.AutoExpandOnClick = true;
            this.wnD_MpLargeButtonItem96.BeginGroup = true;
            this.wnD_MpLargeButtonItem96.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.synchronize.none.dropdownbase.png");
            this.wnD_MpLargeButtonItem96.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem96.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem96.Name = "wnD_MpLargeButtonItem96";
            this.wnD_MpLargeButtonItem96.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem96.SubItems.AddRange(new BaseItem[] { wnD_MpSmallButtonItem142, wnD_MpSmallButtonItem143, wnD_MpSmallButtonItem144 });
            this.wnD_MpLargeButtonItem96.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem96.Tag = "img.synchronize.none.dropdownbase";
            this.wnD_MpLargeButtonItem96.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem96, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem142
            // 
            this.wnD_MpSmallButtonItem142.AccessibleName = "img_synchronize_none_dropdownitem";
            this.wnD_MpSmallButtonItem142.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem142.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem142.Name = "wnD_MpSmallButtonItem142";
            this.wnD_MpSmallButtonItem142.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem142.Tag = "img.synchronize.none.dropdownitem";
            this.wnD_MpSmallButtonItem142.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownitem_text");
            this.wnD_MpSmallButtonItem142.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.none.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem142, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem143
            // 
            this.wnD_MpSmallButtonItem143.AccessibleName = "img_synchronize_zoomonly_dropdownitem";
            this.wnD_MpSmallButtonItem143.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem143.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem143.Name = "wnD_MpSmallButtonItem143";
            this.wnD_MpSmallButtonItem143.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem143.Tag = "img.synchronize.zoomonly.dropdownitem";
            this.wnD_MpSmallButtonItem143.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomonly_dropdownitem_text");
            this.wnD_MpSmallButtonItem143.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.zoomonly.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem143, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomonly_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomonly_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomonly_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem144
            // 
            this.wnD_MpSmallButtonItem144.AccessibleName = "img_synchronize_zoomandpan_dropdownitem";
            this.wnD_MpSmallButtonItem144.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem144.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem144.Name = "wnD_MpSmallButtonItem144";
            this.wnD_MpSmallButtonItem144.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpSmallButtonItem144.Tag = "img.synchronize.zoomandpan.dropdownitem";
            this.wnD_MpSmallButtonItem144.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomandpan_dropdownitem_text");
            this.wnD_MpSmallButtonItem144.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.zoomandpan.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem144, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomandpan_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomandpan_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomandpan_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = false;
            this.ribbonBar5.AutoSizeItems = false;
            this.ribbonBar5.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.Class = "";
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Dock = DockStyle.Left;
            this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar5.Location = new Point(298, 0);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new Size(41, 92);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar5.TabIndex = 4;
            this.ribbonBar5.Text = "ribbonBar43";
            this.ribbonBar5.TitleStyle.Class = "";
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.Class = "";
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleVisible = false;
            // 
            // wnD_MpRibbonBar17
            // 
            this.wnD_MpRibbonBar17.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.wnD_MpRibbonBar17.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.wnD_MpRibbonBar17.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.wnD_MpRibbonBar17.AccessibleName = "scn_bar";
            this.wnD_MpRibbonBar17.AccessibleRole = AccessibleRole.Grouping;
            this.wnD_MpRibbonBar17.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar17.BackColor = System.Drawing.SystemColors.Control;
            this.wnD_MpRibbonBar17.BackgroundMouseOverStyle.Class = "";
            this.wnD_MpRibbonBar17.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar17.BackgroundStyle.Class = "";
            this.wnD_MpRibbonBar17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar17.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar17.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnD_MpRibbonBar17.Items.AddRange(new BaseItem[] {
                wnD_MpLargeButtonItem31,
                wnD_MpLargeButtonItem32,
                wnD_MpLargeButtonItem33,
                wnD_MpItemContainer89,
                wnD_MpItemContainer36
            });
            this.wnD_MpRibbonBar17.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar17.Location = new Point(3, 0);
            this.wnD_MpRibbonBar17.Name = "wnD_MpRibbonBar17";
            this.wnD_MpRibbonBar17.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpRibbonBar17.Size = new Size(295, 92);
            this.wnD_MpRibbonBar17.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar17.TabIndex = 11;
            this.wnD_MpRibbonBar17.Tag = "scn.bar";
            this.wnD_MpRibbonBar17.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.wnD_MpRibbonBar17.TitleStyle.Class = "";
            this.wnD_MpRibbonBar17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar17.TitleStyleMouseOver.Class = "";
            this.wnD_MpRibbonBar17.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem31
            // 
            this.wnD_MpLargeButtonItem31.AccessibleName = "scn_confirm";
            this.wnD_MpLargeButtonItem31.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.wnD_MpLargeButtonItem31.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem31.ImagePosition = eImagePosition.Top;
            this.wnD_MpLargeButtonItem31.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem31.Name = "wnD_MpLargeButtonItem31";
            this.wnD_MpLargeButtonItem31.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem31.SubItems.AddRange(new BaseItem[] {
            this.buttonItem4});
            this.wnD_MpLargeButtonItem31.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem31.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem31, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem4
            // 
            this.buttonItem4.AccessibleName = "scn_confirm";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Tag = "#share#.scn.confirm";
            this.buttonItem4.Text = "share";
            // 
            // wnD_MpLargeButtonItem32
            // 
            this.wnD_MpLargeButtonItem32.AccessibleName = "scn_dismiss";
            this.wnD_MpLargeButtonItem32.BeginGroup = true;
            this.wnD_MpLargeButtonItem32.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.wnD_MpLargeButtonItem32.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem32.ImagePosition = eImagePosition.Top;
            this.wnD_MpLargeButtonItem32.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem32.Name = "wnD_MpLargeButtonItem32";
            this.wnD_MpLargeButtonItem32.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem32.SubItems.AddRange(new BaseItem[] {
            this.buttonItem23});
            this.wnD_MpLargeButtonItem32.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem32.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem32, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem23
            // 
            this.buttonItem23.AccessibleName = "scn_dismiss";
            this.buttonItem23.Name = "buttonItem23";
            this.buttonItem23.Tag = "#share#.scn.dismiss";
            this.buttonItem23.Text = "share";
            // 
            // wnD_MpLargeButtonItem33
            // 
            this.wnD_MpLargeButtonItem33.AccessibleName = "scn_pma";
            this.wnD_MpLargeButtonItem33.BeginGroup = true;
            this.wnD_MpLargeButtonItem33.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.wnD_MpLargeButtonItem33.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem33.ImagePosition = eImagePosition.Top;
            this.wnD_MpLargeButtonItem33.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem33.Name = "wnD_MpLargeButtonItem33";
            this.wnD_MpLargeButtonItem33.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpLargeButtonItem33.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem33.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem33, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer89
            // 
            this.wnD_MpItemContainer89.AccessibleName = "wnD_MpItemContainer89";
            this.wnD_MpItemContainer89.BackgroundStyle.Class = "";
            this.wnD_MpItemContainer89.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer89.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer89.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LargeDescription;
            this.wnD_MpItemContainer89.MpMultiLine = false;
            this.wnD_MpItemContainer89.Name = "wnD_MpItemContainer89";
            this.wnD_MpItemContainer89.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpItemContainer89.SubItems.AddRange(new BaseItem[] {
            this.wnD_MpMediumButtonItem69,
            this.wnD_MpMediumButtonItem35});
            // 
            // wnD_MpMediumButtonItem69
            // 
            this.wnD_MpMediumButtonItem69.AccessibleName = "scn_sticky_notes";
            this.wnD_MpMediumButtonItem69.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.wnD_MpMediumButtonItem69.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem69.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpMediumButtonItem69.Name = "wnD_MpMediumButtonItem69";
            this.wnD_MpMediumButtonItem69.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpMediumButtonItem69.Tag = "scn.sticky.notes";
            this.wnD_MpMediumButtonItem69.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem69, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpMediumButtonItem35
            // 
            this.wnD_MpMediumButtonItem35.AccessibleName = "scn_load";
            this.wnD_MpMediumButtonItem35.BeginGroup = true;
            this.wnD_MpMediumButtonItem35.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.wnD_MpMediumButtonItem35.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem35.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpMediumButtonItem35.Name = "wnD_MpMediumButtonItem35";
            this.wnD_MpMediumButtonItem35.Resolution = MONITOR_RESOLUTION.CANVAS_DEFAULT_RES;
            this.wnD_MpMediumButtonItem35.Tag = "scn.load";
            this.wnD_MpMediumButtonItem35.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
        }
        #endregion
    }

}
