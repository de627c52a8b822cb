/*
 * Builds the ribbon, its two tab panels, bars and buttons, finishing in four later parts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace Talredex
{
    public partial class AERibbonContainer : WND_UserControl
    {
        /// <summary>
        /// All items are created first, because bars add items configured further down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AEPanelRibbonControl = new Talredex.WND_MpRibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.aeViewReportRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeViewCreateReportWithoutStudySubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeViewCloseRibbonBar = new Talredex.WND_MpRibbonBar();
            this.ViewAECLose = new Talredex.WND_MpLargeButtonItem();
            this.aeViewHomeRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeViewHome = new Talredex.WND_MpLargeButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.aeViewBurnRibbonBar = new Talredex.WND_MpRibbonBar();
            this.AELoadBar_Burn = new Talredex.WND_MpLargeButtonItem();
            this.aeBurn2 = new Talredex.WND_MpSmallButtonItem();
            this.aeBurnSignificantSeries2 = new Talredex.WND_MpSmallButtonItem();
            this.aeBurnerSelect2 = new Talredex.WND_MpSmallButtonItem();
            this.AEViewAssignToRibbonBar = new Talredex.WND_MpRibbonBar();
            this.viewTabAssignTo = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpItemContainer1 = new Talredex.WND_MpItemContainer();
            this.viewTabAlwaysAssignTo = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem4 = new Talredex.WND_MpMediumButtonItem();
            this.loadRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeViewEditReport = new Talredex.WND_MpLargeButtonItem();
            this.DictateReportSubItem = new Talredex.WND_MpSmallButtonItem();
            this.aeViewDictateReport = new Talredex.WND_MpLargeButtonItem();
            this.EditReportSubItem = new Talredex.WND_MpSmallButtonItem();
            this.aeLoadDropDown = new Talredex.WND_MpLargeButtonItem();
            this.aeViewloadBtn = new Talredex.WND_MpLargeButtonItem();
            this.LoadKeyImagesSubItem = new Talredex.WND_MpLargeButtonItem();
            this.LoadSigSeriesSubItem = new Talredex.WND_MpLargeButtonItem();
            this.LoadWithPresentationSubItem = new Talredex.WND_MpLargeButtonItem();
            this.LoadWithPresentationSharedSubItem = new DevComponents.DotNetBar.ButtonItem();
            this.aeLoadWorklistSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeLoadDictationWorklistSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aePushWorklistEnableSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aePushWorklistDisableSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeLoadWorklistWithPresentationSubItem = new Talredex.WND_MpLargeButtonItem();
            this.AELoadDicomTagsSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeViewLoadQuickVue = new Talredex.WND_MpLargeButtonItem();
            this.AELoadGlobalPriorsSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeViewReportsBtn = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSign = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignFinal = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignPreliminary = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignWetread = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignApproved = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignReviewed = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpItemContainer5 = new Talredex.WND_MpItemContainer();
            this.aeViewUpOneLevel = new Talredex.WND_MpMediumButtonItem();
            this.aeViewExplore = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpItemContainer7 = new Talredex.WND_MpItemContainer();
            this.aeViewOnlyMode = new Talredex.WND_MpMediumButtonItem();
            this.aeAnonymizedMode = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpItemContainer6 = new Talredex.WND_MpItemContainer();
            this.aeViewStickyNotes = new Talredex.WND_MpMediumButtonItem();
            this.aeViewStop = new Talredex.WND_MpLargeButtonItem();
            this.aeViewAutoRefreshOnstop = new Talredex.WND_MpSmallButtonItem();
            this.aeViewRefresh = new Talredex.WND_MpLargeButtonItem();
            this.aeViewAutoRefresh = new Talredex.WND_MpSmallButtonItem();
            this.aeViewFilterRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeWorklistSaveAsFolder = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistSetAsHome = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistRestFilter = new Talredex.WND_MpLargeButtonItem();
            this.aeSaveFolderChanges = new Talredex.WND_MpLargeButtonItem();
            this.aeViewDisplayRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeWorklistFieldChooser = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistResetView = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpItemContainer3 = new Talredex.WND_MpItemContainer();
            this.aeWorklistShowGridLines = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpMediumButtonItem2 = new Talredex.WND_MpMediumButtonItem();
            this.aeWorklistSaveAsDefault = new Talredex.WND_MpLargeButtonItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ae_manage_home_ribbon_bar = new Talredex.WND_MpRibbonBar();
            this.ae_manage_home = new Talredex.WND_MpLargeButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.wnD_MpRibbonBar1 = new Talredex.WND_MpRibbonBar();
            this.aeManageEditReport = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpSmallButtonItem1 = new Talredex.WND_MpSmallButtonItem();
            this.aeManageDictateReport = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpSmallButtonItem2 = new Talredex.WND_MpSmallButtonItem();
            this.aeManageloadBtn = new Talredex.WND_MpLargeButtonItem();
            this.aeManageLoad = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistLoadKeyImagesSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistLoadSegSeriesSubItem = new Talredex.WND_MpLargeButtonItem();
            this.aeWorklistLoadPresentationSubItem = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.aeLoadWorklistSubItem2 = new Talredex.WND_MpLargeButtonItem();
            this.aeLoadDictationWorklistSubItem2 = new Talredex.WND_MpLargeButtonItem();
            this.aewLoadWorklistWithPresentationSubItem = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem8 = new Talredex.WND_MpLargeButtonItem();
            this.aeManageLoadQuickVue = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem9 = new Talredex.WND_MpLargeButtonItem();
            this.aeViewReportsBtn2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSign2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignFinal2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignPreliminary2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignWetread2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignApproved2 = new Talredex.WND_MpLargeButtonItem();
            this.aeBatchSignReviewed2 = new Talredex.WND_MpLargeButtonItem();
            this.aeManageUpOneLevel = new Talredex.WND_MpItemContainer();
            this.wnD_MpMediumButtonItem1 = new Talredex.WND_MpMediumButtonItem();
            this.aeManageExplore = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpItemContainer19 = new Talredex.WND_MpItemContainer();
            this.aeViewOnlyMode2 = new Talredex.WND_MpMediumButtonItem();
            this.aeAnonymizedMode2 = new Talredex.WND_MpMediumButtonItem();
            this.wnD_MpItemContainer10 = new Talredex.WND_MpItemContainer();
            this.aeManageStickyNotes = new Talredex.WND_MpMediumButtonItem();
            this.aeManageStop = new Talredex.WND_MpLargeButtonItem();
            this.aeManageAutoRefreshOnstop = new Talredex.WND_MpSmallButtonItem();
            this.aeManageRefresh = new Talredex.WND_MpLargeButtonItem();
            this.aeManageAutoRefresh = new Talredex.WND_MpSmallButtonItem();
            this.aeManageAssignToRibbonBar = new Talredex.WND_MpRibbonBar();
            this.aeWorklistAssignToDoctor = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpItemContainer4 = new Talredex.WND_MpItemContainer();
            this.aeWorlistAlwaysAssignTo = new Talredex.WND_MpMediumButtonItem();
            this.aeAssignToMeManageRibbon = new Talredex.WND_MpMediumButtonItem();
            this.aeManageCloseRibbonBar = new Talredex.WND_MpRibbonBar();
            this.ManageAEClose = new Talredex.WND_MpLargeButtonItem();
            this.aeManageSpoolerRibbonBar = new Talredex.WND_MpRibbonBar();
            this.spooler = new Talredex.WND_MpLargeButtonItem();
            this.aeManagePushRibbonBar = new Talredex.WND_MpRibbonBar();
            this.PushToClient = new Talredex.WND_MpLargeButtonItem();
            this.ReceiveStudies = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpLargeButtonItem1 = new Talredex.WND_MpLargeButtonItem();
            this.wnD_MpItemContainer2 = new Talredex.WND_MpItemContainer();
            this.aeManageClearSelected = new Talredex.WND_MpMediumButtonItem();
            this.aeManageClearCache = new Talredex.WND_MpMediumButtonItem();
            this.aeManageSelectionRibbonBar = new Talredex.WND_MpRibbonBar();
            this.copy = new Talredex.WND_MpLargeButtonItem();
            this.delete = new Talredex.WND_MpLargeButtonItem();
            this.aeManageUnLock = new Talredex.WND_MpLargeButtonItem();
            this.aeManageMarkSigSeries = new Talredex.WND_MpLargeButtonItem();
            this.aeAssignToMeViewRibbon = new Talredex.WND_MpRibbonTabItem();
            this.aeManageRibbonTabItem = new Talredex.WND_MpRibbonTabItem();
            this.help = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem3 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonPrintHelp = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem4 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem5 = new Talredex.WND_MpSmallButtonItem();
            this.ae_generateSessionLog = new Talredex.WND_MpSmallButtonItem();
            this.ae_userWriteToLog = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem7 = new Talredex.WND_MpSmallButtonItem();
            this.office2007StartButton2 = new Talredex.WND_MpOffice2007StartButton();
            this.ae_sessions_btn = new Talredex.WND_MpMediumButtonItem();
            this.AEsessionsMenuButton = new DevComponents.DotNetBar.ButtonItem();
            this.ae_external_btn = new Talredex.WND_MpSmallButtonItem();
            this.AEApplicationsMenuBtn = new DevComponents.DotNetBar.ButtonItem();
            this.ae_userLockWorkstationBtn = new Talredex.WND_MpSmallButtonItem();
            this.ae_app_settings_btn = new Talredex.WND_MpSmallButtonItem();
            this.ae_client_tools_btn = new Talredex.WND_MpMediumButtonItem();
            this.ae_client_tools_dpRepair_btn = new Talredex.WND_MpMediumButtonItem();
            this.ae_client_tools_dictionaryMaintenace_btn = new Talredex.WND_MpMediumButtonItem();
            this.ae_client_tools_screenPrintCalibration_btn = new Talredex.WND_MpMediumButtonItem();
            this.ae_client_tools_logLevelUtility_btn = new Talredex.WND_MpMediumButtonItem();
            this.ae_exit_btn = new Talredex.WND_MpSmallButtonItem();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem3 = new DevComponents.DotNetBar.RibbonTabItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.AEPanelRibbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // AEPanelRibbonControl
            // 
            this.AEPanelRibbonControl.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.AEPanelRibbonControl.ImagesLarge = Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution);
            this.AEPanelRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AEPanelRibbonControl.CanCustomize = false;
            this.AEPanelRibbonControl.CaptionVisible = true;
            this.AEPanelRibbonControl.Controls.Add(this.ribbonPanel1);
            this.AEPanelRibbonControl.Controls.Add(this.ribbonPanel2);
            this.AEPanelRibbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.AEPanelRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeAssignToMeViewRibbon,
            this.aeManageRibbonTabItem,
            this.help});
            this.AEPanelRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.AEPanelRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.AEPanelRibbonControl.Name = "AEPanelRibbonControl";
            this.AEPanelRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.AEPanelRibbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton2});
            this.AEPanelRibbonControl.Size = new System.Drawing.Size(1446, 150);
            this.AEPanelRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.AEPanelRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.AEPanelRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.AEPanelRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.AEPanelRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.AEPanelRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.AEPanelRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.AEPanelRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.AEPanelRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.AEPanelRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.AEPanelRibbonControl.SystemText.QatDialogOkButton = "OK";
            this.AEPanelRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.AEPanelRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.AEPanelRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.AEPanelRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.AEPanelRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.AEPanelRibbonControl.TabGroupHeight = 14;
            this.AEPanelRibbonControl.TabIndex = 0;
            this.AEPanelRibbonControl.Text = "AEPanetRibbonControl";
            this.AEPanelRibbonControl.UseCustomizeDialog = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.ribbonPanel1.Controls.Add(this.aeViewReportRibbonBar);
            this.ribbonPanel1.Controls.Add(this.aeViewCloseRibbonBar);
            this.ribbonPanel1.Controls.Add(this.aeViewHomeRibbonBar);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Controls.Add(this.aeViewBurnRibbonBar);
            this.ribbonPanel1.Controls.Add(this.AEViewAssignToRibbonBar);
            this.ribbonPanel1.Controls.Add(this.loadRibbonBar);
            this.ribbonPanel1.Controls.Add(this.aeViewFilterRibbonBar);
            this.ribbonPanel1.Controls.Add(this.aeViewDisplayRibbonBar);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1446, 91);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // aeViewReportRibbonBar
            // 
            this.aeViewReportRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewReportRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewReportRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewReportRibbonBar.AccessibleName = "ae_reports_ribbon_bar";
            this.aeViewReportRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewReportRibbonBar.AutoOverflowEnabled = false;
            this.aeViewReportRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewReportRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewReportRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewReportRibbonBar.DragDropSupport = true;
            this.aeViewReportRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewCreateReportWithoutStudySubItem});
            this.aeViewReportRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.aeViewReportRibbonBar.Location = new System.Drawing.Point(606, 0);
            this.aeViewReportRibbonBar.Name = "aeViewReportRibbonBar";
            this.aeViewReportRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewReportRibbonBar.Size = new System.Drawing.Size(65, 89);
            this.aeViewReportRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.aeViewReportRibbonBar.TabIndex = 14;
            this.aeViewReportRibbonBar.Tag = "ae.reports.ribbon.bar";
            this.aeViewReportRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_reports_ribbon_bar_text");
            this.aeViewReportRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewReportRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // aeViewCreateReportWithoutStudySubItem
            // 
            this.aeViewCreateReportWithoutStudySubItem.AccessibleName = "ae_add_report";
            this.aeViewCreateReportWithoutStudySubItem.BeginGroup = true;
            this.aeViewCreateReportWithoutStudySubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.add.report.png");
            this.aeViewCreateReportWithoutStudySubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeViewCreateReportWithoutStudySubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewCreateReportWithoutStudySubItem.Name = "aeViewCreateReportWithoutStudySubItem";
            this.aeViewCreateReportWithoutStudySubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewCreateReportWithoutStudySubItem.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewCreateReportWithoutStudySubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_add_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_add_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_add_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeViewCreateReportWithoutStudySubItem.Tag = "ae.add.report";
            this.aeViewCreateReportWithoutStudySubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_add_report_text");
            // 
            // aeViewCloseRibbonBar
            // 
            this.aeViewCloseRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewCloseRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewCloseRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewCloseRibbonBar.AccessibleName = "ae_close_ribbon_bar";
            this.aeViewCloseRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewCloseRibbonBar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.aeViewCloseRibbonBar.AutoOverflowEnabled = false;
            this.aeViewCloseRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewCloseRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewCloseRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewCloseRibbonBar.DragDropSupport = true;
            this.aeViewCloseRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ViewAECLose});
            this.aeViewCloseRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.aeViewCloseRibbonBar.Location = new System.Drawing.Point(1309, 0);
            this.aeViewCloseRibbonBar.Name = "aeViewCloseRibbonBar";
            this.aeViewCloseRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewCloseRibbonBar.Size = new System.Drawing.Size(65, 89);
            this.aeViewCloseRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.aeViewCloseRibbonBar.TabIndex = 11;
            this.aeViewCloseRibbonBar.Tag = "ae.close.ribbon.bar";
            this.aeViewCloseRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_close_ribbon_bar_text");
            this.aeViewCloseRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewCloseRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ViewAECLose
            // 
            this.ViewAECLose.AccessibleName = "ae_close";
            this.ViewAECLose.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.close.png");
            this.ViewAECLose.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.ViewAECLose.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.ViewAECLose.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.ViewAECLose.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ViewAECLose.Name = "ViewAECLose";
            this.ViewAECLose.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.ViewAECLose.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.ViewAECLose, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_close_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_close_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_close_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.ViewAECLose.Tag = "ae.close";
            this.ViewAECLose.Text = LNGM.LanguageSupport.Instance.GetString("ae_close_text");
            // 
            // aeViewHomeRibbonBar
            // 
            this.aeViewHomeRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewHomeRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewHomeRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewHomeRibbonBar.AccessibleName = "ae_view_home_ribbon_bar";
            this.aeViewHomeRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewHomeRibbonBar.AutoOverflowEnabled = false;
            this.aeViewHomeRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewHomeRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewHomeRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewHomeRibbonBar.DragDropSupport = true;
            this.aeViewHomeRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewHome});
            this.aeViewHomeRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.aeViewHomeRibbonBar.Location = new System.Drawing.Point(539, 0);
            this.aeViewHomeRibbonBar.Name = "aeViewHomeRibbonBar";
            this.aeViewHomeRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewHomeRibbonBar.Size = new System.Drawing.Size(65, 89);
            this.aeViewHomeRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.aeViewHomeRibbonBar.TabIndex = 13;
            this.aeViewHomeRibbonBar.Tag = "ae.view.home.ribbon.bar";
            this.aeViewHomeRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_home_ribbon_bar_text");
            this.aeViewHomeRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewHomeRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // aeViewHome
            // 
            this.aeViewHome.AccessibleName = "ae_home";
            this.aeViewHome.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.home.png");
            this.aeViewHome.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeViewHome.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewHome.Name = "aeViewHome";
            this.aeViewHome.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewHome.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewHome, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_home_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_home_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_home_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeViewHome.Tag = "ae.home";
            this.aeViewHome.Text = LNGM.LanguageSupport.Instance.GetString("ae_home_text");
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.ribbonBar1.Location = new System.Drawing.Point(483, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(41, 88);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.ribbonBar1.TabIndex = 12;
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // aeViewBurnRibbonBar
            // 
            this.aeViewBurnRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.aeViewBurnRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.aeViewBurnRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.aeViewBurnRibbonBar.AccessibleName = "ae_view_burn_ribbon_bar";
            this.aeViewBurnRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.aeViewBurnRibbonBar.AutoOverflowEnabled = false;
            this.aeViewBurnRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewBurnRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewBurnRibbonBar.ContainerControlProcessDialogKey = true;
            this.aeViewBurnRibbonBar.DragDropSupport = true;
            this.aeViewBurnRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AELoadBar_Burn});
            this.aeViewBurnRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.aeViewBurnRibbonBar.Location = new System.Drawing.Point(673, 0);
            this.aeViewBurnRibbonBar.Name = "aeViewBurnRibbonBar";
            this.aeViewBurnRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewBurnRibbonBar.Size = new System.Drawing.Size(80, 89);
            this.aeViewBurnRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.aeViewBurnRibbonBar.TabIndex = 1;
            this.aeViewBurnRibbonBar.Tag = "ae.view.burn.ribbon.bar";
            this.aeViewBurnRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_burn_ribbon_bar_text");
            this.aeViewBurnRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aeViewBurnRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // AELoadBar_Burn
            // 
            this.AELoadBar_Burn.AccessibleName = "ae_burn";
            this.AELoadBar_Burn.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.burn.png");
            this.AELoadBar_Burn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.AELoadBar_Burn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.AELoadBar_Burn.Name = "AELoadBar_Burn";
            this.AELoadBar_Burn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.AELoadBar_Burn.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeBurn2,
            this.aeBurnSignificantSeries2,
            this.aeBurnerSelect2});
            this.AELoadBar_Burn.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.AELoadBar_Burn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_burn_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_burn_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_burn_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.AELoadBar_Burn.Tag = "ae.burn";
            this.AELoadBar_Burn.Text = LNGM.LanguageSupport.Instance.GetString("ae_burn_text");
            // 
            // aeBurn2
            // 
            this.aeBurn2.AccessibleName = "ae_burn";
            this.aeBurn2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.burn.png");
            this.aeBurn2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.aeBurn2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBurn2.Name = "aeBurn2";
            this.aeBurn2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeBurn2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_burn_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_burn_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_burn_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeBurn2.Tag = "ae.burn";
            this.aeBurn2.Text = LNGM.LanguageSupport.Instance.GetString("ae_burn_text");
            // 
            // aeBurnSignificantSeries2
            // 
            this.aeBurnSignificantSeries2.AccessibleName = "ae_burn_significant_series";
            this.aeBurnSignificantSeries2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.burn.significant.series.png");
            this.aeBurnSignificantSeries2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.aeBurnSignificantSeries2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBurnSignificantSeries2.Name = "aeBurnSignificantSeries2";
            this.aeBurnSignificantSeries2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBurnSignificantSeries2.Tag = "ae.burn.significant.series";
            this.aeBurnSignificantSeries2.Text = LNGM.LanguageSupport.Instance.GetString("ae_burn_significant_series_text");
            // 
            // aeBurnerSelect2
            // 
            this.aeBurnerSelect2.AccessibleName = "ae_select_burner";
            this.aeBurnerSelect2.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.select.burner.png");
            this.aeBurnerSelect2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.aeBurnerSelect2.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBurnerSelect2.Name = "aeBurnerSelect2";
            this.aeBurnerSelect2.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeBurnerSelect2.Tag = "ae.select.burner";
            this.aeBurnerSelect2.Text = LNGM.LanguageSupport.Instance.GetString("ae_select_burner_text");
            // 
            // AEViewAssignToRibbonBar
            // 
            this.AEViewAssignToRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.AEViewAssignToRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.AEViewAssignToRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.AEViewAssignToRibbonBar.AccessibleName = "ae_view_assignto_ribbon_bar";
            this.AEViewAssignToRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.AEViewAssignToRibbonBar.AutoOverflowEnabled = false;
            this.AEViewAssignToRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AEViewAssignToRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AEViewAssignToRibbonBar.ContainerControlProcessDialogKey = true;
            this.AEViewAssignToRibbonBar.DragDropSupport = true;
            this.AEViewAssignToRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewTabAssignTo,
            this.wnD_MpItemContainer1});
            this.AEViewAssignToRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.AEViewAssignToRibbonBar.Location = new System.Drawing.Point(1209, 0);
            this.AEViewAssignToRibbonBar.Name = "AEViewAssignToRibbonBar";
            this.AEViewAssignToRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.AEViewAssignToRibbonBar.Size = new System.Drawing.Size(98, 89);
            this.AEViewAssignToRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.AEViewAssignToRibbonBar.TabIndex = 10;
            this.AEViewAssignToRibbonBar.Tag = "ae.view.assignto.ribbon.bar";
            this.AEViewAssignToRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_view_assignto_ribbon_bar_text");
            this.AEViewAssignToRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.AEViewAssignToRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewTabAssignTo
            // 
            this.viewTabAssignTo.AccessibleName = "ae_assign_to_doctor";
            this.viewTabAssignTo.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.assign.to.doctor.png");
            this.viewTabAssignTo.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.viewTabAssignTo.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.viewTabAssignTo.Name = "viewTabAssignTo";
            this.viewTabAssignTo.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.viewTabAssignTo.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.viewTabAssignTo, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_assign_to_doctor_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_doctor_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_doctor_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.viewTabAssignTo.Tag = "ae.assign.to.doctor";
            this.viewTabAssignTo.Text = LNGM.LanguageSupport.Instance.GetString("ae_assign_to_doctor_text");
            // 
            // wnD_MpItemContainer1
            // 
            this.wnD_MpItemContainer1.AccessibleName = "wnD_MpItemContainer1";
            this.wnD_MpItemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer1.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer1.MpMultiLine = false;
            this.wnD_MpItemContainer1.Name = "wnD_MpItemContainer1";
            this.wnD_MpItemContainer1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpItemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.viewTabAlwaysAssignTo,
            this.wnD_MpMediumButtonItem4});
            this.wnD_MpItemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // viewTabAlwaysAssignTo
            // 
            this.viewTabAlwaysAssignTo.AccessibleName = "ae_always_assign_to";
            this.viewTabAlwaysAssignTo.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.always.assign.to.png");
            this.viewTabAlwaysAssignTo.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.viewTabAlwaysAssignTo.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.viewTabAlwaysAssignTo.Name = "viewTabAlwaysAssignTo";
            this.viewTabAlwaysAssignTo.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.viewTabAlwaysAssignTo, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_always_assign_to_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_always_assign_to_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_always_assign_to_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.viewTabAlwaysAssignTo.Tag = "ae.always.assign.to";
            this.viewTabAlwaysAssignTo.Text = LNGM.LanguageSupport.Instance.GetString("ae_always_assign_to_text");
            // 
            // wnD_MpMediumButtonItem4
            // 
            this.wnD_MpMediumButtonItem4.AccessibleName = "ae_assign_to_me";
            this.wnD_MpMediumButtonItem4.BeginGroup = true;
            this.wnD_MpMediumButtonItem4.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "ae.assign.to.me.png");
            this.wnD_MpMediumButtonItem4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem4.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.wnD_MpMediumButtonItem4.Name = "wnD_MpMediumButtonItem4";
            this.wnD_MpMediumButtonItem4.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem4, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_assign_to_me_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_me_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_assign_to_me_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem4.Tag = "ae.assign.to.me";
            this.wnD_MpMediumButtonItem4.Text = LNGM.LanguageSupport.Instance.GetString("ae_assign_to_me_text");
            this.wnD_MpMediumButtonItem4.Click += new System.EventHandler(this.wnD_MpMediumButtonItem4_Click);
            // 
            // loadRibbonBar
            // 
            this.loadRibbonBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.loadRibbonBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.loadRibbonBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.loadRibbonBar.AccessibleName = "ae_load_ribbon_bar";
            this.loadRibbonBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.loadRibbonBar.AutoOverflowEnabled = false;
            this.loadRibbonBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.loadRibbonBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.loadRibbonBar.ContainerControlProcessDialogKey = true;
            this.loadRibbonBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.loadRibbonBar.DragDropSupport = true;
            this.loadRibbonBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewEditReport,
            this.aeViewDictateReport,
            this.aeLoadDropDown,
            this.aeViewReportsBtn,
            this.aeBatchSign,
            this.wnD_MpItemContainer5,
            this.wnD_MpItemContainer7,
            this.wnD_MpItemContainer6,
            this.aeViewStop,
            this.aeViewRefresh});
            this.loadRibbonBar.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.loadRibbonBar.Location = new System.Drawing.Point(3, 0);
            this.loadRibbonBar.Name = "loadRibbonBar";
            this.loadRibbonBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.loadRibbonBar.Size = new System.Drawing.Size(480, 88);
            this.loadRibbonBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.loadRibbonBar.TabIndex = 0;
            this.loadRibbonBar.Tag = "ae.load.ribbon.bar";
            this.loadRibbonBar.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_ribbon_bar_text");
            this.loadRibbonBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.loadRibbonBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // aeViewEditReport
            // 
            this.aeViewEditReport.AccessibleName = "ae_edit_report";
            this.aeViewEditReport.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.edit.report.png");
            this.aeViewEditReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeViewEditReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewEditReport.Name = "aeViewEditReport";
            this.aeViewEditReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewEditReport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.DictateReportSubItem});
            this.aeViewEditReport.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewEditReport, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_edit_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeViewEditReport.Tag = "ae.edit.report";
            this.aeViewEditReport.Text = LNGM.LanguageSupport.Instance.GetString("ae_edit_report_text");
            // 
            // DictateReportSubItem
            // 
            this.DictateReportSubItem.AccessibleName = "ae_dictate_report_sub_item";
            this.DictateReportSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.DictateReportSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.DictateReportSubItem.Name = "DictateReportSubItem";
            this.DictateReportSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.DictateReportSubItem.Tag = "ae.dictate.report.sub.item";
            this.DictateReportSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_dictate_report_sub_item_text");
            this.DictateReportSubItem.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.dictate.report.sub.item.png");
            // 
            // aeViewDictateReport
            // 
            this.aeViewDictateReport.AccessibleName = "ae_dictate_report";
            this.aeViewDictateReport.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.dictate.report.png");
            this.aeViewDictateReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeViewDictateReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewDictateReport.Name = "aeViewDictateReport";
            this.aeViewDictateReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewDictateReport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.EditReportSubItem});
            this.aeViewDictateReport.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewDictateReport, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_dictate_report_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_dictate_report_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_dictate_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeViewDictateReport.Tag = "ae.dictate.report";
            this.aeViewDictateReport.Text = LNGM.LanguageSupport.Instance.GetString("ae_dictate_report_text");
            // 
            // EditReportSubItem
            // 
            this.EditReportSubItem.AccessibleName = "ae_edit_report_sub_item";
            this.EditReportSubItem.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "ae.edit.report.sub.item.png");
            this.EditReportSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.EditReportSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.EditReportSubItem.Name = "EditReportSubItem";
            this.EditReportSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.EditReportSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_edit_report_sub_item_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_sub_item_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_edit_report_sub_item_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.EditReportSubItem.Tag = "ae.edit.report.sub.item";
            this.EditReportSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_edit_report_sub_item_text");
            // 
            // aeLoadDropDown
            // 
            this.aeLoadDropDown.AccessibleName = "ae_load_dropdownbase";
            this.aeLoadDropDown.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.dropdownbase.png");
            this.aeLoadDropDown.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeLoadDropDown.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadDropDown.Name = "aeLoadDropDown";
            this.aeLoadDropDown.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeLoadDropDown.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.aeViewloadBtn,
            this.LoadKeyImagesSubItem,
            this.LoadSigSeriesSubItem,
            this.LoadWithPresentationSubItem,
            this.aeLoadWorklistSubItem,
            this.aeLoadDictationWorklistSubItem,
            this.aePushWorklistEnableSubItem,
            this.aePushWorklistDisableSubItem,
            this.aeLoadWorklistWithPresentationSubItem,
            this.AELoadDicomTagsSubItem,
            this.aeViewLoadQuickVue,
            this.AELoadGlobalPriorsSubItem});
            this.aeLoadDropDown.SubItemsExpandWidth = 14;
            this.aeLoadDropDown.Tag = "ae.load.dropdownbase";
            this.aeLoadDropDown.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_dropdownbase_text");
            // 
            // aeViewloadBtn
            // 
            this.aeViewloadBtn.AccessibleName = "ae_load";
            this.aeViewloadBtn.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.png");
            this.aeViewloadBtn.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.aeViewloadBtn.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.aeViewloadBtn.Name = "aeViewloadBtn";
            this.aeViewloadBtn.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.aeViewloadBtn, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.aeViewloadBtn.Tag = "ae.load";
            this.aeViewloadBtn.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_text");
            // 
            // LoadKeyImagesSubItem
            // 
            this.LoadKeyImagesSubItem.AccessibleName = "ae_load_key_images";
            this.LoadKeyImagesSubItem.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "ae.load.key.images.png");
            this.LoadKeyImagesSubItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.LoadKeyImagesSubItem.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.LoadKeyImagesSubItem.Name = "LoadKeyImagesSubItem";
            this.LoadKeyImagesSubItem.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.LoadKeyImagesSubItem, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("ae_load_key_images_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_key_images_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("ae_load_key_images_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.LoadKeyImagesSubItem.Tag = "ae.load.key.images";
            this.LoadKeyImagesSubItem.Text = LNGM.LanguageSupport.Instance.GetString("ae_load_key_images_text");
            // 
            // LoadSigSeriesSubItem
            // 
            this.LoadSigSeriesSubItem.AccessibleName = "ae_load_significant_series";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
