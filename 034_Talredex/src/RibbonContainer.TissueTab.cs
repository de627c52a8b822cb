/*
 * Sets up ribbon buttons and bars with localized text, tooltips and resolution-based images.
 */
using System.Windows.Forms;

namespace Talredex
{
	public partial class RibbonContainer: WND_UserControl
	{
        /// <summary>
        /// Every item used here must already be constructed, since this method only sets properties
        /// and nests items.
        /// </summary>
        private void InitializeComponentPart19()
        {
            
            // 
            // talreDex_MpMediumButtonItem35
            //
            
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem35, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            //
            // talreDex_MpItemContainer36
            // 
            this.talreDex_MpItemContainer36.AccessibleName = "talreDex_MpItemContainer36";
            this.talreDex_MpItemContainer36.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer36.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer36.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer36.MpMultiLine = false;
            this.talreDex_MpItemContainer36.Name = "talreDex_MpItemContainer36";
            this.talreDex_MpItemContainer36.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer36.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer37,
            this.talreDex_MpMediumButtonItem80});
            // 
            // talreDex_MpItemContainer37
            // 
            this.talreDex_MpItemContainer37.AccessibleName = "talreDex_MpItemContainer37";
            this.talreDex_MpItemContainer37.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer37.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer37.MpMultiLine = false;
            this.talreDex_MpItemContainer37.Name = "talreDex_MpItemContainer37";
            this.talreDex_MpItemContainer37.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem33,
            this.talreDex_MpMediumButtonItem34});
            // 
            // talreDex_MpMediumButtonItem33
            // 
            this.talreDex_MpMediumButtonItem33.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem33.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem33.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem33.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem33.Name = "talreDex_MpMediumButtonItem33";
            this.talreDex_MpMediumButtonItem33.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem33.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem33.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem33, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpMediumButtonItem34
            // 
            this.talreDex_MpMediumButtonItem34.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem34.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem34.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem34.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem34.Name = "talreDex_MpMediumButtonItem34";
            this.talreDex_MpMediumButtonItem34.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem34.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem50});
            this.talreDex_MpMediumButtonItem34.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem34, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // buttonItem50
            // 
            this.buttonItem50.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem50.Name = "buttonItem50";
            this.buttonItem50.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem50.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem80
            // 
            this.talreDex_MpMediumButtonItem80.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem80.BeginGroup = true;
            this.talreDex_MpMediumButtonItem80.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem80.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem80.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem80.Name = "talreDex_MpMediumButtonItem80";
            this.talreDex_MpMediumButtonItem80.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem80.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem80.Text = LNGM.LanguageSupport.Instance.GetString("scn_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem80, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // ribbonPanel6
            // 
            this.ribbonPanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar36);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar35);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar34);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar33);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar32);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar31);
            this.ribbonPanel6.Controls.Add(this.ribbonBar6);
            this.ribbonPanel6.Controls.Add(this.talreDex_MpRibbonBar10);
            this.ribbonPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel6.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel6.Name = "ribbonPanel6";
            this.ribbonPanel6.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel6.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel6.StyleMouseDown.Class = "";
            this.ribbonPanel6.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.StyleMouseOver.Class = "";
            this.ribbonPanel6.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.Style.Class = "";
            this.ribbonPanel6.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel6.TabIndex = 9;
            this.ribbonPanel6.Visible = false;
            // 
            // talreDex_MpRibbonBar36
            // 
            this.talreDex_MpRibbonBar36.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar36.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar36.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar36.AccessibleName = "bar_segmentation";
            this.talreDex_MpRibbonBar36.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar36.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar36.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar36.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar36.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar36.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar36.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar36.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.removeBobe});
            this.talreDex_MpRibbonBar36.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar36.Location = new System.Drawing.Point(1110, 0);
            this.talreDex_MpRibbonBar36.Name = "talreDex_MpRibbonBar36";
            this.talreDex_MpRibbonBar36.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar36.Size = new System.Drawing.Size(65, 92);
            this.talreDex_MpRibbonBar36.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar36.TabIndex = 10;
            this.talreDex_MpRibbonBar36.Tag = "bar.segmentation";
            this.talreDex_MpRibbonBar36.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar36.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar36.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar36.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar36.Text = LNGM.LanguageSupport.Instance.GetString("bar_segmentation_text");
            // 
            // removeBobe
            // 
            this.removeBobe.AccessibleName = "img_3d_bone_remove_general";
            this.removeBobe.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.bone.remove.general.png");
            this.removeBobe.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.removeBobe.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.removeBobe.Name = "removeBobe";
            this.removeBobe.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.removeBobe.SubItemsExpandWidth = 14;
            this.removeBobe.Tag = "img.3d.bone.remove.general";
            this.removeBobe.Text = LNGM.LanguageSupport.Instance.GetString("img_3d_bone_remove_general_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.removeBobe, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_3d_bone_remove_general_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3d_bone_remove_general_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_3d_bone_remove_general_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpRibbonBar35
            // 
            this.talreDex_MpRibbonBar35.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar35.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar35.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar35.AccessibleName = "bar_finalize";
            this.talreDex_MpRibbonBar35.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar35.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar35.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar35.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar35.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar35.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar35.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar35.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.accept,
            this.talreDex_MpLargeButtonItem46});
            this.talreDex_MpRibbonBar35.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar35.Location = new System.Drawing.Point(988, 0);
            this.talreDex_MpRibbonBar35.Name = "talreDex_MpRibbonBar35";
            this.talreDex_MpRibbonBar35.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar35.Size = new System.Drawing.Size(122, 92);
            this.talreDex_MpRibbonBar35.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar35.TabIndex = 9;
            this.talreDex_MpRibbonBar35.Tag = "bar.finalize";
            this.talreDex_MpRibbonBar35.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar35.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar35.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar35.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar35.Text = LNGM.LanguageSupport.Instance.GetString("bar_finalize_text");
            // 
            // accept
            // 
            this.accept.AccessibleName = "img_tissue_accept";
            this.accept.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.accept.png");
            this.accept.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.accept.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.accept.Name = "accept";
            this.accept.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.accept.SubItemsExpandWidth = 14;
            this.accept.Tag = "img.tissue.accept";
            this.accept.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_accept_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.accept, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_accept_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accept_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accept_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpLargeButtonItem46
            // 
            this.talreDex_MpLargeButtonItem46.AccessibleName = "img_tissue_discard";
            this.talreDex_MpLargeButtonItem46.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.discard.png");
            this.talreDex_MpLargeButtonItem46.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem46.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem46.Name = "talreDex_MpLargeButtonItem46";
            this.talreDex_MpLargeButtonItem46.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem46.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem46.Tag = "img.tissue.discard";
            this.talreDex_MpLargeButtonItem46.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_discard_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem46, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_discard_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_discard_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_discard_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpRibbonBar34
            // 
            this.talreDex_MpRibbonBar34.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar34.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar34.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar34.AccessibleName = "bar_accumulate";
            this.talreDex_MpRibbonBar34.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar34.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar34.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar34.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar34.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar34.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar34.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar34.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.add,
            this.remove,
            this.talreDex_MpLargeButtonItem135});
            this.talreDex_MpRibbonBar34.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar34.Location = new System.Drawing.Point(794, 0);
            this.talreDex_MpRibbonBar34.Name = "talreDex_MpRibbonBar34";
            this.talreDex_MpRibbonBar34.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar34.Size = new System.Drawing.Size(194, 92);
            this.talreDex_MpRibbonBar34.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar34.TabIndex = 8;
            this.talreDex_MpRibbonBar34.Tag = "bar.accumulate";
            this.talreDex_MpRibbonBar34.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar34.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar34.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar34.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar34.Text = LNGM.LanguageSupport.Instance.GetString("bar_accumulate_text");
            // 
            // add
            // 
            this.add.AccessibleName = "img_tissue_accumulate_add";
            this.add.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.accumulate.add.png");
            this.add.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.add.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.add.Name = "add";
            this.add.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.add.SubItemsExpandWidth = 14;
            this.add.Tag = "img.tissue.accumulate.add";
            this.add.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_accumulate_add_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.add, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_accumulate_add_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accumulate_add_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accumulate_add_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // remove
            // 
            this.remove.AccessibleName = "img_tissue_accumulate_remove";
            this.remove.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.accumulate.remove.png");
            this.remove.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.remove.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.remove.Name = "remove";
            this.remove.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.remove.SubItemsExpandWidth = 14;
            this.remove.Tag = "img.tissue.accumulate.remove";
            this.remove.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_accumulate_remove_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.remove, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_accumulate_remove_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accumulate_remove_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_accumulate_remove_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpLargeButtonItem135
            // 
            this.talreDex_MpLargeButtonItem135.AccessibleName = "img_tissue_reset";
            this.talreDex_MpLargeButtonItem135.AutoExpandOnClick = true;
            this.talreDex_MpLargeButtonItem135.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.reset.png");
            this.talreDex_MpLargeButtonItem135.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem135.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem135.Name = "talreDex_MpLargeButtonItem135";
            this.talreDex_MpLargeButtonItem135.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem135.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem66,
            this.talreDex_MpSmallButtonItem65});
            this.talreDex_MpLargeButtonItem135.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem135.Tag = "img.tissue.reset";
            this.talreDex_MpLargeButtonItem135.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_reset_text");
            // 
            // talreDex_MpSmallButtonItem66
            // 
            this.talreDex_MpSmallButtonItem66.AccessibleName = "img_tissue_reset_undo_last_accumulated";
            this.talreDex_MpSmallButtonItem66.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem66.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem66.Name = "talreDex_MpSmallButtonItem66";
            this.talreDex_MpSmallButtonItem66.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem66.Tag = "img.tissue.reset.undo.last.accumulated";
            this.talreDex_MpSmallButtonItem66.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_reset_undo_last_accumulated_text");
            this.talreDex_MpSmallButtonItem66.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.reset.undo.last.accumulated.png");
            // 
            // talreDex_MpSmallButtonItem65
            // 
            this.talreDex_MpSmallButtonItem65.AccessibleName = "img_tissue_reset_accumulated";
            this.talreDex_MpSmallButtonItem65.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem65.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem65.Name = "talreDex_MpSmallButtonItem65";
            this.talreDex_MpSmallButtonItem65.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem65.Tag = "img.tissue.reset.accumulated";
            this.talreDex_MpSmallButtonItem65.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_reset_accumulated_text");
            this.talreDex_MpSmallButtonItem65.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.reset.accumulated.png");
            // 
            // talreDex_MpRibbonBar33
            // 
            this.talreDex_MpRibbonBar33.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar33.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar33.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar33.AccessibleName = "bar_roi";
            this.talreDex_MpRibbonBar33.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar33.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar33.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar33.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar33.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar33.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar33.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar33.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ROI,
            this.freehandContour});
            this.talreDex_MpRibbonBar33.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar33.Location = new System.Drawing.Point(642, 0);
            this.talreDex_MpRibbonBar33.Name = "talreDex_MpRibbonBar33";
            this.talreDex_MpRibbonBar33.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar33.Size = new System.Drawing.Size(152, 92);
            this.talreDex_MpRibbonBar33.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar33.TabIndex = 7;
            this.talreDex_MpRibbonBar33.Tag = "bar.roi";
            this.talreDex_MpRibbonBar33.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar33.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar33.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar33.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar33.Text = LNGM.LanguageSupport.Instance.GetString("bar_roi_text");
            // 
            // ROI
            // 
            this.ROI.AccessibleName = "img_tissue_roi_dropdownbase";
            this.ROI.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.roi.dropdownbase.png");
            this.ROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.ROI.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ROI.Name = "ROI";
            this.ROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ROI.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.freehandROI,
            this.ovalROI,
            this.squareRoi});
            this.ROI.SubItemsExpandWidth = 14;
            this.ROI.Tag = "img.tissue.roi.dropdownbase";
            this.ROI.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_roi_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_roi_dropdownbase_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // freehandROI
            // 
            this.freehandROI.AccessibleName = "img_tissue_freehand_roi_mode";
            this.freehandROI.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.freehand.roi.mode.png");
            this.freehandROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.freehandROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freehandROI.Name = "freehandROI";
            this.freehandROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freehandROI.Tag = "img.tissue.freehand.roi.mode";
            this.freehandROI.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_freehand_roi_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.freehandROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_freehand_roi_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_freehand_roi_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_freehand_roi_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // ovalROI
            // 
            this.ovalROI.AccessibleName = "img_tissue_oval_roi_mode";
            this.ovalROI.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.oval.roi.mode.png");
            this.ovalROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ovalROI.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalROI.Name = "ovalROI";
            this.ovalROI.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalROI.Tag = "img.tissue.oval.roi.mode";
            this.ovalROI.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_oval_roi_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ovalROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_oval_roi_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_oval_roi_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_oval_roi_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // squareRoi
            // 
            this.squareRoi.AccessibleName = "img_tissue_square_roi_mode";
            this.squareRoi.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.square.roi.mode.png");
            this.squareRoi.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.squareRoi.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.squareRoi.Name = "squareRoi";
            this.squareRoi.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.squareRoi.Tag = "img.tissue.square.roi.mode";
            this.squareRoi.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_square_roi_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.squareRoi, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_square_roi_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_square_roi_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_square_roi_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // freehandContour
            // 
            this.freehandContour.AccessibleName = "img_tissue_contour_dropdownbase";
            this.freehandContour.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.contour.dropdownbase.png");
            this.freehandContour.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.freehandContour.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.freehandContour.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freehandContour.Name = "freehandContour";
            this.freehandContour.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freehandContour.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem62,
            this.ovalContour,
            this.squareContour});
            this.freehandContour.SubItemsExpandWidth = 14;
            this.freehandContour.Tag = "img.tissue.contour.dropdownbase";
            this.freehandContour.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_contour_dropdownbase_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.freehandContour, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_contour_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_contour_dropdownbase_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpSmallButtonItem62
            // 
            this.talreDex_MpSmallButtonItem62.AccessibleName = "img_tissue_freehand_contour_mode";
            this.talreDex_MpSmallButtonItem62.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.freehand.contour.mode.png");
            this.talreDex_MpSmallButtonItem62.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem62.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem62.Name = "talreDex_MpSmallButtonItem62";
            this.talreDex_MpSmallButtonItem62.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem62.Tag = "img.tissue.freehand.contour.mode";
            this.talreDex_MpSmallButtonItem62.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_freehand_contour_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem62, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_freehand_contour_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_freehand_contour_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_freehand_contour_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // ovalContour
            // 
            this.ovalContour.AccessibleName = "img_tissue_oval_contour_mode";
            this.ovalContour.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.oval.contour.mode.png");
            this.ovalContour.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.ovalContour.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalContour.Name = "ovalContour";
            this.ovalContour.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalContour.Tag = "img.tissue.oval.contour.mode";
            this.ovalContour.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_oval_contour_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ovalContour, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_oval_contour_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_oval_contour_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_oval_contour_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // squareContour
            // 
            this.squareContour.AccessibleName = "img_tissue_square_contour_mode";
            this.squareContour.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.tissue.square.contour.mode.png");
            this.squareContour.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.squareContour.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.squareContour.Name = "squareContour";
            this.squareContour.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.squareContour.Tag = "img.tissue.square.contour.mode";
            this.squareContour.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_square_contour_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.squareContour, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_square_contour_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_square_contour_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_square_contour_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpRibbonBar32
            // 
            this.talreDex_MpRibbonBar32.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar32.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar32.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar32.AccessibleName = "bar_expand";
            this.talreDex_MpRibbonBar32.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar32.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar32.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar32.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar32.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar32.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar32.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar32.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar32.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer49});
            this.talreDex_MpRibbonBar32.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar32.Location = new System.Drawing.Point(601, 0);
            this.talreDex_MpRibbonBar32.Name = "talreDex_MpRibbonBar32";
            this.talreDex_MpRibbonBar32.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar32.Size = new System.Drawing.Size(41, 92);
            this.talreDex_MpRibbonBar32.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar32.TabIndex = 6;
            this.talreDex_MpRibbonBar32.Tag = "bar.expand";
            this.talreDex_MpRibbonBar32.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar32.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar32.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar32.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar32.Text = LNGM.LanguageSupport.Instance.GetString("bar_expand_text");
            // 
            // talreDex_MpItemContainer49
            // 
            this.talreDex_MpItemContainer49.AccessibleName = "talreDex_MpItemContainer49";
            this.talreDex_MpItemContainer49.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer49.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer49.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer49.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer49.MpMultiLine = false;
            this.talreDex_MpItemContainer49.Name = "talreDex_MpItemContainer49";
            this.talreDex_MpItemContainer49.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.expand,
            this.collapse});
            // 
            // expand
            // 
            this.expand.AccessibleName = "img_tissue_expand";
            this.expand.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.tissue.expand.png");
            this.expand.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.expand.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.expand.Name = "expand";
            this.expand.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.expand.Tag = "img.tissue.expand";
            this.expand.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_expand_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.expand, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_expand_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_expand_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_expand_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // collapse
            // 
            this.collapse.AccessibleName = "img_tissue_collapse";
            this.collapse.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.tissue.collapse.png");
            this.collapse.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.collapse.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.collapse.Name = "collapse";
            this.collapse.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.collapse.Tag = "img.tissue.collapse";
            this.collapse.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_collapse_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.collapse, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_collapse_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_collapse_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_collapse_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // talreDex_MpRibbonBar31
            // 
            this.talreDex_MpRibbonBar31.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar31.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar31.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar31.AccessibleName = "bar_connectivity";
            this.talreDex_MpRibbonBar31.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar31.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar31.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar31.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar31.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar31.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar31.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar31.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar31.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.seedPoint,
            this.outsidePoint,
            this.balloon,
            this.talreDex_MpLargeButtonItem95});
            this.talreDex_MpRibbonBar31.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar31.Location = new System.Drawing.Point(335, 0);
            this.talreDex_MpRibbonBar31.Name = "talreDex_MpRibbonBar31";
            this.talreDex_MpRibbonBar31.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar31.Size = new System.Drawing.Size(266, 92);
            this.talreDex_MpRibbonBar31.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar31.TabIndex = 5;
            this.talreDex_MpRibbonBar31.Tag = "bar.connectivity";
            this.talreDex_MpRibbonBar31.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar31.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar31.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar31.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar31.Text = LNGM.LanguageSupport.Instance.GetString("bar_connectivity_text");
            // 
            // seedPoint
            // 
            this.seedPoint.AccessibleName = "img_tissue_seed_point_mode";
            this.seedPoint.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.seed.point.mode.png");
            this.seedPoint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.seedPoint.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.seedPoint.Name = "seedPoint";
            this.seedPoint.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.seedPoint.SubItemsExpandWidth = 14;
            this.seedPoint.Tag = "img.tissue.seed.point.mode";
            this.seedPoint.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_seed_point_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.seedPoint, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_seed_point_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_seed_point_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_seed_point_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // outsidePoint
            // 
            this.outsidePoint.AccessibleName = "img_tissue_outside_point_mode";
            this.outsidePoint.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.outside.point.mode.png");
            this.outsidePoint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.outsidePoint.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.outsidePoint.Name = "outsidePoint";
            this.outsidePoint.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.outsidePoint.SubItemsExpandWidth = 14;
            this.outsidePoint.Tag = "img.tissue.outside.point.mode";
            this.outsidePoint.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_outside_point_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.outsidePoint, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_tissue_outside_point_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_outside_point_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_tissue_outside_point_mode_supertooltip_body"), null,null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // balloon
            // 
            this.balloon.AccessibleName = "img_tissue_balloon_mode";
            this.balloon.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.tissue.balloon.mode.png");
            this.balloon.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.balloon.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.balloon.Name = "balloon";
            this.balloon.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.balloon.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem60,
            this.talreDex_MpSmallButtonItem99});
            this.balloon.SubItemsExpandWidth = 14;
            this.balloon.Tag = "img.tissue.balloon.mode";
            this.balloon.Text = LNGM.LanguageSupport.Instance.GetString("img_tissue_balloon_mode_text");
        }
    }
}
