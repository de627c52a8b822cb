using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using UPLib;
using AWINLib;
using WNDM;
using LNGM;

namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {
        private void InitializeComponentPart25() {
            // 
            // talreDex_MpItemContainer18
            // 
            this.talreDex_MpItemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer18.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer18.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer18.MpMultiLine = false;
            this.talreDex_MpItemContainer18.Name = "talreDex_MpItemContainer18";
            this.talreDex_MpItemContainer18.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer19,
            this.talreDex_MpItemContainer20});
            // 
            // talreDex_MpItemContainer19
            // 
            this.talreDex_MpItemContainer19.AccessibleName = "talreDex_MpItemContainer19";
            this.talreDex_MpItemContainer19.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer19.BeginGroup = true;
            this.talreDex_MpItemContainer19.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer19.MpMultiLine = false;
            this.talreDex_MpItemContainer19.Name = "talreDex_MpItemContainer19";
            this.talreDex_MpItemContainer19.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem114});
            // 
            // talreDex_MpMediumButtonItem114
            // 
            this.talreDex_MpMediumButtonItem114.AccessibleName = "img_3d_hide_show_frame";
            this.talreDex_MpMediumButtonItem114.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.hide.show.frame.png")));
            this.talreDex_MpMediumButtonItem114.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem114.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem114.Name = "talreDex_MpMediumButtonItem114";
            this.talreDex_MpMediumButtonItem114.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem114.Tag = "img.3d.hide.show.frame";
            this.talreDex_MpMediumButtonItem114.Text = LanguageSupport.Instance.GetString( "img_3d_hide_show_frame_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem114, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_hide_show_frame_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_hide_show_frame_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_hide_show_frame_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer20
            // 
            this.talreDex_MpItemContainer20.AccessibleName = "talreDex_MpItemContainer20";
            this.talreDex_MpItemContainer20.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer20.BeginGroup = true;
            this.talreDex_MpItemContainer20.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer20.MpMultiLine = false;
            this.talreDex_MpItemContainer20.Name = "talreDex_MpItemContainer20";
            this.talreDex_MpItemContainer20.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem144});
            // 
            // talreDex_MpMediumButtonItem144
            // 
            this.talreDex_MpMediumButtonItem144.AccessibleName = "img_3d_clip_screen";
            this.talreDex_MpMediumButtonItem144.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.clip.screen.png")));
            this.talreDex_MpMediumButtonItem144.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem144.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem144.Name = "talreDex_MpMediumButtonItem144";
            this.talreDex_MpMediumButtonItem144.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem144.Tag = "img.3d.clip.screen";
            this.talreDex_MpMediumButtonItem144.Text = LanguageSupport.Instance.GetString( "img_3d_clip_screen_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem144, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_clip_screen_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_clip_screen_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_clip_screen_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // a3DVoiBar
            // 
            this.a3DVoiBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.a3DVoiBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.a3DVoiBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.a3DVoiBar.AccessibleName = "bar_voi";
            this.a3DVoiBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.a3DVoiBar.AutoOverflowEnabled = false;
            this.a3DVoiBar.BackgroundMouseOverStyle.Class = "";
            this.a3DVoiBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVoiBar.BackgroundStyle.Class = "";
            this.a3DVoiBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVoiBar.ContainerControlProcessDialogKey = true;
            this.a3DVoiBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.a3DVoiBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.freeVoiPlus,
            this.freeVoiMinus,
            this.talreDex_MpItemContainer21,
            this.talreDex_MpItemContainer55});
            this.a3DVoiBar.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.a3DVoiBar.Location = new System.Drawing.Point(884, 0);
            this.a3DVoiBar.Name = "a3DVoiBar";
            this.a3DVoiBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DVoiBar.Size = new System.Drawing.Size(118, 92);
            this.a3DVoiBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.a3DVoiBar.TabIndex = 12;
            this.a3DVoiBar.Tag = "bar.voi";
            this.a3DVoiBar.Text = LanguageSupport.Instance.GetString( "bar_voi_text" );
            this.a3DVoiBar.TitleStyle.Class = "";
            this.a3DVoiBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVoiBar.TitleStyleMouseOver.Class = "";
            this.a3DVoiBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // freeVoiPlus
            // 
            this.freeVoiPlus.AccessibleName = "img_3d_voi_plus_general_dropdownbase";
            this.freeVoiPlus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.freeVoiPlus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freeVoiPlus.Name = "freeVoiPlus";
            this.freeVoiPlus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freeVoiPlus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem98,
            this.ovalVoiPlus,
            this.rectVoiPlus});
            this.freeVoiPlus.SubItemsExpandWidth = 14;
            this.freeVoiPlus.Tag = "img.3d.voi.plus.general.dropdownbase";
            this.freeVoiPlus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.plus.general.dropdownbase.png")));
            this.freeVoiPlus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_plus_general_dropdownbase_text" );
            // 
            // talreDex_MpLargeButtonItem98
            // 
            this.talreDex_MpLargeButtonItem98.AccessibleName = "img_3d_voi_free_plus_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem98.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.free.plus.dropdownitem.mode.png")));
            this.talreDex_MpLargeButtonItem98.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem98.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem98.Name = "talreDex_MpLargeButtonItem98";
            this.talreDex_MpLargeButtonItem98.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem98.Tag = "img.3d.voi.free.plus.dropdownitem.mode&force.show.without.model";
            this.talreDex_MpLargeButtonItem98.Text = LanguageSupport.Instance.GetString( "img_3d_voi_free_plus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem98, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_free_plus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_free_plus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_free_plus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ovalVoiPlus
            // 
            this.ovalVoiPlus.AccessibleName = "img_3d_voi_oval_plus_dropdownitem_mode";
            this.ovalVoiPlus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.oval.plus.dropdownitem.mode.png")));
            this.ovalVoiPlus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.ovalVoiPlus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalVoiPlus.Name = "ovalVoiPlus";
            this.ovalVoiPlus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalVoiPlus.Tag = "img.3d.voi.oval.plus.dropdownitem.mode&force.show.without.model";
            this.ovalVoiPlus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_oval_plus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ovalVoiPlus, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_oval_plus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_oval_plus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_oval_plus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // rectVoiPlus
            // 
            this.rectVoiPlus.AccessibleName = "img_3d_voi_rect_plus_dropdownitem_mode";
            this.rectVoiPlus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.rect.plus.dropdownitem.mode.png")));
            this.rectVoiPlus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.rectVoiPlus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.rectVoiPlus.Name = "rectVoiPlus";
            this.rectVoiPlus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.rectVoiPlus.Tag = "img.3d.voi.rect.plus.dropdownitem.mode&force.show.without.model";
            this.rectVoiPlus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_rect_plus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.rectVoiPlus, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_rect_plus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_rect_plus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_rect_plus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // freeVoiMinus
            // 
            this.freeVoiMinus.AccessibleName = "img_3d_voi_minus_general_dropdownbase";
            this.freeVoiMinus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.freeVoiMinus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freeVoiMinus.Name = "freeVoiMinus";
            this.freeVoiMinus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.freeVoiMinus.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem99,
            this.ovalVoiMinus,
            this.rectVoiMinus});
            this.freeVoiMinus.SubItemsExpandWidth = 14;
            this.freeVoiMinus.Tag = "img.3d.voi.minus.general.dropdownbase";
            this.freeVoiMinus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.minus.general.dropdownbase.png")));
            this.freeVoiMinus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_minus_general_dropdownbase_text" );
            // 
            // talreDex_MpLargeButtonItem99
            // 
            this.talreDex_MpLargeButtonItem99.AccessibleName = "img_3d_voi_free_minus_dropdownitem_mode";
            this.talreDex_MpLargeButtonItem99.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.free.minus.dropdownitem.mode.png")));
            this.talreDex_MpLargeButtonItem99.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem99.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem99.Name = "talreDex_MpLargeButtonItem99";
            this.talreDex_MpLargeButtonItem99.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem99.Tag = "img.3d.voi.free.minus.dropdownitem.mode&force.show.without.model";
            this.talreDex_MpLargeButtonItem99.Text = LanguageSupport.Instance.GetString( "img_3d_voi_free_minus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem99, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_free_minus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_free_minus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_free_minus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ovalVoiMinus
            // 
            this.ovalVoiMinus.AccessibleName = "img_3d_voi_oval_minus_dropdownitem_mode";
            this.ovalVoiMinus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.oval.minus.dropdownitem.mode.png")));
            this.ovalVoiMinus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.ovalVoiMinus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalVoiMinus.Name = "ovalVoiMinus";
            this.ovalVoiMinus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ovalVoiMinus.Tag = "img.3d.voi.oval.minus.dropdownitem.mode&force.show.without.model";
            this.ovalVoiMinus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_oval_minus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ovalVoiMinus, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_oval_minus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_oval_minus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_oval_minus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // rectVoiMinus
            // 
            this.rectVoiMinus.AccessibleName = "img_3d_voi_rect_minus_dropdownitem_mode";
            this.rectVoiMinus.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.voi.rect.minus.dropdownitem.mode.png")));
            this.rectVoiMinus.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.rectVoiMinus.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.rectVoiMinus.Name = "rectVoiMinus";
            this.rectVoiMinus.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.rectVoiMinus.Tag = "img.3d.voi.rect.minus.dropdownitem.mode&force.show.without.model";
            this.rectVoiMinus.Text = LanguageSupport.Instance.GetString( "img_3d_voi_rect_minus_dropdownitem_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.rectVoiMinus, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_rect_minus_dropdownitem_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_rect_minus_dropdownitem_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_rect_minus_dropdownitem_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer21
            // 
            this.talreDex_MpItemContainer21.AccessibleName = "talreDex_MpItemContainer21";
            this.talreDex_MpItemContainer21.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer21.BeginGroup = true;
            this.talreDex_MpItemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer21.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer21.MpMultiLine = false;
            this.talreDex_MpItemContainer21.Name = "talreDex_MpItemContainer21";
            this.talreDex_MpItemContainer21.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.saveVoi,
            this.resetVoiButton});
            // 
            // saveVoi
            // 
            this.saveVoi.AccessibleName = "img_3d_voi_save";
            this.saveVoi.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.voi.save.png")));
            this.saveVoi.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.saveVoi.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.saveVoi.Name = "saveVoi";
            this.saveVoi.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.saveVoi.Tag = "img.3d.voi.save";
            this.saveVoi.Text = LanguageSupport.Instance.GetString( "img_3d_voi_save_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.saveVoi, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_save_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_save_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_save_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // resetVoiButton
            // 
            this.resetVoiButton.AccessibleName = "img_3d_voi_reset";
            this.resetVoiButton.BeginGroup = true;
            this.resetVoiButton.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.voi.reset.png")));
            this.resetVoiButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.resetVoiButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetVoiButton.Name = "resetVoiButton";
            this.resetVoiButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetVoiButton.Tag = "img.3d.voi.reset";
            this.resetVoiButton.Text = LanguageSupport.Instance.GetString( "img_3d_voi_reset_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.resetVoiButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_reset_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_reset_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_reset_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer55
            // 
            this.talreDex_MpItemContainer55.AccessibleName = "talreDex_MpItemContainer55";
            this.talreDex_MpItemContainer55.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer55.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer55.BeginGroup = true;
            this.talreDex_MpItemContainer55.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer55.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer55.MpMultiLine = false;
            this.talreDex_MpItemContainer55.Name = "talreDex_MpItemContainer55";
            this.talreDex_MpItemContainer55.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer55.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.undoLastVoiButton,
            this.redoLastVoiButton});
            // 
            // undoLastVoiButton
            // 
            this.undoLastVoiButton.AccessibleName = "img_3d_voi_undo";
            this.undoLastVoiButton.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.voi.undo.png")));
            this.undoLastVoiButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.undoLastVoiButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.undoLastVoiButton.Name = "undoLastVoiButton";
            this.undoLastVoiButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.undoLastVoiButton.Tag = "img.3d.voi.undo";
            this.undoLastVoiButton.Text = LanguageSupport.Instance.GetString( "img_3d_voi_undo_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.undoLastVoiButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_undo_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_undo_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_undo_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // redoLastVoiButton
            // 
            this.redoLastVoiButton.AccessibleName = "img_3d_voi_redo";
            this.redoLastVoiButton.BeginGroup = true;
            this.redoLastVoiButton.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.voi.redo.png")));
            this.redoLastVoiButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.redoLastVoiButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.redoLastVoiButton.Name = "redoLastVoiButton";
            this.redoLastVoiButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.redoLastVoiButton.Tag = "img.3d.voi.redo";
            this.redoLastVoiButton.Text = LanguageSupport.Instance.GetString( "img_3d_voi_redo_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.redoLastVoiButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_voi_redo_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_redo_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_voi_redo_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // a3DSegmentationToolsBar
            // 
            this.a3DSegmentationToolsBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.a3DSegmentationToolsBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.a3DSegmentationToolsBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.a3DSegmentationToolsBar.AccessibleName = "bar_segmentation";
            this.a3DSegmentationToolsBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.a3DSegmentationToolsBar.AutoOverflowEnabled = false;
            this.a3DSegmentationToolsBar.BackgroundMouseOverStyle.Class = "";
            this.a3DSegmentationToolsBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DSegmentationToolsBar.BackgroundStyle.Class = "";
            this.a3DSegmentationToolsBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DSegmentationToolsBar.ContainerControlProcessDialogKey = true;
            this.a3DSegmentationToolsBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.a3DSegmentationToolsBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem14,
            this.a3DBoneRemoval,
            this.a3DBedRemovalButton,
            this.a3DTissueDefinition});
            this.a3DSegmentationToolsBar.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.a3DSegmentationToolsBar.Location = new System.Drawing.Point(618, 0);
            this.a3DSegmentationToolsBar.Name = "a3DSegmentationToolsBar";
            this.a3DSegmentationToolsBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DSegmentationToolsBar.Size = new System.Drawing.Size(266, 92);
            this.a3DSegmentationToolsBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.a3DSegmentationToolsBar.TabIndex = 9;
            this.a3DSegmentationToolsBar.Tag = "bar.segmentation";
            this.a3DSegmentationToolsBar.Text = LanguageSupport.Instance.GetString( "bar_segmentation_text" );
            this.a3DSegmentationToolsBar.TitleStyle.Class = "";
            this.a3DSegmentationToolsBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DSegmentationToolsBar.TitleStyleMouseOver.Class = "";
            this.a3DSegmentationToolsBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem14
            // 
            this.talreDex_MpLargeButtonItem14.AccessibleName = "img_3d_remove_cage";
            this.talreDex_MpLargeButtonItem14.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.remove.cage.png")));
            this.talreDex_MpLargeButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem14.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem14.Name = "talreDex_MpLargeButtonItem14";
            this.talreDex_MpLargeButtonItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem14.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem14.Tag = "img.3d.remove.cage&no.text";
            this.talreDex_MpLargeButtonItem14.Visible = false;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_remove_cage_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_remove_cage_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_remove_cage_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // a3DBoneRemoval
            // 
            this.a3DBoneRemoval.AccessibleName = "img_3d_bone_remove_general";
            this.a3DBoneRemoval.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.bone.remove.general.png")));
            this.a3DBoneRemoval.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.a3DBoneRemoval.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DBoneRemoval.Name = "a3DBoneRemoval";
            this.a3DBoneRemoval.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DBoneRemoval.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem140,
            this.talreDex_MpLabelItem4,
            this.talreDex_MpMediumButtonItem119,
            this.talreDex_MpMediumButtonItem120,
            this.removeResidualBones,
            this.talreDex_MpMediumButtonItem121});
            this.a3DBoneRemoval.SubItemsExpandWidth = 14;
            this.a3DBoneRemoval.Tag = "img.3d.bone.remove.general&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.a3DBoneRemoval, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_remove_general_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_general_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_general_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem140
            // 
            this.talreDex_MpMediumButtonItem140.AccessibleName = "img_3d_bone_remove_general";
            this.talreDex_MpMediumButtonItem140.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.bone.remove.general.png")));
            this.talreDex_MpMediumButtonItem140.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem140.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem140.Name = "talreDex_MpMediumButtonItem140";
            this.talreDex_MpMediumButtonItem140.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem140.Tag = "img.3d.bone.remove.general";
            this.talreDex_MpMediumButtonItem140.Text = LanguageSupport.Instance.GetString( "img_3d_bone_remove_general_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem140, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_remove_general_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_general_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_general_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpLabelItem4
            // 
            this.talreDex_MpLabelItem4.AccessibleName = "img_3d_bone_remove_tools_label";
            this.talreDex_MpLabelItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem4.Name = "talreDex_MpLabelItem4";
            this.talreDex_MpLabelItem4.PaddingBottom = 1;
            this.talreDex_MpLabelItem4.PaddingLeft = 10;
            this.talreDex_MpLabelItem4.PaddingTop = 1;
            this.talreDex_MpLabelItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem4.Tag = "img.3d.bone.remove.tools.label";
            this.talreDex_MpLabelItem4.Text = LanguageSupport.Instance.GetString( "img_3d_bone_remove_tools_label_text" );
            this.talreDex_MpLabelItem4.ImageIndex = ((int)(Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "img.3d.bone.remove.tools.label.png")));
            // 
            // talreDex_MpMediumButtonItem119
            // 
            this.talreDex_MpMediumButtonItem119.AccessibleName = "img_3d_bone_remove_fragment_mode";
            this.talreDex_MpMediumButtonItem119.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.bone.remove.fragment.mode.png")));
            this.talreDex_MpMediumButtonItem119.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem119.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem119.Name = "talreDex_MpMediumButtonItem119";
            this.talreDex_MpMediumButtonItem119.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem119.Tag = "img.3d.bone.remove.fragment.mode";
            this.talreDex_MpMediumButtonItem119.Text = LanguageSupport.Instance.GetString( "img_3d_bone_remove_fragment_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem119, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_remove_fragment_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_fragment_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_fragment_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem120
            // 
            this.talreDex_MpMediumButtonItem120.AccessibleName = "img_3d_bone_restore_removed_vessels_mode";
            this.talreDex_MpMediumButtonItem120.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.bone.restore.removed.vessels.mode.png")));
            this.talreDex_MpMediumButtonItem120.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem120.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem120.Name = "talreDex_MpMediumButtonItem120";
            this.talreDex_MpMediumButtonItem120.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem120.Tag = "img.3d.bone.restore.removed.vessels.mode";
            this.talreDex_MpMediumButtonItem120.Text = LanguageSupport.Instance.GetString( "img_3d_bone_restore_removed_vessels_mode_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem120, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_restore_removed_vessels_mode_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_restore_removed_vessels_mode_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_restore_removed_vessels_mode_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // removeResidualBones
            // 
            this.removeResidualBones.AccessibleName = "img_3d_bone_remove_residuals";
            this.removeResidualBones.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.bone.remove.residuals.png")));
            this.removeResidualBones.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.removeResidualBones.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.removeResidualBones.Name = "removeResidualBones";
            this.removeResidualBones.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.removeResidualBones.Tag = "img.3d.bone.remove.residuals";
            this.removeResidualBones.Text = LanguageSupport.Instance.GetString( "img_3d_bone_remove_residuals_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.removeResidualBones, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_remove_residuals_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_residuals_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_remove_residuals_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem121
            // 
            this.talreDex_MpMediumButtonItem121.AccessibleName = "img_3d_bone_undo_last_correction";
            this.talreDex_MpMediumButtonItem121.ImageIndex = ((int)(Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.3d.bone.undo.last.correction.png")));
            this.talreDex_MpMediumButtonItem121.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem121.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem121.Name = "talreDex_MpMediumButtonItem121";
            this.talreDex_MpMediumButtonItem121.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem121.Tag = "img.3d.bone.undo.last.correction";
            this.talreDex_MpMediumButtonItem121.Text = LanguageSupport.Instance.GetString( "img_3d_bone_undo_last_correction_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem121, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bone_undo_last_correction_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_undo_last_correction_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bone_undo_last_correction_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // a3DBedRemovalButton
            // 
            this.a3DBedRemovalButton.AccessibleName = "img_3d_bed_remove";
            this.a3DBedRemovalButton.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.bed.remove.png")));
            this.a3DBedRemovalButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.a3DBedRemovalButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DBedRemovalButton.Name = "a3DBedRemovalButton";
            this.a3DBedRemovalButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DBedRemovalButton.SubItemsExpandWidth = 14;
            this.a3DBedRemovalButton.Tag = "img.3d.bed.remove";
            this.a3DBedRemovalButton.Text = LanguageSupport.Instance.GetString( "img_3d_bed_remove_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.a3DBedRemovalButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_bed_remove_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bed_remove_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_bed_remove_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // a3DTissueDefinition
            // 
            this.a3DTissueDefinition.AccessibleName = "img_3d_tissue_define_new";
            this.a3DTissueDefinition.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.3d.tissue.define.new.png")));
            this.a3DTissueDefinition.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.a3DTissueDefinition.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DTissueDefinition.Name = "a3DTissueDefinition";
            this.a3DTissueDefinition.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DTissueDefinition.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem97,
            this.talreDex_MpSmallButtonItem115,
            this.talreDex_MpSmallButtonItem140,
            this.talreDex_MpSmallButtonItem98});
            this.a3DTissueDefinition.SubItemsExpandWidth = 14;
            this.a3DTissueDefinition.Tag = "img.3d.tissue.define.new";
            this.a3DTissueDefinition.Text = LanguageSupport.Instance.GetString( "img_3d_tissue_define_new_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.a3DTissueDefinition, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_tissue_define_new_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_define_new_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_define_new_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem97
            // 
            this.talreDex_MpSmallButtonItem97.AccessibleName = "img_3d_tissue_define_new";
            this.talreDex_MpSmallButtonItem97.ImageIndex = ((int)(Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3d.tissue.define.new.png")));
            this.talreDex_MpSmallButtonItem97.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem97.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem97.Name = "talreDex_MpSmallButtonItem97";
            this.talreDex_MpSmallButtonItem97.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem97.Tag = "img.3d.tissue.define.new";
            this.talreDex_MpSmallButtonItem97.Text = LanguageSupport.Instance.GetString( "img_3d_tissue_define_new_text" );
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem97, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_tissue_define_new_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_define_new_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_define_new_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem115
            // 
            this.talreDex_MpSmallButtonItem115.AccessibleName = "img_3d_tissue_hide_all";
            this.talreDex_MpSmallButtonItem115.BeginGroup = true;
            this.talreDex_MpSmallButtonItem115.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem115.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem115.Name = "talreDex_MpSmallButtonItem115";
            this.talreDex_MpSmallButtonItem115.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem115.Tag = "img.3d.tissue.hide.all";
            this.talreDex_MpSmallButtonItem115.Text = LanguageSupport.Instance.GetString( "img_3d_tissue_hide_all_text" );
            this.talreDex_MpSmallButtonItem115.ImageIndex = ((int)(Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3d.tissue.hide.all.png")));
            // 
            // talreDex_MpSmallButtonItem140
            // 
            this.talreDex_MpSmallButtonItem140.AccessibleName = "img_3d_tissue_measurements";
            this.talreDex_MpSmallButtonItem140.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem140.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem140.Name = "talreDex_MpSmallButtonItem140";
            this.talreDex_MpSmallButtonItem140.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem140.Tag = "img.3d.tissue.measurements";
            this.talreDex_MpSmallButtonItem140.Text = LanguageSupport.Instance.GetString( "img_3d_tissue_measurements_text" );
            this.talreDex_MpSmallButtonItem140.ImageIndex = ((int)(Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3d.tissue.measurements.png")));
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem140, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString( "img_3d_tissue_measurements_tooltip" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_measurements_supertooltip_footer" ), LanguageSupport.Instance.GetSuperTooltipString( "img_3d_tissue_measurements_supertooltip_body" ), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpSmallButtonItem98
            // 
            this.talreDex_MpSmallButtonItem98.AccessibleName = "img_3d_tissue_edit";
            this.talreDex_MpSmallButtonItem98.BeginGroup = true;
            this.talreDex_MpSmallButtonItem98.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem98.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem98.Name = "talreDex_MpSmallButtonItem98";
            this.talreDex_MpSmallButtonItem98.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem98.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem98});
            this.talreDex_MpSmallButtonItem98.Tag = "img.3d.tissue.edit";
            this.talreDex_MpSmallButtonItem98.Text = LanguageSupport.Instance.GetString( "img_3d_tissue_edit_text" );
            this.talreDex_MpSmallButtonItem98.ImageIndex = ((int)(Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.3d.tissue.edit.png")));
            // 
            // buttonItem98
            // 
            this.buttonItem98.AccessibleName = "img_3d_tissue_edit";
            this.buttonItem98.Name = "buttonItem98";
            this.buttonItem98.Tag = "#share#.img.3d.tissue.edit";
            this.buttonItem98.Text = "Shared";
            // 
            // a3DVolumeRenderBar
            // 
            this.a3DVolumeRenderBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.a3DVolumeRenderBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.a3DVolumeRenderBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.a3DVolumeRenderBar.AccessibleName = "bar_volr";
            this.a3DVolumeRenderBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.a3DVolumeRenderBar.AutoOverflowEnabled = false;
            this.a3DVolumeRenderBar.BackgroundMouseOverStyle.Class = "";
            this.a3DVolumeRenderBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVolumeRenderBar.BackgroundStyle.Class = "";
            this.a3DVolumeRenderBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVolumeRenderBar.ContainerControlProcessDialogKey = true;
            this.a3DVolumeRenderBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.a3DVolumeRenderBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.a3DVolumeRendering});
            this.a3DVolumeRenderBar.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.a3DVolumeRenderBar.Location = new System.Drawing.Point(538, 0);
            this.a3DVolumeRenderBar.Name = "a3DVolumeRenderBar";
            this.a3DVolumeRenderBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DVolumeRenderBar.Size = new System.Drawing.Size(80, 92);
            this.a3DVolumeRenderBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.a3DVolumeRenderBar.TabIndex = 11;
            this.a3DVolumeRenderBar.Tag = "bar.volr";
            this.a3DVolumeRenderBar.Text = LanguageSupport.Instance.GetString( "bar_volr_text" );
            this.a3DVolumeRenderBar.TitleStyle.Class = "";
            this.a3DVolumeRenderBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.a3DVolumeRenderBar.TitleStyleMouseOver.Class = "";
            this.a3DVolumeRenderBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // a3DVolumeRendering
            // 
            this.a3DVolumeRendering.AccessibleName = "img_volr_protocol";
            this.a3DVolumeRendering.ImageIndex = ((int)(Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "img.volr.protocol.png")));
            this.a3DVolumeRendering.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.a3DVolumeRendering.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DVolumeRendering.Name = "a3DVolumeRendering";
            this.a3DVolumeRendering.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.a3DVolumeRendering.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLabelItem3,
            this.talreDex_MpSmallButtonItem57,
            this.talreDex_MpSmallButtonItem73,
            this.talreDex_MpLabelItem13,
            this.talreDex_MpSmallButtonItem87,
            this.talreDex_MpSmallButtonItem88,
            this.talreDex_MpSmallButtonItem89});
            this.a3DVolumeRendering.SubItemsExpandWidth = 14;
            this.a3DVolumeRendering.Tag = "img.volr.protocol";
            this.a3DVolumeRendering.Text = LanguageSupport.Instance.GetString( "img_volr_protocol_text" );
        }
    }
}
