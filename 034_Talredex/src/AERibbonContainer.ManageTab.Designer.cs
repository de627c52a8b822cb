namespace Talredex
{
  using DevComponents.DotNetBar;

  using LNGM;

  using UPLib;

  public partial class AERibbonContainer : WND_UserControl
  {
  #region Methods

     private void InitializeComponentPart4()
     {
      this.aeManageAutoRefreshOnstop.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.aeManageAutoRefreshOnstop.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageAutoRefreshOnstop.Name = "aeManageAutoRefreshOnstop";
      this.aeManageAutoRefreshOnstop.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageAutoRefreshOnstop.Tag = "ae.auto.refresh";
      this.aeManageAutoRefreshOnstop.Text = LanguageSupport.Instance.GetString("ae_auto_refresh_text");
      this.aeManageAutoRefreshOnstop.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "ae.auto.refresh.png");
      //
      // aeManageRefresh
      //
      this.aeManageRefresh.AccessibleName = "ae_refresh";
      this.aeManageRefresh.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.refresh.png");
      this.aeManageRefresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.aeManageRefresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageRefresh.Name = "aeManageRefresh";
      this.aeManageRefresh.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageRefresh.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.aeManageAutoRefresh });
      this.aeManageRefresh.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageRefresh, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_refresh_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_refresh_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_refresh_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeManageRefresh.Tag = "ae.refresh";
      this.aeManageRefresh.Text = LNGM.LanguageSupport.Instance.GetString("ae_refresh_text");
      //
      // aeManageAutoRefresh
      //
      this.aeManageAutoRefresh.AccessibleName = "ae_auto_refresh";
      this.aeManageAutoRefresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.aeManageAutoRefresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageAutoRefresh.Name = "aeManageAutoRefresh";
      this.aeManageAutoRefresh.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageAutoRefresh.Tag = "ae.auto.refresh";
      this.aeManageAutoRefresh.Text = LNGM.LanguageSupport.Instance.GetString("ae_auto_refresh_text");
      this.aeManageAutoRefresh.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "ae.auto.refresh.png");
      //
      // aeManageAssignToRibbonBar
      //
      this.aeManageAssignToRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
      this.aeManageAssignToRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
      this.aeManageAssignToRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
      this.aeManageAssignToRibbonBar.AccessibleName = "ae_manage_assignto_ribbon_bar";
      this.aeManageAssignToRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.aeManageAssignToRibbonBar.AutoOverflowEnabled = false;
      this.aeManageAssignToRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageAssignToRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageAssignToRibbonBar.ContainerControlProcessDialogKey = true;
      this.aeManageAssignToRibbonBar.DragDropSupport = true;
      this.aeManageAssignToRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeWorklistAssignToDoctor,
            this.wnD_MpItemContainer4});
      this.aeManageAssignToRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.aeManageAssignToRibbonBar.Location = new System.Drawing.Point(1126, 0);
      this.aeManageAssignToRibbonBar.Name = "aeManageAssignToRibbonBar";
      this.aeManageAssignToRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageAssignToRibbonBar.Size = new System.Drawing.Size(98, 89);
      this.aeManageAssignToRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
      this.aeManageAssignToRibbonBar.TabIndex = 8;
      this.aeManageAssignToRibbonBar.Tag = "ae.manage.assignto.ribbon.bar";
      this.aeManageAssignToRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_manage_assignto_ribbon_bar_text");
      this.aeManageAssignToRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageAssignToRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // aeWorklistAssignToDoctor
      //
      this.aeWorklistAssignToDoctor.AccessibleDescription = "ae_assign_to_doctor";
      this.aeWorklistAssignToDoctor.AccessibleName = "ae_assign_to_doctor";
      this.aeWorklistAssignToDoctor.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.assign.to.doctor.png");
      this.aeWorklistAssignToDoctor.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.aeWorklistAssignToDoctor.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeWorklistAssignToDoctor.Name = "aeWorklistAssignToDoctor";
      this.aeWorklistAssignToDoctor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeWorklistAssignToDoctor.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorklistAssignToDoctor, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_assign_to_doctor_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_doctor_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_doctor_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeWorklistAssignToDoctor.Tag = "ae.assign.to.doctor";
      this.aeWorklistAssignToDoctor.Text = LNGM.LanguageSupport.Instance.GetString("ae_assign_to_doctor_text");
      //
      // wnD_MpItemContainer4
      //
      this.wnD_MpItemContainer4.AccessibleName = "wnD_MpItemContainer4";
      this.wnD_MpItemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.wnD_MpItemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.wnD_MpItemContainer4.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
      this.wnD_MpItemContainer4.MpMultiLine = false;
      this.wnD_MpItemContainer4.Name = "wnD_MpItemContainer4";
      this.wnD_MpItemContainer4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpItemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeWorlistAlwaysAssignTo,
            this.aeAssignToMeManageRibbon});
      this.wnD_MpItemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // aeWorlistAlwaysAssignTo
      //
      this.aeWorlistAlwaysAssignTo.AccessibleName = "ae_always_assign_to";
      this.aeWorlistAlwaysAssignTo.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.always.assign.to.png");
      this.aeWorlistAlwaysAssignTo.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.aeWorlistAlwaysAssignTo.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeWorlistAlwaysAssignTo.Name = "aeWorlistAlwaysAssignTo";
      this.aeWorlistAlwaysAssignTo.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeWorlistAlwaysAssignTo, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_always_assign_to_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_always_assign_to_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_always_assign_to_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeWorlistAlwaysAssignTo.Tag = "ae.always.assign.to";
      this.aeWorlistAlwaysAssignTo.Text = LNGM.LanguageSupport.Instance.GetString("ae_always_assign_to_text");
      //
      // aeAssignToMeManageRibbon
      //
      this.aeAssignToMeManageRibbon.AccessibleName = "ae_assign_to_me";
      this.aeAssignToMeManageRibbon.BeginGroup = true;
      this.aeAssignToMeManageRibbon.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.assign.to.me.png");
      this.aeAssignToMeManageRibbon.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.aeAssignToMeManageRibbon.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeAssignToMeManageRibbon.Name = "aeAssignToMeManageRibbon";
      this.aeAssignToMeManageRibbon.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeAssignToMeManageRibbon, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_assign_to_me_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_me_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_me_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeAssignToMeManageRibbon.Tag = "ae.assign.to.me";
      this.aeAssignToMeManageRibbon.Text = LNGM.LanguageSupport.Instance.GetString("ae_assign_to_me_text");
      //
      // aeManageCloseRibbonBar
      //
      this.aeManageCloseRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
      this.aeManageCloseRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
      this.aeManageCloseRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
      this.aeManageCloseRibbonBar.AccessibleName = "ae_close_ribbon_bar";
      this.aeManageCloseRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.aeManageCloseRibbonBar.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.aeManageCloseRibbonBar.AutoOverflowEnabled = false;
      this.aeManageCloseRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageCloseRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageCloseRibbonBar.ContainerControlProcessDialogKey = true;
      this.aeManageCloseRibbonBar.DragDropSupport = true;
      this.aeManageCloseRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ManageAEClose});
      this.aeManageCloseRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.aeManageCloseRibbonBar.Location = new System.Drawing.Point(1226, 0);
      this.aeManageCloseRibbonBar.Name = "aeManageCloseRibbonBar";
      this.aeManageCloseRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageCloseRibbonBar.Size = new System.Drawing.Size(65, 89);
      this.aeManageCloseRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
      this.aeManageCloseRibbonBar.TabIndex = 10;
      this.aeManageCloseRibbonBar.Tag = "ae.close.ribbon.bar";
      this.aeManageCloseRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_close_ribbon_bar_text");
      this.aeManageCloseRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageCloseRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // ManageAEClose
      //
      this.ManageAEClose.AccessibleName = "ae_close";
      this.ManageAEClose.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.close.png");
      this.ManageAEClose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.ManageAEClose.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ManageAEClose.Name = "ManageAEClose";
      this.ManageAEClose.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ManageAEClose.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.ManageAEClose, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_close_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_close_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_close_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.ManageAEClose.Tag = "ae.close";
      this.ManageAEClose.Text = LNGM.LanguageSupport.Instance.GetString("ae_close_text");
      //
      // aeManageSpoolerRibbonBar
      //
      this.aeManageSpoolerRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
      this.aeManageSpoolerRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
      this.aeManageSpoolerRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
      this.aeManageSpoolerRibbonBar.AccessibleName = "ae_spooler_ribbon_bar";
      this.aeManageSpoolerRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.aeManageSpoolerRibbonBar.AutoOverflowEnabled = false;
      this.aeManageSpoolerRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSpoolerRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSpoolerRibbonBar.ContainerControlProcessDialogKey = true;
      this.aeManageSpoolerRibbonBar.DragDropSupport = true;
      this.aeManageSpoolerRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.spooler});
      this.aeManageSpoolerRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.aeManageSpoolerRibbonBar.Location = new System.Drawing.Point(1059, 0);
      this.aeManageSpoolerRibbonBar.Name = "aeManageSpoolerRibbonBar";
      this.aeManageSpoolerRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageSpoolerRibbonBar.Size = new System.Drawing.Size(65, 89);
      this.aeManageSpoolerRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
      this.aeManageSpoolerRibbonBar.TabIndex = 6;
      this.aeManageSpoolerRibbonBar.Tag = "ae_spooler_ribbon_bar";
      this.aeManageSpoolerRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_spooler_ribbon_bar_text");
      this.aeManageSpoolerRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSpoolerRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // spooler
      //
      this.spooler.AccessibleName = "ae_spooler";
      this.spooler.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.spooler.png");
      this.spooler.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.spooler.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.spooler.Name = "spooler";
      this.spooler.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.spooler.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.spooler, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_spooler_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_spooler_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_spooler_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.spooler.Tag = "ae.spooler";
      this.spooler.Text = LNGM.LanguageSupport.Instance.GetString("ae_spooler_text");
      //
      // aeManagePushRibbonBar
      //
      this.aeManagePushRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
      this.aeManagePushRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
      this.aeManagePushRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
      this.aeManagePushRibbonBar.AccessibleName = "ae_push_ribbon_bar";
      this.aeManagePushRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.aeManagePushRibbonBar.AutoOverflowEnabled = false;
      this.aeManagePushRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManagePushRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManagePushRibbonBar.ContainerControlProcessDialogKey = true;
      this.aeManagePushRibbonBar.DragDropSupport = true;
      this.aeManagePushRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PushToClient,
            this.ReceiveStudies,
            this.wnD_MpLargeButtonItem1,
            this.wnD_MpItemContainer2});
      this.aeManagePushRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.aeManagePushRibbonBar.Location = new System.Drawing.Point(845, 0);
      this.aeManagePushRibbonBar.Name = "aeManagePushRibbonBar";
      this.aeManagePushRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManagePushRibbonBar.Size = new System.Drawing.Size(212, 89);
      this.aeManagePushRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
      this.aeManagePushRibbonBar.TabIndex = 6;
      this.aeManagePushRibbonBar.Tag = "ae.push.ribbon.bar";
      this.aeManagePushRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_push_ribbon_bar_text");
      this.aeManagePushRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManagePushRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // PushToClient
      //
      this.PushToClient.AccessibleName = "ae_push_to_client";
      this.PushToClient.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.push.to.client.png");
      this.PushToClient.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.PushToClient.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.PushToClient.Name = "PushToClient";
      this.PushToClient.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.PushToClient.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.PushToClient, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_push_to_client_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_to_client_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_push_to_client_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.PushToClient.Tag = "ae.push.to.client";
      this.PushToClient.Text = LNGM.LanguageSupport.Instance.GetString("ae_push_to_client_text");
      //
      // ReceiveStudies
      //
      this.ReceiveStudies.AccessibleName = "ae_receive_studies";
      this.ReceiveStudies.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.receive.studies.png");
      this.ReceiveStudies.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.ReceiveStudies.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ReceiveStudies.Name = "ReceiveStudies";
      this.ReceiveStudies.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ReceiveStudies.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.ReceiveStudies, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_receive_studies_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_receive_studies_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_receive_studies_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.ReceiveStudies.Tag = "ae.receive.studies";
      this.ReceiveStudies.Text = LNGM.LanguageSupport.Instance.GetString("ae_receive_studies_text");
      //
      // wnD_MpLargeButtonItem1
      //
      this.wnD_MpLargeButtonItem1.AccessibleName = "ae_receive_studies_ok";
      this.wnD_MpLargeButtonItem1.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.receive.studies.ok.png");
      this.wnD_MpLargeButtonItem1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.wnD_MpLargeButtonItem1.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpLargeButtonItem1.Name = "wnD_MpLargeButtonItem1";
      this.wnD_MpLargeButtonItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem1, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_receive_studies_ok_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_receive_studies_ok_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_receive_studies_ok_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpLargeButtonItem1.Tag = "ae.receive.studies.ok";
      this.wnD_MpLargeButtonItem1.Text = LNGM.LanguageSupport.Instance.GetString("ae_receive_studies_ok_text");
      //
      // wnD_MpItemContainer2
      //
      this.wnD_MpItemContainer2.AccessibleName = "wnD_MpItemContainer2";
      this.wnD_MpItemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.wnD_MpItemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
      this.wnD_MpItemContainer2.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
      this.wnD_MpItemContainer2.MpMultiLine = false;
      this.wnD_MpItemContainer2.Name = "wnD_MpItemContainer2";
      this.wnD_MpItemContainer2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpItemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeManageClearSelected,
            this.aeManageClearCache});
      this.wnD_MpItemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // aeManageClearSelected
      //
      this.aeManageClearSelected.AccessibleName = "ae_clear";
      this.aeManageClearSelected.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.clear.png");
      this.aeManageClearSelected.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.aeManageClearSelected.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageClearSelected.Name = "aeManageClearSelected";
      this.aeManageClearSelected.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageClearSelected, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_clear_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_clear_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_clear_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeManageClearSelected.Tag = "ae.clear";
      this.aeManageClearSelected.Text = LNGM.LanguageSupport.Instance.GetString("ae_clear_text");
      //
      // aeManageClearCache
      //
      this.aeManageClearCache.AccessibleName = "ae_clean_cache";
      this.aeManageClearCache.BeginGroup = true;
      this.aeManageClearCache.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "ae.clean.cache.png");
      this.aeManageClearCache.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.aeManageClearCache.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageClearCache.Name = "aeManageClearCache";
      this.aeManageClearCache.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageClearCache, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_clean_cache_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_clean_cache_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_clean_cache_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeManageClearCache.Tag = "ae.clean.cache";
      this.aeManageClearCache.Text = LNGM.LanguageSupport.Instance.GetString("ae_clean_cache_text");
      //
      // aeManageSelectionRibbonBar
      //
      this.aeManageSelectionRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
      this.aeManageSelectionRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
      this.aeManageSelectionRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
      this.aeManageSelectionRibbonBar.AccessibleName = "ae_selection_ribbon_bar";
      this.aeManageSelectionRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.aeManageSelectionRibbonBar.AutoOverflowEnabled = false;
      this.aeManageSelectionRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSelectionRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSelectionRibbonBar.ContainerControlProcessDialogKey = true;
      this.aeManageSelectionRibbonBar.DragDropSupport = true;
      this.aeManageSelectionRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.copy,
            this.delete,
            this.aeManageUnLock,
            this.aeManageMarkSigSeries});
      this.aeManageSelectionRibbonBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
      this.aeManageSelectionRibbonBar.Location = new System.Drawing.Point(607, 0);
      this.aeManageSelectionRibbonBar.Name = "aeManageSelectionRibbonBar";
      this.aeManageSelectionRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageSelectionRibbonBar.Size = new System.Drawing.Size(236, 89);
      this.aeManageSelectionRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
      this.aeManageSelectionRibbonBar.TabIndex = 2;
      this.aeManageSelectionRibbonBar.Tag = "ae.selection.ribbon.bar";
      this.aeManageSelectionRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_selection_ribbon_bar_text");
      this.aeManageSelectionRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.aeManageSelectionRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      //
      // copy
      //
      this.copy.AccessibleName = "ae_copy";
      this.copy.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.copy.png");
      this.copy.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.copy.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.copy.Name = "copy";
      this.copy.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.copy.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.copy, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_copy_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_copy_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_copy_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.copy.Tag = "ae.copy";
      this.copy.Text = LNGM.LanguageSupport.Instance.GetString("ae_copy_text");
      //
      // delete
      //
      this.delete.AccessibleName = "ae_delete";
      this.delete.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.delete.png");
      this.delete.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.delete.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.delete.Name = "delete";
      this.delete.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.delete.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.delete, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_delete_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_delete_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_delete_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.delete.Tag = "ae.delete";
      this.delete.Text = LNGM.LanguageSupport.Instance.GetString("ae_delete_text");
      //
      // aeManageUnLock
      //
      this.aeManageUnLock.AccessibleDescription = "ae_lock_unlock";
      this.aeManageUnLock.AccessibleName = "ae_lock_unlock";
      this.aeManageUnLock.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.lock.unlock.png");
      this.aeManageUnLock.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.aeManageUnLock.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageUnLock.Name = "aeManageUnLock";
      this.aeManageUnLock.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageUnLock.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageUnLock, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_lock_unlock_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_lock_unlock_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_lock_unlock_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeManageUnLock.Tag = "ae.lock.unlock";
      this.aeManageUnLock.Text = LNGM.LanguageSupport.Instance.GetString("ae_lock_unlock_text");
      //
      // aeManageMarkSigSeries
      //
      this.aeManageMarkSigSeries.AccessibleName = "ae_mark_significant_series";
      this.aeManageMarkSigSeries.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "ae.mark.significant.series.png");
      this.aeManageMarkSigSeries.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.aeManageMarkSigSeries.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageMarkSigSeries.Name = "aeManageMarkSigSeries";
      this.aeManageMarkSigSeries.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.aeManageMarkSigSeries.SubItemsExpandWidth = 14;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.aeManageMarkSigSeries, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_mark_significant_series_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_mark_significant_series_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_mark_significant_series_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.aeManageMarkSigSeries.Tag = "ae.mark.significant.series";
      this.aeManageMarkSigSeries.Text = LNGM.LanguageSupport.Instance.GetString("ae_mark_significant_series_text");
      //
      // aeAssignToMeViewRibbon
      //
      this.aeAssignToMeViewRibbon.AccessibleName = "ae_main_tab";
      this.aeAssignToMeViewRibbon.Checked = true;
      this.aeAssignToMeViewRibbon.Name = "aeAssignToMeViewRibbon";
      this.aeAssignToMeViewRibbon.Panel = this.ribbonPanel1;
      this.aeAssignToMeViewRibbon.Tag = "ae.main.tab&no.model";
      this.aeAssignToMeViewRibbon.Text = LNGM.LanguageSupport.Instance.GetString("ae_main_tab_text");
      this.aeAssignToMeViewRibbon.WndTabElement = null;
      //
      // aeManageRibbonTabItem
      //
      this.aeManageRibbonTabItem.AccessibleName = "ae_manage_tab";
      this.aeManageRibbonTabItem.Name = "aeManageRibbonTabItem";
      this.aeManageRibbonTabItem.Panel = this.ribbonPanel2;
      this.aeManageRibbonTabItem.Tag = "ae.manage.tab&no.model";
      this.aeManageRibbonTabItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_manage_tab_text");
      this.aeManageRibbonTabItem.WndTabElement = null;
      //
      // help
      //
      this.help.AccessibleName = "aeHelpTab";
      this.help.AutoExpandOnClick = true;
      this.help.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "aeHelpTab.png");
      this.help.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.help.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.help.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.help.Name = "help";
      this.help.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.help.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem3,
            this.wnD_MpSmallButtonPrintHelp,
            this.wnD_MpSmallButtonItem4,
            this.wnD_MpSmallButtonItem5,
            this.ae_generateSessionLog,
            this.ae_userWriteToLog,
            this.wnD_MpSmallButtonItem7});
      this.help.Tag = "aeHelpTab&no.model";
      this.help.Text = LNGM.LanguageSupport.Instance.GetString("aeHelpTab_text");
      //
      // wnD_MpSmallButtonItem3
      //
      this.wnD_MpSmallButtonItem3.AccessibleName = "scn_help_online";
      this.wnD_MpSmallButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.wnD_MpSmallButtonItem3.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpSmallButtonItem3.Name = "wnD_MpSmallButtonItem3";
      this.wnD_MpSmallButtonItem3.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_online_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_online_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_online_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpSmallButtonItem3.Tag = "scn.help.online";
      this.wnD_MpSmallButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_online_text");
      this.wnD_MpSmallButtonItem3.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.online.png");
      //
      // wnD_MpSmallButtonPrintHelp
      //
      this.wnD_MpSmallButtonPrintHelp.AccessibleName = "scn_help_print";
      this.wnD_MpSmallButtonPrintHelp.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.wnD_MpSmallButtonPrintHelp.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpSmallButtonPrintHelp.Name = "wnD_MpSmallButtonPrintHelp";
      this.wnD_MpSmallButtonPrintHelp.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonPrintHelp, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_print_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_print_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_print_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpSmallButtonPrintHelp.Tag = "scn.help.print";
      this.wnD_MpSmallButtonPrintHelp.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_print_text");
      this.wnD_MpSmallButtonPrintHelp.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.print.png");
      //
      // wnD_MpSmallButtonItem4
      //
      this.wnD_MpSmallButtonItem4.AccessibleName = "scn_help_qrc";
      this.wnD_MpSmallButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.wnD_MpSmallButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpSmallButtonItem4.Name = "wnD_MpSmallButtonItem4";
      this.wnD_MpSmallButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_qrc_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_qrc_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_qrc_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpSmallButtonItem4.Tag = "scn.help.qrc";
      this.wnD_MpSmallButtonItem4.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_qrc_text");
      //
      // wnD_MpSmallButtonItem5
      //
      this.wnD_MpSmallButtonItem5.AccessibleName = "scn_help_video_tutorials";
      this.wnD_MpSmallButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.wnD_MpSmallButtonItem5.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpSmallButtonItem5.Name = "wnD_MpSmallButtonItem5";
      this.wnD_MpSmallButtonItem5.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem5, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_video_tutorials_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_video_tutorials_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_video_tutorials_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpSmallButtonItem5.Tag = "scn.help.video.tutorials";
      this.wnD_MpSmallButtonItem5.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_video_tutorials_text");
      this.wnD_MpSmallButtonItem5.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.video.tutorials.png");
      //
      // ae_generateSessionLog
      //
      this.ae_generateSessionLog.AccessibleName = "scn_help_generate_session_log";
      this.ae_generateSessionLog.BeginGroup = true;
      this.ae_generateSessionLog.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.ae_generateSessionLog.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ae_generateSessionLog.Name = "ae_generateSessionLog";
      this.ae_generateSessionLog.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_generateSessionLog, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_generate_session_log_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_generate_session_log_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_generate_session_log_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.ae_generateSessionLog.Tag = "scn.help.generate.session.log";
      this.ae_generateSessionLog.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_generate_session_log_text");
      this.ae_generateSessionLog.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.generate.session.log.png");
      //
      // ae_userWriteToLog
      //
      this.ae_userWriteToLog.AccessibleName = "scn_help_user_write_to_log";
      this.ae_userWriteToLog.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.ae_userWriteToLog.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ae_userWriteToLog.Name = "ae_userWriteToLog";
      this.ae_userWriteToLog.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.ae_userWriteToLog, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_user_write_to_log_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_user_write_to_log_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_user_write_to_log_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.ae_userWriteToLog.Tag = "scn.help.user.write.to.log";
      this.ae_userWriteToLog.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_user_write_to_log_text");
      this.ae_userWriteToLog.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.user.write.to.log.png");
      //
      // wnD_MpSmallButtonItem7
      //
      this.wnD_MpSmallButtonItem7.AccessibleName = "scn_help_about";
      this.wnD_MpSmallButtonItem7.BeginGroup = true;
      this.wnD_MpSmallButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.wnD_MpSmallButtonItem7.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.wnD_MpSmallButtonItem7.Name = "wnD_MpSmallButtonItem7";
      this.wnD_MpSmallButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_help_about_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_about_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_help_about_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.wnD_MpSmallButtonItem7.Tag = "scn.help.about";
      this.wnD_MpSmallButtonItem7.Text = LNGM.LanguageSupport.Instance.GetString("scn_help_about_text");
      this.wnD_MpSmallButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "scn.help.about.png");
      //
      // office2007StartButton2
      //
      this.office2007StartButton2.AccessibleName = "ae_menu";
      this.office2007StartButton2.AutoExpandOnClick = true;
      this.office2007StartButton2.CanCustomize = false;
      this.office2007StartButton2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
      this.office2007StartButton2.ImageIndex = Wnd_UiServices.Instance.GetSemiLargeImageIndex(this.Resolution, "ae.menu.png");
      this.office2007StartButton2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
      this.office2007StartButton2.ImagePaddingHorizontal = 2;
      this.office2007StartButton2.ImagePaddingVertical = 2;
      this.office2007StartButton2.Name = "office2007StartButton2";
      this.office2007StartButton2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.office2007StartButton2.ShowSubItems = false;
      this.office2007StartButton2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ae_sessions_btn,
            this.ae_external_btn,
            this.ae_userLockWorkstationBtn,
            this.ae_app_settings_btn,
            this.ae_client_tools_btn,
            this.ae_exit_btn});
      this.m_userControlSuperTooltip.SetSuperTooltip(this.office2007StartButton2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_menu_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_menu_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_menu_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
      this.office2007StartButton2.Tag = "ae.menu";
      this.office2007StartButton2.Text = LNGM.LanguageSupport.Instance.GetString("ae_menu_text");
      //
      // ae_sessions_btn
      //
      this.ae_sessions_btn.AccessibleName = "scn_sessions_menu";
      this.ae_sessions_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
      this.ae_sessions_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ae_sessions_btn.Name = "ae_sessions_btn";
      this.ae_sessions_btn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
      this.ae_sessions_btn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AEsessionsMenuButton});
      this.ae_sessions_btn.Tag = "scn.sessions.menu";
      this.ae_sessions_btn.Text = LNGM.LanguageSupport.Instance.GetString("scn_sessions_menu_text");
      this.ae_sessions_btn.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sessions.menu.png");
      //
      // AEsessionsMenuButton
      //
      this.AEsessionsMenuButton.Name = "AEsessionsMenuButton";
      this.AEsessionsMenuButton.Tag = "#share#.scn.sessions.menu";
      this.AEsessionsMenuButton.Text = "Share";
      //
      // ae_external_btn
      //
      this.ae_external_btn.AccessibleName = "ae_exp_integration_btn_menu";
      this.ae_external_btn.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, this.GraphicContextType, "ae.exp.integration.btn.menu.png");
      this.ae_external_btn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
      this.ae_external_btn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
     }
    #endregion

  }
}
