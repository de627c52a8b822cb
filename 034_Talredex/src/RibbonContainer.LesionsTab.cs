/*
 * Configures ribbon bars and their buttons, giving each button localized text and tooltips, an
 * image index looked up for the current resolution, and a Tag string.
 */
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

using LNGM;




using ImageListContainer;
using System.Web;
using System.Security.Permissions;

namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {


          /// <summary>
          /// Only sets properties, so every control it touches must already be constructed before
          /// this runs.
          /// </summary>
          private void InitializeComponentPart8()
          {
              // 
              // talreDex_MpMediumButtonItem99
              // 
              this.talreDex_MpMediumButtonItem99.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem99.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem99.Name = "talreDex_MpMediumButtonItem99";
              this.talreDex_MpMediumButtonItem99.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem99.Tag = "img.bookmarks.get.prev";
              this.talreDex_MpMediumButtonItem99.Text = LanguageSupport.Instance.GetString("img_bookmarks_get_prev_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem99, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_bookmarks_get_prev_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_prev_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_prev_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpItemContainer109
              // 
              this.talreDex_MpItemContainer109.AccessibleName = "talreDex_MpItemContainer109";
              this.talreDex_MpItemContainer109.BackgroundStyle.Class = "";
              this.talreDex_MpItemContainer109.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpItemContainer109.BeginGroup = true;
              this.talreDex_MpItemContainer109.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
              this.talreDex_MpItemContainer109.MpMultiLine = false;
              this.talreDex_MpItemContainer109.Name = "talreDex_MpItemContainer109";
              this.talreDex_MpItemContainer109.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpItemContainer109.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem158});
              // 
              // talreDex_MpMediumButtonItem158
              // 
              this.talreDex_MpMediumButtonItem158.AccessibleName = "img_bookmarks_get_next";
              this.talreDex_MpMediumButtonItem158.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.bookmarks.get.next.png");
              this.talreDex_MpMediumButtonItem158.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem158.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem158.Name = "talreDex_MpMediumButtonItem158";
              this.talreDex_MpMediumButtonItem158.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem158.Tag = "img.bookmarks.get.next";
              this.talreDex_MpMediumButtonItem158.Text = LanguageSupport.Instance.GetString("img_bookmarks_get_next_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem158, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_bookmarks_get_next_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_next_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_bookmarks_get_next_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpRibbonBar73
              // 
              this.talreDex_MpRibbonBar73.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
              this.talreDex_MpRibbonBar73.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
              this.talreDex_MpRibbonBar73.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
              this.talreDex_MpRibbonBar73.AccessibleName = "lesions_correction";
              this.talreDex_MpRibbonBar73.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
              this.talreDex_MpRibbonBar73.AutoOverflowEnabled = false;
              this.talreDex_MpRibbonBar73.BackgroundMouseOverStyle.Class = "";
              this.talreDex_MpRibbonBar73.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar73.BackgroundStyle.Class = "";
              this.talreDex_MpRibbonBar73.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar73.ContainerControlProcessDialogKey = true;
              this.talreDex_MpRibbonBar73.Dock = System.Windows.Forms.DockStyle.Left;
              this.talreDex_MpRibbonBar73.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem141,
            this.talreDex_MpLargeButtonItem143,
            this.talreDex_MpLargeButtonItem209});
              this.talreDex_MpRibbonBar73.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.talreDex_MpRibbonBar73.Location = new System.Drawing.Point(752, 0);
              this.talreDex_MpRibbonBar73.Name = "talreDex_MpRibbonBar73";
              this.talreDex_MpRibbonBar73.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpRibbonBar73.Size = new System.Drawing.Size(179, 92);
              this.talreDex_MpRibbonBar73.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.talreDex_MpRibbonBar73.TabIndex = 24;
              this.talreDex_MpRibbonBar73.Tag = "lesions.correction";
              this.talreDex_MpRibbonBar73.Text = LanguageSupport.Instance.GetString("lesions_correction_text");
              this.talreDex_MpRibbonBar73.TitleStyle.Class = "";
              this.talreDex_MpRibbonBar73.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar73.TitleStyleMouseOver.Class = "";
              this.talreDex_MpRibbonBar73.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              // 
              // talreDex_MpLargeButtonItem141
              // 
              this.talreDex_MpLargeButtonItem141.AccessibleName = "lesions_contours_correct";
              this.talreDex_MpLargeButtonItem141.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.contours.correct.png");
              this.talreDex_MpLargeButtonItem141.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem141.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem141.Name = "talreDex_MpLargeButtonItem141";
              this.talreDex_MpLargeButtonItem141.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem141.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem141.Tag = "lesions.contours.correct";
              this.talreDex_MpLargeButtonItem141.Text = LanguageSupport.Instance.GetString("lesions_contours_correct_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem141, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_contours_correct_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_contours_correct_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_contours_correct_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpLargeButtonItem143
              // 
              this.talreDex_MpLargeButtonItem143.AccessibleName = "lesions_combine_mode";
              this.talreDex_MpLargeButtonItem143.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.combine.mode.png");
              this.talreDex_MpLargeButtonItem143.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem143.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem143.Name = "talreDex_MpLargeButtonItem143";
              this.talreDex_MpLargeButtonItem143.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem143.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem143.Tag = "lesions.combine.mode";
              this.talreDex_MpLargeButtonItem143.Text = LanguageSupport.Instance.GetString("lesions_combine_mode_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem143, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_combine_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_combine_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_combine_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpLargeButtonItem209
              // 
              this.talreDex_MpLargeButtonItem209.AccessibleName = "img_3d_tissue_clip";
              this.talreDex_MpLargeButtonItem209.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.tissue.clip.png");
              this.talreDex_MpLargeButtonItem209.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem209.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem209.Name = "talreDex_MpLargeButtonItem209";
              this.talreDex_MpLargeButtonItem209.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem209.Tag = "img.3d.tissue.clip";
              this.talreDex_MpLargeButtonItem209.Text = LanguageSupport.Instance.GetString("img_3d_tissue_clip_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem209, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_3d_tissue_clip_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_tissue_clip_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_3d_tissue_clip_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpRibbonBar76
              // 
              this.talreDex_MpRibbonBar76.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
              this.talreDex_MpRibbonBar76.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
              this.talreDex_MpRibbonBar76.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
              this.talreDex_MpRibbonBar76.AccessibleName = "bar_tracking";
              this.talreDex_MpRibbonBar76.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
              this.talreDex_MpRibbonBar76.AutoOverflowEnabled = false;
              this.talreDex_MpRibbonBar76.BackgroundMouseOverStyle.Class = "";
              this.talreDex_MpRibbonBar76.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar76.BackgroundStyle.Class = "";
              this.talreDex_MpRibbonBar76.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar76.ContainerControlProcessDialogKey = true;
              this.talreDex_MpRibbonBar76.Dock = System.Windows.Forms.DockStyle.Left;
              this.talreDex_MpRibbonBar76.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem158,
            this.talreDex_MpLargeButtonItem159});
              this.talreDex_MpRibbonBar76.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.talreDex_MpRibbonBar76.Location = new System.Drawing.Point(629, 0);
              this.talreDex_MpRibbonBar76.Name = "talreDex_MpRibbonBar76";
              this.talreDex_MpRibbonBar76.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpRibbonBar76.Size = new System.Drawing.Size(123, 92);
              this.talreDex_MpRibbonBar76.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.talreDex_MpRibbonBar76.TabIndex = 23;
              this.talreDex_MpRibbonBar76.Tag = "bar.tracking";
              this.talreDex_MpRibbonBar76.Text = LanguageSupport.Instance.GetString("bar_tracking_text");
              this.talreDex_MpRibbonBar76.TitleStyle.Class = "";
              this.talreDex_MpRibbonBar76.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar76.TitleStyleMouseOver.Class = "";
              this.talreDex_MpRibbonBar76.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              // 
              // talreDex_MpLargeButtonItem158
              // 
              this.talreDex_MpLargeButtonItem158.AccessibleName = "lesions_auto_lesion_followup_mode";
              this.talreDex_MpLargeButtonItem158.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.auto_lesion_followup.mode.png");
              this.talreDex_MpLargeButtonItem158.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem158.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem158.Name = "talreDex_MpLargeButtonItem158";
              this.talreDex_MpLargeButtonItem158.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem158.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem158.Tag = "lesions.auto_lesion_followup.mode";
              this.talreDex_MpLargeButtonItem158.Text = LanguageSupport.Instance.GetString("lesions_auto_lesion_followup_mode_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem158, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_auto_lesion_followup_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_auto_lesion_followup_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_auto_lesion_followup_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpLargeButtonItem159
              // 
              this.talreDex_MpLargeButtonItem159.AccessibleName = "lesions_stop_auto_lesion_followup";
              this.talreDex_MpLargeButtonItem159.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.stop_auto_lesion_followup.png");
              this.talreDex_MpLargeButtonItem159.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem159.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem159.Name = "talreDex_MpLargeButtonItem159";
              this.talreDex_MpLargeButtonItem159.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem159.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem159.Tag = "lesions.stop_auto_lesion_followup";
              this.talreDex_MpLargeButtonItem159.Text = LanguageSupport.Instance.GetString("lesions_stop_auto_lesion_followup_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem159, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_stop_auto_lesion_followup_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_stop_auto_lesion_followup_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_stop_auto_lesion_followup_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpRibbonBar74_generated_3
              // 
              this.talreDex_MpRibbonBar74_generated_3.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
              this.talreDex_MpRibbonBar74_generated_3.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
              this.talreDex_MpRibbonBar74_generated_3.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
              this.talreDex_MpRibbonBar74_generated_3.AccessibleName = "lesions_segmentation";
              this.talreDex_MpRibbonBar74_generated_3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
              this.talreDex_MpRibbonBar74_generated_3.AutoOverflowEnabled = false;
              this.talreDex_MpRibbonBar74_generated_3.BackgroundMouseOverStyle.Class = "";
              this.talreDex_MpRibbonBar74_generated_3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar74_generated_3.BackgroundStyle.Class = "";
              this.talreDex_MpRibbonBar74_generated_3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar74_generated_3.ContainerControlProcessDialogKey = true;
              this.talreDex_MpRibbonBar74_generated_3.Dock = System.Windows.Forms.DockStyle.Left;
              this.talreDex_MpRibbonBar74_generated_3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lesionLung,
            this.lesionLiver,
            this.lesionBrain,
            this.talreDex_MpLargeButtonItem144,
            this.talreDex_MpLargeButtonItem207});
              this.talreDex_MpRibbonBar74_generated_3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.talreDex_MpRibbonBar74_generated_3.Location = new System.Drawing.Point(335, 0);
              this.talreDex_MpRibbonBar74_generated_3.Name = "talreDex_MpRibbonBar74_generated_3";
              this.talreDex_MpRibbonBar74_generated_3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpRibbonBar74_generated_3.Size = new System.Drawing.Size(294, 92);
              this.talreDex_MpRibbonBar74_generated_3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.talreDex_MpRibbonBar74_generated_3.TabIndex = 18;
              this.talreDex_MpRibbonBar74_generated_3.Tag = "lesions.segmentation";
              this.talreDex_MpRibbonBar74_generated_3.Text = LanguageSupport.Instance.GetString("lesions_segmentation_text");
              this.talreDex_MpRibbonBar74_generated_3.TitleStyle.Class = "";
              this.talreDex_MpRibbonBar74_generated_3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar74_generated_3.TitleStyleMouseOver.Class = "";
              this.talreDex_MpRibbonBar74_generated_3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              // 
              // lesionLung
              // 
              this.lesionLung.AccessibleName = "lesions_lung";
              this.lesionLung.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.lung.png");
              this.lesionLung.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.lesionLung.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionLung.Name = "lesionLung";
              this.lesionLung.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionLung.SubItemsExpandWidth = 14;
              this.lesionLung.Tag = "lesions.lung";
              this.lesionLung.Text = LanguageSupport.Instance.GetString("lesions_lung_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.lesionLung, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_lung_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_lung_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_lung_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // lesionLiver
              // 
              this.lesionLiver.AccessibleName = "lesions_liver";
              this.lesionLiver.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.liver.png");
              this.lesionLiver.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.lesionLiver.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionLiver.Name = "lesionLiver";
              this.lesionLiver.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionLiver.SubItemsExpandWidth = 14;
              this.lesionLiver.Tag = "lesions.liver";
              this.lesionLiver.Text = LanguageSupport.Instance.GetString("lesions_liver_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.lesionLiver, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_liver_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_liver_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_liver_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // lesionBrain
              // 
              this.lesionBrain.AccessibleName = "lesions_brain";
              this.lesionBrain.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.brain.png");
              this.lesionBrain.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.lesionBrain.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionBrain.Name = "lesionBrain";
              this.lesionBrain.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.lesionBrain.SubItemsExpandWidth = 14;
              this.lesionBrain.Tag = "lesions.brain";
              this.lesionBrain.Text = LanguageSupport.Instance.GetString("lesions_brain_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.lesionBrain, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_brain_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_brain_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_brain_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpLargeButtonItem144
              // 
              this.talreDex_MpLargeButtonItem144.AccessibleName = "lesions_draw_recist_diameters_mode";
              this.talreDex_MpLargeButtonItem144.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.draw_recist_diameters.mode.png");
              this.talreDex_MpLargeButtonItem144.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem144.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem144.Name = "talreDex_MpLargeButtonItem144";
              this.talreDex_MpLargeButtonItem144.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem144.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem144.Tag = "lesions.draw_recist_diameters.mode";
              this.talreDex_MpLargeButtonItem144.Text = LanguageSupport.Instance.GetString("lesions_draw_recist_diameters_mode_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem144, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_draw_recist_diameters_mode_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_draw_recist_diameters_mode_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_draw_recist_diameters_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpLargeButtonItem207
              // 
              this.talreDex_MpLargeButtonItem207.AccessibleName = "lesions_contour_definition";
              this.talreDex_MpLargeButtonItem207.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "lesions.contour_definition.png");
              this.talreDex_MpLargeButtonItem207.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem207.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem207.Name = "talreDex_MpLargeButtonItem207";
              this.talreDex_MpLargeButtonItem207.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem207.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem207.Tag = "lesions.contour_definition";
              this.talreDex_MpLargeButtonItem207.Text = LanguageSupport.Instance.GetString("lesions_contour_definition_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem207, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("lesions_contour_definition_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("lesions_contour_definition_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("lesions_contour_definition_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // ribbonBar30
              // 
              this.ribbonBar30.AutoOverflowEnabled = false;
              this.ribbonBar30.AutoSizeItems = false;
              this.ribbonBar30.BackgroundMouseOverStyle.Class = "";
              this.ribbonBar30.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.ribbonBar30.BackgroundStyle.Class = "";
              this.ribbonBar30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.ribbonBar30.ContainerControlProcessDialogKey = true;
              this.ribbonBar30.Dock = System.Windows.Forms.DockStyle.Left;
              this.ribbonBar30.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.ribbonBar30.Location = new System.Drawing.Point(294, 0);
              this.ribbonBar30.Name = "ribbonBar30";
              this.ribbonBar30.Size = new System.Drawing.Size(41, 92);
              this.ribbonBar30.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.ribbonBar30.TabIndex = 4;
              this.ribbonBar30.Text = "ribbonBar30";
              this.ribbonBar30.TitleStyle.Class = "";
              this.ribbonBar30.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.ribbonBar30.TitleStyleMouseOver.Class = "";
              this.ribbonBar30.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.ribbonBar30.TitleVisible = false;
              // 
              // talreDex_MpRibbonBar95
              // 
              this.talreDex_MpRibbonBar95.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
              this.talreDex_MpRibbonBar95.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
              this.talreDex_MpRibbonBar95.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
              this.talreDex_MpRibbonBar95.AccessibleName = "scn_bar";
              this.talreDex_MpRibbonBar95.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
              this.talreDex_MpRibbonBar95.AutoOverflowEnabled = false;
              this.talreDex_MpRibbonBar95.BackColor = System.Drawing.SystemColors.Control;
              this.talreDex_MpRibbonBar95.BackgroundMouseOverStyle.Class = "";
              this.talreDex_MpRibbonBar95.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar95.BackgroundStyle.Class = "";
              this.talreDex_MpRibbonBar95.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar95.ContainerControlProcessDialogKey = true;
              this.talreDex_MpRibbonBar95.Dock = System.Windows.Forms.DockStyle.Left;
              this.talreDex_MpRibbonBar95.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem300,
            this.talreDex_MpLargeButtonItem302,
            this.talreDex_MpLargeButtonItem304,
            this.talreDex_MpItemContainer305,
            this.talreDex_MpItemContainer308});
              this.talreDex_MpRibbonBar95.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.talreDex_MpRibbonBar95.Location = new System.Drawing.Point(3, 0);
              this.talreDex_MpRibbonBar95.Name = "talreDex_MpRibbonBar95";
              this.talreDex_MpRibbonBar95.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpRibbonBar95.Size = new System.Drawing.Size(291, 92);
              this.talreDex_MpRibbonBar95.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.talreDex_MpRibbonBar95.TabIndex = 13;
              this.talreDex_MpRibbonBar95.Tag = "scn.bar";
              this.talreDex_MpRibbonBar95.Text = LanguageSupport.Instance.GetString("scn_bar_text");
              this.talreDex_MpRibbonBar95.TitleStyle.Class = "";
              this.talreDex_MpRibbonBar95.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpRibbonBar95.TitleStyleMouseOver.Class = "";
              this.talreDex_MpRibbonBar95.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              // 
              // talreDex_MpLargeButtonItem300
              // 
              this.talreDex_MpLargeButtonItem300.AccessibleName = "scn_confirm";
              this.talreDex_MpLargeButtonItem300.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
              this.talreDex_MpLargeButtonItem300.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem300.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.talreDex_MpLargeButtonItem300.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem300.Name = "talreDex_MpLargeButtonItem300";
              this.talreDex_MpLargeButtonItem300.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem300.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem301});
              this.talreDex_MpLargeButtonItem300.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem300.Tag = "scn.confirm&no.text";
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem300, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // buttonItem301
              // 
              this.buttonItem301.AccessibleName = "scn_confirm";
              this.buttonItem301.Name = "buttonItem301";
              this.buttonItem301.Tag = "#share#.scn.confirm";
              this.buttonItem301.Text = "share";
              // 
              // talreDex_MpLargeButtonItem302
              // 
              this.talreDex_MpLargeButtonItem302.AccessibleName = "scn_dismiss";
              this.talreDex_MpLargeButtonItem302.BeginGroup = true;
              this.talreDex_MpLargeButtonItem302.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
              this.talreDex_MpLargeButtonItem302.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem302.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.talreDex_MpLargeButtonItem302.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem302.Name = "talreDex_MpLargeButtonItem302";
              this.talreDex_MpLargeButtonItem302.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem302.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem303});
              this.talreDex_MpLargeButtonItem302.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem302.Tag = "scn.dismiss&no.text";
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem302, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // buttonItem303
              // 
              this.buttonItem303.AccessibleName = "scn_dismiss";
              this.buttonItem303.Name = "buttonItem303";
              this.buttonItem303.Tag = "#share#.scn.dismiss";
              this.buttonItem303.Text = "share";
              // 
              // talreDex_MpLargeButtonItem304
              // 
              this.talreDex_MpLargeButtonItem304.AccessibleName = "scn_pma";
              this.talreDex_MpLargeButtonItem304.BeginGroup = true;
              this.talreDex_MpLargeButtonItem304.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
              this.talreDex_MpLargeButtonItem304.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.talreDex_MpLargeButtonItem304.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
              this.talreDex_MpLargeButtonItem304.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem304.Name = "talreDex_MpLargeButtonItem304";
              this.talreDex_MpLargeButtonItem304.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpLargeButtonItem304.SubItemsExpandWidth = 14;
              this.talreDex_MpLargeButtonItem304.Tag = "scn.pma&no.text";
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem304, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpItemContainer305
              // 
              this.talreDex_MpItemContainer305.AccessibleName = "talreDex_MpItemContainer305";
              this.talreDex_MpItemContainer305.BackgroundStyle.Class = "";
              this.talreDex_MpItemContainer305.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpItemContainer305.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
              this.talreDex_MpItemContainer305.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
              this.talreDex_MpItemContainer305.MpMultiLine = false;
              this.talreDex_MpItemContainer305.Name = "talreDex_MpItemContainer305";
              this.talreDex_MpItemContainer305.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpItemContainer305.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem306,
            this.talreDex_MpMediumButtonItem307});
              // 
              // talreDex_MpMediumButtonItem306
              // 
              this.talreDex_MpMediumButtonItem306.AccessibleName = "scn_sticky_notes";
              this.talreDex_MpMediumButtonItem306.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
              this.talreDex_MpMediumButtonItem306.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem306.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem306.Name = "talreDex_MpMediumButtonItem306";
              this.talreDex_MpMediumButtonItem306.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem306.Tag = "scn.sticky.notes";
              this.talreDex_MpMediumButtonItem306.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem306, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpMediumButtonItem307
              // 
              this.talreDex_MpMediumButtonItem307.AccessibleName = "scn_load";
              this.talreDex_MpMediumButtonItem307.BeginGroup = true;
              this.talreDex_MpMediumButtonItem307.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
              this.talreDex_MpMediumButtonItem307.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem307.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem307.Name = "talreDex_MpMediumButtonItem307";
              this.talreDex_MpMediumButtonItem307.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem307.Tag = "scn.load";
              this.talreDex_MpMediumButtonItem307.Text = LanguageSupport.Instance.GetString("scn_load_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem307, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpItemContainer308
              // 
              this.talreDex_MpItemContainer308.AccessibleName = "talreDex_MpItemContainer308";
              this.talreDex_MpItemContainer308.BackgroundStyle.Class = "";
              this.talreDex_MpItemContainer308.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpItemContainer308.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
              this.talreDex_MpItemContainer308.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
              this.talreDex_MpItemContainer308.MpMultiLine = false;
              this.talreDex_MpItemContainer308.Name = "talreDex_MpItemContainer308";
              this.talreDex_MpItemContainer308.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpItemContainer308.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer309,
            this.talreDex_MpMediumButtonItem310});
              // 
              // talreDex_MpItemContainer309
              // 
              this.talreDex_MpItemContainer309.AccessibleName = "talreDex_MpItemContainer309";
              this.talreDex_MpItemContainer309.BackgroundStyle.Class = "";
              this.talreDex_MpItemContainer309.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.talreDex_MpItemContainer309.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
              this.talreDex_MpItemContainer309.MpMultiLine = false;
              this.talreDex_MpItemContainer309.Name = "talreDex_MpItemContainer309";
              this.talreDex_MpItemContainer309.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpItemContainer309.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem311,
            this.talreDex_MpMediumButtonItem312});
              // 
              // talreDex_MpMediumButtonItem311
              // 
              this.talreDex_MpMediumButtonItem311.AccessibleName = "scn_dictate_toggle";
              this.talreDex_MpMediumButtonItem311.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
              this.talreDex_MpMediumButtonItem311.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem311.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem311.Name = "talreDex_MpMediumButtonItem311";
              this.talreDex_MpMediumButtonItem311.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem311.Tag = "scn.dictate.toggle";
              this.talreDex_MpMediumButtonItem311.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem311, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // talreDex_MpMediumButtonItem312
              // 
              this.talreDex_MpMediumButtonItem312.AccessibleName = "scn_dictate_dropdownbase";
              this.talreDex_MpMediumButtonItem312.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
              this.talreDex_MpMediumButtonItem312.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem312.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem312.Name = "talreDex_MpMediumButtonItem312";
              this.talreDex_MpMediumButtonItem312.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem312.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem313});
              this.talreDex_MpMediumButtonItem312.Tag = "scn.dictate.dropdownbase&no.text";
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem312, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // buttonItem313
              // 
              this.buttonItem313.AccessibleName = "scn_dictate_dropdownbase";
              this.buttonItem313.Name = "buttonItem313";
              this.buttonItem313.Tag = "#share#.scn.dictate.dropdownbase";
              this.buttonItem313.Text = "Shared";
              // 
              // talreDex_MpMediumButtonItem310
              // 
              this.talreDex_MpMediumButtonItem310.AccessibleName = "scn_report";
              this.talreDex_MpMediumButtonItem310.BeginGroup = true;
              this.talreDex_MpMediumButtonItem310.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
              this.talreDex_MpMediumButtonItem310.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
              this.talreDex_MpMediumButtonItem310.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem310.Name = "talreDex_MpMediumButtonItem310";
              this.talreDex_MpMediumButtonItem310.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.talreDex_MpMediumButtonItem310.Tag = "scn.report";
              this.talreDex_MpMediumButtonItem310.Text = LanguageSupport.Instance.GetString("scn_report_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem310, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // imageTabPanel
              // 
              this.imageTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.imageTabPanel.Controls.Add(this.imageGroupSelectionBar);
              this.imageTabPanel.Controls.Add(this.imageflipBar);
              this.imageTabPanel.Controls.Add(this.linkToolsSelectionBar);
              this.imageTabPanel.Controls.Add(this.imageVolumeBar);
              this.imageTabPanel.Controls.Add(this.imageWindowingBar);
              this.imageTabPanel.Controls.Add(this.imageGeneralBar);
              this.imageTabPanel.Controls.Add(this.scnSep);
              this.imageTabPanel.Controls.Add(this.scnRibbonBar);
              this.imageTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
              this.imageTabPanel.Location = new System.Drawing.Point(0, 56);
              this.imageTabPanel.Name = "imageTabPanel";
              this.imageTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
              this.imageTabPanel.Size = new System.Drawing.Size(1500, 95);
              this.imageTabPanel.Style.Class = "";
              this.imageTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageTabPanel.StyleMouseDown.Class = "";
              this.imageTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageTabPanel.StyleMouseOver.Class = "";
              this.imageTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageTabPanel.TabIndex = 1;
              this.imageTabPanel.Visible = false;
              // 
              // imageGroupSelectionBar
              // 
              this.imageGroupSelectionBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
              this.imageGroupSelectionBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
              this.imageGroupSelectionBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
              this.imageGroupSelectionBar.AccessibleName = "bar_selection";
              this.imageGroupSelectionBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
              this.imageGroupSelectionBar.AutoOverflowEnabled = false;
              this.imageGroupSelectionBar.BackgroundMouseOverStyle.Class = "";
              this.imageGroupSelectionBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageGroupSelectionBar.BackgroundStyle.Class = "";
              this.imageGroupSelectionBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageGroupSelectionBar.ContainerControlProcessDialogKey = true;
              this.imageGroupSelectionBar.Dock = System.Windows.Forms.DockStyle.Left;
              this.imageGroupSelectionBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biSelect});
              this.imageGroupSelectionBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
              this.imageGroupSelectionBar.Location = new System.Drawing.Point(1071, 0);
              this.imageGroupSelectionBar.Name = "imageGroupSelectionBar";
              this.imageGroupSelectionBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.imageGroupSelectionBar.Size = new System.Drawing.Size(81, 92);
              this.imageGroupSelectionBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
              this.imageGroupSelectionBar.TabIndex = 8;
              this.imageGroupSelectionBar.Tag = "bar.selection";
              this.imageGroupSelectionBar.Text = LanguageSupport.Instance.GetString("bar_selection_text");
              this.imageGroupSelectionBar.TitleStyle.Class = "";
              this.imageGroupSelectionBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              this.imageGroupSelectionBar.TitleStyleMouseOver.Class = "";
              this.imageGroupSelectionBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
              // 
              // biSelect
              // 
              this.biSelect.AccessibleName = "img_selection";
              this.biSelect.AutoExpandOnClick = true;
              this.biSelect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
              this.biSelect.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.selection.png");
              this.biSelect.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
              this.biSelect.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.biSelect.Name = "biSelect";
              this.biSelect.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.biSelect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem109,
            this.buttonItem110,
            this.buttonItem111});
              this.biSelect.SubItemsExpandWidth = 14;
              this.biSelect.Tag = "img.selection";
              this.biSelect.Text = LanguageSupport.Instance.GetString("img_selection_text");
              this.m_userControlSuperTooltip.SetSuperTooltip(this.biSelect, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_selection_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
              // 
              // buttonItem109
              // 
              this.buttonItem109.AccessibleName = "img_selection_image";
              this.buttonItem109.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
              this.buttonItem109.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.buttonItem109.Name = "buttonItem109";
              this.buttonItem109.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
              this.buttonItem109.Tag = "img.selection.image";
              this.buttonItem109.Text = LanguageSupport.Instance.GetString("img_selection_image_text");
              this.buttonItem109.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, GraphicContextType, "img.selection.image.png");
          }

    }
}
