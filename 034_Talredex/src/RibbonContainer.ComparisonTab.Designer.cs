using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using UPLib;

using LNGM;
using ImageListContainer;

namespace Talredex {
    public partial class RibbonContainer
    {
        #region Designer generated code

        private void InitializeComponentPart18()
        {
            this.ribbonPanel4.Controls.Add(this.talreDex_MpRibbonBar23);
            this.ribbonPanel4.Controls.Add(this.talreDex_MpRibbonBar22);
            this.ribbonPanel4.Controls.Add(this.talreDex_MpRibbonBar21);
            this.ribbonPanel4.Controls.Add(this.ribbonBar5);
            this.ribbonPanel4.Controls.Add(this.talreDex_MpRibbonBar17);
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
            // talreDex_MpRibbonBar23
            // 
            this.talreDex_MpRibbonBar23.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar23.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar23.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar23.AccessibleName = "bar_registration";
            this.talreDex_MpRibbonBar23.AccessibleRole = AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar23.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar23.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar23.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar23.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar23.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar23.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar23.Items.AddRange(new BaseItem[] { registrationToolBase, talreDex_MpLargeButtonItem57, talreDex_MpLargeButtonItem97 });
            this.talreDex_MpRibbonBar23.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar23.Location = new Point(663, 0);
            this.talreDex_MpRibbonBar23.Name = "talreDex_MpRibbonBar23";
            this.talreDex_MpRibbonBar23.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar23.Size = new Size(194, 92);
            this.talreDex_MpRibbonBar23.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar23.TabIndex = 7;
            this.talreDex_MpRibbonBar23.Tag = "bar.registration";
            this.talreDex_MpRibbonBar23.Text = LNGM.LanguageSupport.Instance.GetString("bar_registration_text");
            this.talreDex_MpRibbonBar23.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar23.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar23.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // registrationToolBase
            // 
            this.registrationToolBase.AccessibleName = "comparison_registration_general_dropdownbase";
            this.registrationToolBase.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.general.dropdownbase.png");
            this.registrationToolBase.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.registrationToolBase.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.registrationToolBase.Name = "registrationToolBase";
            this.registrationToolBase.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.registrationToolBase.SubItems.AddRange(new BaseItem[] {
                talreDex_MpLargeButtonComparisonRegAuto,
                talreDex_MpLargeButtonComparisonRegGuided,
                talreDex_MpLargeButtonComparisonRegManual,
                talreDex_MpLargeButtonItem109});
            this.registrationToolBase.SubItemsExpandWidth = 14;
            this.registrationToolBase.Tag = "comparison.registration.general.dropdownbase";
            this.registrationToolBase.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_general_dropdownbase_text");
            // 
            // talreDex_MpLargeButtonComparisonRegAuto
            // 
            this.talreDex_MpLargeButtonComparisonRegAuto.AccessibleName = "comparison_registration_auto_dropdownitem_mode";
            this.talreDex_MpLargeButtonComparisonRegAuto.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.auto.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonComparisonRegAuto.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonComparisonRegAuto.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegAuto.Name = "talreDex_MpLargeButtonComparisonRegAuto";
            this.talreDex_MpLargeButtonComparisonRegAuto.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegAuto.Tag = "comparison.registration.auto.dropdownitem.mode";
            this.talreDex_MpLargeButtonComparisonRegAuto.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_auto_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonComparisonRegAuto, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_auto_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_auto_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_auto_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonComparisonRegGuided
            // 
            this.talreDex_MpLargeButtonComparisonRegGuided.AccessibleName = "comparison_registration_guided_dropdownitem_mode";
            this.talreDex_MpLargeButtonComparisonRegGuided.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.guided.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonComparisonRegGuided.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonComparisonRegGuided.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegGuided.Name = "talreDex_MpLargeButtonComparisonRegGuided";
            this.talreDex_MpLargeButtonComparisonRegGuided.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegGuided.Tag = "comparison.registration.guided.dropdownitem.mode";
            this.talreDex_MpLargeButtonComparisonRegGuided.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_guided_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonComparisonRegGuided, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_guided_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_guided_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_guided_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonComparisonRegManual
            // 
            this.talreDex_MpLargeButtonComparisonRegManual.AccessibleName = "comparison_registration_manual_dropdownitem_mode";
            this.talreDex_MpLargeButtonComparisonRegManual.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.manual.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonComparisonRegManual.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonComparisonRegManual.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegManual.Name = "talreDex_MpLargeButtonComparisonRegManual";
            this.talreDex_MpLargeButtonComparisonRegManual.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonComparisonRegManual.Tag = "comparison.registration.manual.dropdownitem.mode";
            this.talreDex_MpLargeButtonComparisonRegManual.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_manual_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonComparisonRegManual, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_manual_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_manual_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_manual_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem109
            // 
            this.talreDex_MpLargeButtonItem109.AccessibleName = "comparison_registration_treatas_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem109.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.treatas.dropdownitem.mode.png");
            this.talreDex_MpLargeButtonItem109.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem109.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem109.Name = "talreDex_MpLargeButtonItem109";
            this.talreDex_MpLargeButtonItem109.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem109.Tag = "comparison.registration.treatas.dropdownitem.mode";
            this.talreDex_MpLargeButtonItem109.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_treatas_dropdownitem_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem109, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_treatas_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_treatas_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_treatas_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem57
            // 
            this.talreDex_MpLargeButtonItem57.AccessibleName = "comparison_registration_refine_mode";
            this.talreDex_MpLargeButtonItem57.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.refine.mode.png");
            this.talreDex_MpLargeButtonItem57.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem57.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem57.Name = "talreDex_MpLargeButtonItem57";
            this.talreDex_MpLargeButtonItem57.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem57.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem57.Tag = "comparison.registration.refine.mode";
            this.talreDex_MpLargeButtonItem57.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_refine_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem57, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_refine_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_refine_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_refine_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem97
            // 
            this.talreDex_MpLargeButtonItem97.AccessibleName = "comparison_registration_break";
            this.talreDex_MpLargeButtonItem97.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.registration.break.png");
            this.talreDex_MpLargeButtonItem97.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem97.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem97.Name = "talreDex_MpLargeButtonItem97";
            this.talreDex_MpLargeButtonItem97.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem97.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem97.Tag = "comparison.registration.break";
            this.talreDex_MpLargeButtonItem97.Text = LNGM.LanguageSupport.Instance.GetString("comparison_registration_break_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem97, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_registration_break_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_break_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_registration_break_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpRibbonBar22
            // 
            this.talreDex_MpRibbonBar22.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar22.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar22.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar22.AccessibleName = "bar_reference";
            this.talreDex_MpRibbonBar22.AccessibleRole = AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar22.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar22.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar22.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar22.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar22.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar22.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar22.Items.AddRange(new BaseItem[] {
                talreDex_MpLargeButtonItem52,
                this.toggleAutoscoutReflines });
            this.talreDex_MpRibbonBar22.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar22.Location = new Point(511, 0);
            this.talreDex_MpRibbonBar22.Name = "talreDex_MpRibbonBar22";
            this.talreDex_MpRibbonBar22.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar22.Size = new Size(152, 92);
            this.talreDex_MpRibbonBar22.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar22.TabIndex = 6;
            this.talreDex_MpRibbonBar22.Tag = "bar.reference";
            this.talreDex_MpRibbonBar22.Text = LNGM.LanguageSupport.Instance.GetString("bar_reference_text");
            this.talreDex_MpRibbonBar22.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar22.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar22.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem52
            // 
            this.talreDex_MpLargeButtonItem52.AccessibleName = "img_3dorient_relate_mode";
            this.talreDex_MpLargeButtonItem52.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3dorient.relate.mode.png");
            this.talreDex_MpLargeButtonItem52.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem52.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem52.Name = "talreDex_MpLargeButtonItem52";
            this.talreDex_MpLargeButtonItem52.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem52.SubItems.AddRange(new BaseItem[] { this.buttonItem9 });
            this.talreDex_MpLargeButtonItem52.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem52.Tag = "img.3dorient.relate.mode";
            this.talreDex_MpLargeButtonItem52.Text = LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem52, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3dorient_relate_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3dorient_relate_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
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
            this.toggleAutoscoutReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.toggleAutoscoutReflines.Name = "toggleAutoscoutReflines";
            this.toggleAutoscoutReflines.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.toggleAutoscoutReflines.SubItems.AddRange(new BaseItem[] {
                talreDex_MpSmallButtonItem54,
                this.toggleLocalizerReflines,
                this.m_comparisonScoutToggleShowAllReflines});
            this.toggleAutoscoutReflines.SubItemsExpandWidth = 14;
            this.toggleAutoscoutReflines.Tag = "comparison.scout.toggle.autoscout";
            this.toggleAutoscoutReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.toggleAutoscoutReflines, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem54
            // 
            this.talreDex_MpSmallButtonItem54.AccessibleName = "comparison_scout_toggle_autoscout";
            this.talreDex_MpSmallButtonItem54.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.autoscout.png");
            this.talreDex_MpSmallButtonItem54.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem54.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem54.Name = "talreDex_MpSmallButtonItem54";
            this.talreDex_MpSmallButtonItem54.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem54.Tag = "comparison.scout.toggle.autoscout";
            this.talreDex_MpSmallButtonItem54.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem54, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_autoscout_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_autoscout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // toggleLocalizerReflines
            // 
            this.toggleLocalizerReflines.AccessibleName = "comparison_scout_toggle_localizer";
            this.toggleLocalizerReflines.BeginGroup = true;
            this.toggleLocalizerReflines.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.toggleLocalizerReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.toggleLocalizerReflines.Name = "toggleLocalizerReflines";
            this.toggleLocalizerReflines.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.toggleLocalizerReflines.Tag = "comparison.scout.toggle.localizer";
            this.toggleLocalizerReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_localizer_text");
            this.toggleLocalizerReflines.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.localizer.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.toggleLocalizerReflines, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_localizer_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_localizer_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_scout_toggle_localizer_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // m_comparisonScoutToggleShowAllReflines
            // 
            this.m_comparisonScoutToggleShowAllReflines.AccessibleName = "comparison_scout_toggle_showallreflines";
            this.m_comparisonScoutToggleShowAllReflines.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.m_comparisonScoutToggleShowAllReflines.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_comparisonScoutToggleShowAllReflines.Name = "m_comparisonScoutToggleShowAllReflines";
            this.m_comparisonScoutToggleShowAllReflines.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_comparisonScoutToggleShowAllReflines.Tag = "comparison.scout.toggle.showallreflines";
            this.m_comparisonScoutToggleShowAllReflines.Text = LNGM.LanguageSupport.Instance.GetString("comparison_scout_toggle_showallreflines_text");
            this.m_comparisonScoutToggleShowAllReflines.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "comparison.scout.toggle.showallreflines.png");
            // 
            // talreDex_MpRibbonBar21
            // 
            this.talreDex_MpRibbonBar21.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar21.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar21.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar21.AccessibleName = "bar_link";
            this.talreDex_MpRibbonBar21.AccessibleRole = AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar21.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar21.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar21.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar21.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar21.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar21.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar21.Items.AddRange(new BaseItem[] { linkTool, talreDex_MpItemContainer42, talreDex_MpLargeButtonItem96 });
            this.talreDex_MpRibbonBar21.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar21.Location = new Point(339, 0);
            this.talreDex_MpRibbonBar21.Name = "talreDex_MpRibbonBar21";
            this.talreDex_MpRibbonBar21.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar21.Size = new Size(172, 92);
            this.talreDex_MpRibbonBar21.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar21.TabIndex = 5;
            this.talreDex_MpRibbonBar21.Tag = "bar.link";
            this.talreDex_MpRibbonBar21.Text = LNGM.LanguageSupport.Instance.GetString("bar_link_text");
            this.talreDex_MpRibbonBar21.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar21.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar21.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // linkTool
            // 
            this.linkTool.AccessibleName = "comparison_link_tool_mode";
            this.linkTool.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "comparison.link.tool.mode.png");
            this.linkTool.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.linkTool.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.linkTool.Name = "linkTool";
            this.linkTool.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.linkTool.SubItemsExpandWidth = 14;
            this.linkTool.Tag = "comparison.link.tool.mode";
            this.linkTool.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.linkTool, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_tool_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_tool_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer42
            // 
            this.talreDex_MpItemContainer42.AccessibleName = "talreDex_MpItemContainer42";
            this.talreDex_MpItemContainer42.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer42.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer42.BeginGroup = true;
            this.talreDex_MpItemContainer42.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer42.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer42.MpMultiLine = false;
            this.talreDex_MpItemContainer42.Name = "talreDex_MpItemContainer42";
            this.talreDex_MpItemContainer42.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer42.SubItems.AddRange(new BaseItem[] { automaticLink, unlinkAll });
            // 
            // automaticLink
            // 
            this.automaticLink.AccessibleName = "comparison_link_auto";
            this.automaticLink.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "comparison.link.auto.png");
            this.automaticLink.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.automaticLink.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.automaticLink.Name = "automaticLink";
            this.automaticLink.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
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
            this.unlinkAll.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.unlinkAll.Name = "unlinkAll";
            this.unlinkAll.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.unlinkAll.Tag = "comparison.link.unlinkall";
            this.unlinkAll.Text = LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.unlinkAll, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("comparison_link_unlinkall_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("comparison_link_unlinkall_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLargeButtonItem96
            // 
            this.talreDex_MpLargeButtonItem96.AccessibleName = "img_synchronize_none_dropdownbase";
            this.talreDex_MpLargeButtonItem96.AutoExpandOnClick = true;
            this.talreDex_MpLargeButtonItem96.BeginGroup = true;
            this.talreDex_MpLargeButtonItem96.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.synchronize.none.dropdownbase.png");
            this.talreDex_MpLargeButtonItem96.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem96.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem96.Name = "talreDex_MpLargeButtonItem96";
            this.talreDex_MpLargeButtonItem96.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem96.SubItems.AddRange(new BaseItem[] { talreDex_MpSmallButtonItem142, talreDex_MpSmallButtonItem143, talreDex_MpSmallButtonItem144 });
            this.talreDex_MpLargeButtonItem96.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem96.Tag = "img.synchronize.none.dropdownbase";
            this.talreDex_MpLargeButtonItem96.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem96, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem142
            // 
            this.talreDex_MpSmallButtonItem142.AccessibleName = "img_synchronize_none_dropdownitem";
            this.talreDex_MpSmallButtonItem142.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem142.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem142.Name = "talreDex_MpSmallButtonItem142";
            this.talreDex_MpSmallButtonItem142.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem142.Tag = "img.synchronize.none.dropdownitem";
            this.talreDex_MpSmallButtonItem142.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownitem_text");
            this.talreDex_MpSmallButtonItem142.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.none.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem142, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_none_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_none_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem143
            // 
            this.talreDex_MpSmallButtonItem143.AccessibleName = "img_synchronize_zoomonly_dropdownitem";
            this.talreDex_MpSmallButtonItem143.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem143.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem143.Name = "talreDex_MpSmallButtonItem143";
            this.talreDex_MpSmallButtonItem143.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem143.Tag = "img.synchronize.zoomonly.dropdownitem";
            this.talreDex_MpSmallButtonItem143.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomonly_dropdownitem_text");
            this.talreDex_MpSmallButtonItem143.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.zoomonly.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem143, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomonly_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomonly_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomonly_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem144
            // 
            this.talreDex_MpSmallButtonItem144.AccessibleName = "img_synchronize_zoomandpan_dropdownitem";
            this.talreDex_MpSmallButtonItem144.ImageListSizeSelection = eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem144.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem144.Name = "talreDex_MpSmallButtonItem144";
            this.talreDex_MpSmallButtonItem144.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem144.Tag = "img.synchronize.zoomandpan.dropdownitem";
            this.talreDex_MpSmallButtonItem144.Text = LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomandpan_dropdownitem_text");
            this.talreDex_MpSmallButtonItem144.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.synchronize.zoomandpan.dropdownitem.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem144, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_synchronize_zoomandpan_dropdownitem_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomandpan_dropdownitem_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_synchronize_zoomandpan_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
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
            // talreDex_MpRibbonBar17
            // 
            this.talreDex_MpRibbonBar17.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar17.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar17.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar17.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar17.AccessibleRole = AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar17.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar17.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar17.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar17.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar17.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar17.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar17.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar17.Items.AddRange(new BaseItem[] {
                talreDex_MpLargeButtonItem31,
                talreDex_MpLargeButtonItem32,
                talreDex_MpLargeButtonItem33,
                talreDex_MpItemContainer89,
                talreDex_MpItemContainer36
            });
            this.talreDex_MpRibbonBar17.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar17.Location = new Point(3, 0);
            this.talreDex_MpRibbonBar17.Name = "talreDex_MpRibbonBar17";
            this.talreDex_MpRibbonBar17.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar17.Size = new Size(295, 92);
            this.talreDex_MpRibbonBar17.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar17.TabIndex = 11;
            this.talreDex_MpRibbonBar17.Tag = "scn.bar";
            this.talreDex_MpRibbonBar17.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar17.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar17.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar17.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem31
            // 
            this.talreDex_MpLargeButtonItem31.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem31.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem31.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem31.ImagePosition = eImagePosition.Top;
            this.talreDex_MpLargeButtonItem31.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem31.Name = "talreDex_MpLargeButtonItem31";
            this.talreDex_MpLargeButtonItem31.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem31.SubItems.AddRange(new BaseItem[] {
            this.buttonItem4});
            this.talreDex_MpLargeButtonItem31.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem31.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem31, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem4
            // 
            this.buttonItem4.AccessibleName = "scn_confirm";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Tag = "#share#.scn.confirm";
            this.buttonItem4.Text = "share";
            // 
            // talreDex_MpLargeButtonItem32
            // 
            this.talreDex_MpLargeButtonItem32.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem32.BeginGroup = true;
            this.talreDex_MpLargeButtonItem32.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem32.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem32.ImagePosition = eImagePosition.Top;
            this.talreDex_MpLargeButtonItem32.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem32.Name = "talreDex_MpLargeButtonItem32";
            this.talreDex_MpLargeButtonItem32.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem32.SubItems.AddRange(new BaseItem[] {
            this.buttonItem23});
            this.talreDex_MpLargeButtonItem32.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem32.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem32, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem23
            // 
            this.buttonItem23.AccessibleName = "scn_dismiss";
            this.buttonItem23.Name = "buttonItem23";
            this.buttonItem23.Tag = "#share#.scn.dismiss";
            this.buttonItem23.Text = "share";
            // 
            // talreDex_MpLargeButtonItem33
            // 
            this.talreDex_MpLargeButtonItem33.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem33.BeginGroup = true;
            this.talreDex_MpLargeButtonItem33.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem33.ImageListSizeSelection = eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem33.ImagePosition = eImagePosition.Top;
            this.talreDex_MpLargeButtonItem33.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem33.Name = "talreDex_MpLargeButtonItem33";
            this.talreDex_MpLargeButtonItem33.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem33.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem33.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem33, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer89
            // 
            this.talreDex_MpItemContainer89.AccessibleName = "talreDex_MpItemContainer89";
            this.talreDex_MpItemContainer89.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer89.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer89.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer89.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer89.MpMultiLine = false;
            this.talreDex_MpItemContainer89.Name = "talreDex_MpItemContainer89";
            this.talreDex_MpItemContainer89.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer89.SubItems.AddRange(new BaseItem[] {
            this.talreDex_MpMediumButtonItem69,
            this.talreDex_MpMediumButtonItem35});
            // 
            // talreDex_MpMediumButtonItem69
            // 
            this.talreDex_MpMediumButtonItem69.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem69.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem69.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem69.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem69.Name = "talreDex_MpMediumButtonItem69";
            this.talreDex_MpMediumButtonItem69.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem69.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem69.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem69, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem35
            // 
            this.talreDex_MpMediumButtonItem35.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem35.BeginGroup = true;
            this.talreDex_MpMediumButtonItem35.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem35.ImageListSizeSelection = eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem35.LastMonitorResolutionOfPopupAppearance = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem35.Name = "talreDex_MpMediumButtonItem35";
            this.talreDex_MpMediumButtonItem35.Resolution = MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem35.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem35.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
        }
        #endregion
    }

}
