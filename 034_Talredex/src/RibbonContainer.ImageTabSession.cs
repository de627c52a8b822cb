namespace Talredex
{
    using System.Runtime.Remoting;
    using System.Windows.Forms;
    using WNDM;
    using DevComponents.DotNetBar;
    using System.Drawing;
    using System.Collections.Generic;
    using UPLib;
    using UILib;
    using CFGLib;
    using System.Web;
    using LNGM;


    /// <summary>
    /// ribbon container for the ribbon layout of WNDF
    /// </summary>
    public partial class RibbonContainer : WND_UserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Das InitializeComponent darf nicht innerhalb einer unterteilten Methode geteilt werden!
        /// </summary>
        private void InitializeComponentPart11()
        {
            this.talreDex_MpItemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageShutter,
            this.resetAll});
            this.imageShutter.AccessibleName = "img_general_shutter";
            this.imageShutter.BeginGroup = true;
            this.imageShutter.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.shutter.png");
            this.imageShutter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageShutter.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageShutter.Name = "imageShutter";
            this.imageShutter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageShutter.Tag = "img.general.shutter";
            this.imageShutter.Text = LanguageSupport.Instance.GetString("img_general_shutter_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.imageShutter, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_shutter_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.resetAll.AccessibleName = "img_general_reset_all";
            this.resetAll.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "img.general.reset.all.png");
            this.resetAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.resetAll.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetAll.Name = "resetAll";
            this.resetAll.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.resetAll.Tag = "img.general.reset.all";
            this.resetAll.Text = LanguageSupport.Instance.GetString("img_general_reset_all_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.resetAll, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_general_reset_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // scnSep
            this.scnSep.AutoOverflowEnabled = false;
            this.scnSep.AutoSizeItems = false;
            this.scnSep.BackgroundMouseOverStyle.Class = "";
            this.scnSep.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnSep.BackgroundStyle.Class = "";
            this.scnSep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnSep.ContainerControlProcessDialogKey = true;
            this.scnSep.Dock = System.Windows.Forms.DockStyle.Left;
            this.scnSep.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.scnSep.Location = new System.Drawing.Point(294, 0);
            this.scnSep.Name = "scnSep";
            this.scnSep.Size = new System.Drawing.Size(41, 92);
            this.scnSep.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.scnSep.TabIndex = 3;
            this.scnSep.Text = "ribbonBar43";
            this.scnSep.TitleStyle.Class = "";
            this.scnSep.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnSep.TitleStyleMouseOver.Class = "";
            this.scnSep.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnSep.TitleVisible = false;
            // scnRibbonBar
            this.scnRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.scnRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.scnRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.scnRibbonBar.AccessibleName = "scn_bar";
            this.scnRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.scnRibbonBar.AutoOverflowEnabled = false;
            this.scnRibbonBar.BackColor = System.Drawing.SystemColors.Control;
            this.scnRibbonBar.BackgroundMouseOverStyle.Class = "";
            this.scnRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnRibbonBar.BackgroundStyle.Class = "";
            this.scnRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnRibbonBar.ContainerControlProcessDialogKey = true;
            this.scnRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.scnRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.confirmButton,
            this.dismissButton,
            this.pma,
            this.reportContainer,
            this.talreDex_MpItemContainer1});
            this.scnRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.scnRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.scnRibbonBar.Name = "scnRibbonBar";
            this.scnRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.scnRibbonBar.Size = new System.Drawing.Size(291, 92);
            this.scnRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.scnRibbonBar.TabIndex = 2;
            this.scnRibbonBar.Tag = "scn.bar";
            this.scnRibbonBar.Text = LanguageSupport.Instance.GetString("scn_bar_text");
            this.scnRibbonBar.TitleStyle.Class = "";
            this.scnRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.scnRibbonBar.TitleStyleMouseOver.Class = "";
            this.scnRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.confirmButton.AccessibleName = "scn_confirm";
            this.confirmButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.confirmButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.confirmButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.confirmButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.confirmButton.Name = "confirmButton";
            this.confirmButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.confirmButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem1,
            this.talreDex_MpSmallButtonItem30,
            this.talreDex_MpSmallButtonItem111,
            this.talredex_AssignTo,
            this.talreDex_MpSmallButtonItem6,
            this.talreDex_MpSmallButtonItem82,
            this.talreDex_MpSmallButtonItem8,
            this.talreDex_MpLabelItem22,
            this.talreDex_MpSmallButtonItem148});
            this.confirmButton.SubItemsExpandWidth = 14;
            this.confirmButton.Tag = "scn.confirm&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.confirmButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem1.AccessibleName = "scn_mark_as_stat";
            this.talreDex_MpSmallButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem1.Name = "talreDex_MpSmallButtonItem1";
            this.talreDex_MpSmallButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem1.Tag = "scn.mark.as.stat";
            this.talreDex_MpSmallButtonItem1.Text = LanguageSupport.Instance.GetString("scn_mark_as_stat_text");
            this.talreDex_MpSmallButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.mark.as.stat.png");
            this.talreDex_MpSmallButtonItem30.AccessibleName = "scn_save_key_images";
            this.talreDex_MpSmallButtonItem30.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem30.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem30.Name = "talreDex_MpSmallButtonItem30";
            this.talreDex_MpSmallButtonItem30.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem30.Tag = "scn.save.key.images";
            this.talreDex_MpSmallButtonItem30.Text = LanguageSupport.Instance.GetString("scn_save_key_images_text");
            this.talreDex_MpSmallButtonItem30.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.save.key.images.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem30, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_save_key_images_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_save_key_images_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_save_key_images_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem111.AccessibleName = "img_save_bookmarks";
            this.talreDex_MpSmallButtonItem111.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem111.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem111.Name = "talreDex_MpSmallButtonItem111";
            this.talreDex_MpSmallButtonItem111.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem111.Tag = "img.save.bookmarks";
            this.talreDex_MpSmallButtonItem111.Text = LanguageSupport.Instance.GetString("img_save_bookmarks_text");
            this.talreDex_MpSmallButtonItem111.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.save.bookmarks.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem111, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_save_bookmarks_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_save_bookmarks_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_save_bookmarks_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talredex_AssignTo.AccessibleName = "scn_assign_to";
            this.talredex_AssignTo.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talredex_AssignTo.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talredex_AssignTo.Name = "talredex_AssignTo";
            this.talredex_AssignTo.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talredex_AssignTo.Tag = "scn.assign.to";
            this.talredex_AssignTo.Text = LanguageSupport.Instance.GetString("scn_assign_to_text");
            this.talredex_AssignTo.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.assign.to.png");
            this.talreDex_MpSmallButtonItem6.AccessibleName = "scn_direct_sign";
            this.talreDex_MpSmallButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem6.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem6.Name = "talreDex_MpSmallButtonItem6";
            this.talreDex_MpSmallButtonItem6.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem6.Tag = "scn.direct.sign";
            this.talreDex_MpSmallButtonItem6.Text = LanguageSupport.Instance.GetString("scn_direct_sign_text");
            this.talreDex_MpSmallButtonItem6.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.direct.sign.png");
            this.talreDex_MpSmallButtonItem82.AccessibleName = "scn_direct_transcribe";
            this.talreDex_MpSmallButtonItem82.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem82.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem82.Name = "talreDex_MpSmallButtonItem82";
            this.talreDex_MpSmallButtonItem82.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem82.Tag = "scn.direct.transcribe";
            this.talreDex_MpSmallButtonItem82.Text = LanguageSupport.Instance.GetString("scn_direct_transcribe_text");
            this.talreDex_MpSmallButtonItem82.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.direct.transcribe.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem82, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_direct_transcribe_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_direct_transcribe_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_direct_transcribe_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem8.AccessibleName = "scn_preliminary_sign";
            this.talreDex_MpSmallButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem8.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem8.Name = "talreDex_MpSmallButtonItem8";
            this.talreDex_MpSmallButtonItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem8.Tag = "scn.preliminary.sign";
            this.talreDex_MpSmallButtonItem8.Text = LanguageSupport.Instance.GetString("scn_preliminary_sign_text");
            this.talreDex_MpSmallButtonItem8.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.preliminary.sign.png");
            this.talreDex_MpLabelItem22.AccessibleName = "scn_confirm_worklist_label";
            this.talreDex_MpLabelItem22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem22.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem22.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem22.Name = "talreDex_MpLabelItem22";
            this.talreDex_MpLabelItem22.PaddingBottom = 1;
            this.talreDex_MpLabelItem22.PaddingLeft = 10;
            this.talreDex_MpLabelItem22.PaddingTop = 1;
            this.talreDex_MpLabelItem22.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem22.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem22.Tag = "scn.confirm.worklist.label";
            this.talreDex_MpLabelItem22.Text = LanguageSupport.Instance.GetString("scn_confirm_worklist_label_text");
            this.talreDex_MpLabelItem22.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "scn.confirm.worklist.label.png");
            this.talreDex_MpSmallButtonItem148.AccessibleName = "scn_confirm_end";
            this.talreDex_MpSmallButtonItem148.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem148.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem148.Name = "talreDex_MpSmallButtonItem148";
            this.talreDex_MpSmallButtonItem148.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem148.Tag = "scn.confirm.end";
            this.talreDex_MpSmallButtonItem148.Text = LanguageSupport.Instance.GetString("scn_confirm_end_text");
            this.talreDex_MpSmallButtonItem148.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.confirm.end.png");
            this.dismissButton.AccessibleName = "scn_dismiss";
            this.dismissButton.BeginGroup = true;
            this.dismissButton.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.dismissButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.dismissButton.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.dismissButton.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dismissButton.Name = "dismissButton";
            this.dismissButton.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.dismissButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem2,
            this.talreDex_MpSmallButtonItem31,
            this.talreDex_MpSmallButtonItem86,
            this.talreDex_MpSmallButtonItem32,
            this.talreDex_MpLabelItem21,
            this.talreDex_MpSmallButtonItem147});
            this.dismissButton.SubItemsExpandWidth = 14;
            this.dismissButton.Tag = "scn.dismiss&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.dismissButton, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem2.AccessibleName = "scn_mark_as_stat";
            this.talreDex_MpSmallButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem2.Name = "talreDex_MpSmallButtonItem2";
            this.talreDex_MpSmallButtonItem2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem2.Tag = "scn.mark.as.stat";
            this.talreDex_MpSmallButtonItem2.Text = LanguageSupport.Instance.GetString("scn_mark_as_stat_text");
            this.talreDex_MpSmallButtonItem2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.mark.as.stat.png");
            this.talreDex_MpSmallButtonItem31.AccessibleName = "scn_save_key_images";
            this.talreDex_MpSmallButtonItem31.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem31.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem31.Name = "talreDex_MpSmallButtonItem31";
            this.talreDex_MpSmallButtonItem31.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem31.Tag = "scn.save.key.images";
            this.talreDex_MpSmallButtonItem31.Text = LanguageSupport.Instance.GetString("scn_save_key_images_text");
            this.talreDex_MpSmallButtonItem31.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.save.key.images.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem31, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_save_key_images_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_save_key_images_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_save_key_images_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem86.AccessibleName = "img_save_bookmarks";
            this.talreDex_MpSmallButtonItem86.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem86.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem86.Name = "talreDex_MpSmallButtonItem86";
            this.talreDex_MpSmallButtonItem86.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem86.Tag = "img.save.bookmarks";
            this.talreDex_MpSmallButtonItem86.Text = LanguageSupport.Instance.GetString("img_save_bookmarks_text");
            this.talreDex_MpSmallButtonItem86.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "img.save.bookmarks.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem86, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("img_save_bookmarks_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("img_save_bookmarks_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("img_save_bookmarks_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem32.AccessibleName = "scn_hold";
            this.talreDex_MpSmallButtonItem32.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem32.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem32.Name = "talreDex_MpSmallButtonItem32";
            this.talreDex_MpSmallButtonItem32.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem32.Tag = "scn.hold";
            this.talreDex_MpSmallButtonItem32.Text = LanguageSupport.Instance.GetString("scn_hold_text");
            this.talreDex_MpSmallButtonItem32.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.hold.png");
            this.talreDex_MpLabelItem21.AccessibleName = "scn_dismiss_worklist_label";
            this.talreDex_MpLabelItem21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem21.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem21.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem21.Name = "talreDex_MpLabelItem21";
            this.talreDex_MpLabelItem21.PaddingBottom = 1;
            this.talreDex_MpLabelItem21.PaddingLeft = 10;
            this.talreDex_MpLabelItem21.PaddingTop = 1;
            this.talreDex_MpLabelItem21.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem21.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem21.Tag = "scn.dismiss.worklist.label";
            this.talreDex_MpLabelItem21.Text = LanguageSupport.Instance.GetString("scn_dismiss_worklist_label_text");
            this.talreDex_MpLabelItem21.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "scn.dismiss.worklist.label.png");
            this.talreDex_MpSmallButtonItem147.AccessibleName = "scn_dismiss_end";
            this.talreDex_MpSmallButtonItem147.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem147.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem147.Name = "talreDex_MpSmallButtonItem147";
            this.talreDex_MpSmallButtonItem147.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem147.Tag = "scn.dismiss.end";
            this.talreDex_MpSmallButtonItem147.Text = LanguageSupport.Instance.GetString("scn_dismiss_end_text");
            this.talreDex_MpSmallButtonItem147.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.dismiss.end.png");
            this.pma.AccessibleName = "scn_pma";
            this.pma.BeginGroup = true;
            this.pma.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.pma.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.pma.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.pma.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.pma.Name = "pma";
            this.pma.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.pma.SubItemsExpandWidth = 14;
            this.pma.Tag = "scn.pma&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.pma, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_pma_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.reportContainer.AccessibleName = "reportContainer";
            this.reportContainer.BackgroundStyle.Class = "";
            this.reportContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.reportContainer.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.reportContainer.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.reportContainer.MpMultiLine = false;
            this.reportContainer.Name = "reportContainer";
            this.reportContainer.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.reportContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem83,
            this.talreDex_MpMediumButtonItem54});
            this.talreDex_MpMediumButtonItem83.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem83.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem83.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem83.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem83.Name = "talreDex_MpMediumButtonItem83";
            this.talreDex_MpMediumButtonItem83.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem83.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem83.Text = LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem83, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpMediumButtonItem54.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem54.BeginGroup = true;
            this.talreDex_MpMediumButtonItem54.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem54.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem54.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem54.Name = "talreDex_MpMediumButtonItem54";
            this.talreDex_MpMediumButtonItem54.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem54.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem54.Text = LanguageSupport.Instance.GetString("scn_load_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem54, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpItemContainer1.AccessibleName = "talreDex_MpItemContainer1";
            this.talreDex_MpItemContainer1.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer1.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer1.MpMultiLine = false;
            this.talreDex_MpItemContainer1.Name = "talreDex_MpItemContainer1";
            this.talreDex_MpItemContainer1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer69,
            this.talreDex_MpMediumButtonItem55});
            this.talreDex_MpItemContainer69.AccessibleName = "talreDex_MpItemContainer69";
            this.talreDex_MpItemContainer69.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer69.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer69.MpButtonsSize = ImageListContainer.eLogicButtonsSize.LARGE;
            this.talreDex_MpItemContainer69.MpMultiLine = false;
            this.talreDex_MpItemContainer69.Name = "talreDex_MpItemContainer69";
            this.talreDex_MpItemContainer69.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer69.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem171,
            this.talreDex_MpMediumButtonItem81});
            this.talreDex_MpMediumButtonItem171.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem171.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem171.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem171.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem171.Name = "talreDex_MpMediumButtonItem171";
            this.talreDex_MpMediumButtonItem171.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem171.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem171.Text = LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem171, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpMediumButtonItem81.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem81.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem81.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem81.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem81.Name = "talreDex_MpMediumButtonItem81";
            this.talreDex_MpMediumButtonItem81.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem81.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem22,
            this.talreDex_MpSmallButtonItem23});
            this.talreDex_MpMediumButtonItem81.Tag = "scn.dictate.dropdownbase&no.text";
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem81, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem22.AccessibleName = "scn_dictate_dropdownitem";
            this.talreDex_MpSmallButtonItem22.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.dictate.dropdownitem.png");
            this.talreDex_MpSmallButtonItem22.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem22.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem22.Name = "talreDex_MpSmallButtonItem22";
            this.talreDex_MpSmallButtonItem22.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem22.Tag = "scn.dictate.dropdownitem";
            this.talreDex_MpSmallButtonItem22.Text = LanguageSupport.Instance.GetString("scn_dictate_dropdownitem_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem22, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpSmallButtonItem23.AccessibleName = "scn_dictate_multiple_studies_dropdownitem";
            this.talreDex_MpSmallButtonItem23.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.dictate.multiple.studies.dropdownitem.png");
            this.talreDex_MpSmallButtonItem23.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem23.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem23.Name = "talreDex_MpSmallButtonItem23";
            this.talreDex_MpSmallButtonItem23.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem23.Tag = "scn.dictate.multiple.studies.dropdownitem";
            this.talreDex_MpSmallButtonItem23.Text = LanguageSupport.Instance.GetString("scn_dictate_multiple_studies_dropdownitem_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem23, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_dictate_multiple_studies_dropdownitem_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_multiple_studies_dropdownitem_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_multiple_studies_dropdownitem_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpMediumButtonItem55.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem55.BeginGroup = true;
            this.talreDex_MpMediumButtonItem55.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
            this.talreDex_MpMediumButtonItem55.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem55.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem55.Name = "talreDex_MpMediumButtonItem55";
            this.talreDex_MpMediumButtonItem55.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem55.Tag = "scn.report";
            this.talreDex_MpMediumButtonItem55.Text = LanguageSupport.Instance.GetString("scn_report_text");
            m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem55, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            // ribbonPanel2
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel2.Controls.Add(this.layoutDPBar);
            this.ribbonPanel2.Controls.Add(this.MutliSeriesRibbonBar);
            this.ribbonPanel2.Controls.Add(this.talreDex_MpRibbonBar18);
            this.ribbonPanel2.Controls.Add(this.ribbonBar2);
            this.ribbonPanel2.Controls.Add(this.talreDex_MpRibbonBar46);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel2.Style.Class = "";
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.Class = "";
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.Class = "";
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 4;
            this.ribbonPanel2.Visible = false;
            // layoutDPBar
            this.layoutDPBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.layoutDPBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.layoutDPBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.layoutDPBar.AccessibleName = "scn_layout_ddp_bar";
            this.layoutDPBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.layoutDPBar.AutoOverflowEnabled = false;
            this.layoutDPBar.BackgroundMouseOverStyle.Class = "";
            this.layoutDPBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.layoutDPBar.BackgroundStyle.Class = "";
            this.layoutDPBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.layoutDPBar.ContainerControlProcessDialogKey = true;
            this.layoutDPBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.layoutDPBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.layoutDP,
            this.talreDex_MpItemContainer38});
            this.layoutDPBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.layoutDPBar.Location = new System.Drawing.Point(1117, 0);
            this.layoutDPBar.Name = "layoutDPBar";
            this.layoutDPBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutDPBar.Size = new System.Drawing.Size(143, 92);
            this.layoutDPBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.layoutDPBar.TabIndex = 16;
            this.layoutDPBar.Tag = "scn.layout.ddp.bar";
            this.layoutDPBar.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_bar_text");
            this.layoutDPBar.TitleStyle.Class = "";
            this.layoutDPBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.layoutDPBar.TitleStyleMouseOver.Class = "";
            this.layoutDPBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.layoutDP.AccessibleName = "scn_layout_ddp_list";
            this.layoutDP.AutoExpandOnClick = true;
            this.layoutDP.FixedSize = new System.Drawing.Size(100, 0);
            this.layoutDP.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.layoutDP.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutDP.Name = "layoutDP";
            this.layoutDP.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutDP.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLabelItem14,
            this.layoutSaveAsDP,
            this.layoutOpenDPEditor,
            this.layoutReapplyOriginalDP,
            this.availablePresentations,
            this.layoutSavePresentation,
            this.layoutDeletePresentation,
            this.labelItem32,
            this.labelItem33,
            this.layoutAdditionalDPs});
            this.layoutDP.SubItemsExpandWidth = 14;
            this.layoutDP.Tag = "scn.layout.ddp.list&cut.text.word.wrap";
            this.layoutDP.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_list_text");
            this.layoutDP.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.layout.ddp.list.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.layoutDP, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_layout_ddp_list_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_list_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_list_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.talreDex_MpLabelItem14.AccessibleName = "scn_layout_ddp_displayprotocols";
            this.talreDex_MpLabelItem14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.talreDex_MpLabelItem14.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.talreDex_MpLabelItem14.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.talreDex_MpLabelItem14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.talreDex_MpLabelItem14.Name = "talreDex_MpLabelItem14";
            this.talreDex_MpLabelItem14.PaddingBottom = 1;
            this.talreDex_MpLabelItem14.PaddingLeft = 10;
            this.talreDex_MpLabelItem14.PaddingTop = 1;
            this.talreDex_MpLabelItem14.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLabelItem14.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.talreDex_MpLabelItem14.Tag = "scn.layout.ddp.displayprotocols";
            this.talreDex_MpLabelItem14.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_displayprotocols_text");
            this.talreDex_MpLabelItem14.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "scn.layout.ddp.displayprotocols.png");
            this.layoutSaveAsDP.AccessibleName = "scn_layout_ddp_saveAs";
            this.layoutSaveAsDP.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.layoutSaveAsDP.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutSaveAsDP.Name = "layoutSaveAsDP";
            this.layoutSaveAsDP.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutSaveAsDP.Tag = "scn.layout.ddp.saveAs";
            this.layoutSaveAsDP.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_saveAs_text");
            this.layoutSaveAsDP.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.layout.ddp.saveAs.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.layoutSaveAsDP, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_layout_ddp_saveAs_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_saveAs_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_saveAs_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.layoutOpenDPEditor.AccessibleName = "scn_layout_ddp_openDPEditor";
            this.layoutOpenDPEditor.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.layoutOpenDPEditor.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutOpenDPEditor.Name = "layoutOpenDPEditor";
            this.layoutOpenDPEditor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutOpenDPEditor.Tag = "scn.layout.ddp.openDPEditor";
            this.layoutOpenDPEditor.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_openDPEditor_text");
            this.layoutOpenDPEditor.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.layout.ddp.openDPEditor.png");
            this.layoutReapplyOriginalDP.AccessibleName = "scn_layout_ddp_reapplyOriginal";
            this.layoutReapplyOriginalDP.BeginGroup = true;
            this.layoutReapplyOriginalDP.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.layoutReapplyOriginalDP.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutReapplyOriginalDP.Name = "layoutReapplyOriginalDP";
            this.layoutReapplyOriginalDP.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.layoutReapplyOriginalDP.Tag = "scn.layout.ddp.reapplyOriginal";
            this.layoutReapplyOriginalDP.Text = LanguageSupport.Instance.GetString("scn_layout_ddp_reapplyOriginal_text");
            this.layoutReapplyOriginalDP.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.layout.ddp.reapplyOriginal.png");
            m_userControlSuperTooltip.SetSuperTooltip(this.layoutReapplyOriginalDP, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("scn_layout_ddp_reapplyOriginal_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_reapplyOriginal_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("scn_layout_ddp_reapplyOriginal_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Yellow));
            this.availablePresentations.AccessibleName = "scn_layout_presentation_list";
            this.availablePresentations.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.availablePresentations.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.availablePresentations.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.availablePresentations.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.availablePresentations.Name = "availablePresentations";
            this.availablePresentations.PaddingBottom = 1;
            this.availablePresentations.PaddingLeft = 10;
            this.availablePresentations.PaddingTop = 1;
            this.availablePresentations.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.availablePresentations.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.availablePresentations.Tag = "scn.layout.presentation.list";
            this.availablePresentations.Text = LanguageSupport.Instance.GetString("scn_layout_presentation_list_text");
            this.availablePresentations.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "scn.layout.presentation.list.png");
            this.layoutSavePresentation.AccessibleName = "scn_layout_presentation_save";
        }
        #endregion
    }
}
