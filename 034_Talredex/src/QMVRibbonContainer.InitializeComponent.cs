using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;

using UPLib;
using CFGLib;
using LNGM;

using Talredex;


namespace Talredex
{
	/// <summary>
	/// Summary description for QMVRibbonContainer.
	/// </summary>
	public partial class QMVRibbonContainer : WND_UserControl, IRibbonContainer
	{
		/// <summary>
		/// Builds the ribbon tree; panels, bars and items must be created before SuspendLayout and
		/// property wiring.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QMVRibbonContainer));
			this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
			this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
			this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
			this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
			this.buttonItem22 = new DevComponents.DotNetBar.ButtonItem();
			this.panelRibbonControl = new Talredex.WND_MpRibbonControl();
			this.imageTabPanel = new DevComponents.DotNetBar.RibbonPanel();
			this.imageflipBar = new Talredex.WND_MpRibbonBar();
			this.wnD_MpItemContainer20 = new Talredex.WND_MpItemContainer();
			this.wnD_MpItemContainer21 = new Talredex.WND_MpItemContainer();
			this.imageFlipHorizontal = new Talredex.WND_MpMediumButtonItem();
			this.imageFlipVertical = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpItemContainer22 = new Talredex.WND_MpItemContainer();
			this.imageRotateCounterClockwise = new Talredex.WND_MpMediumButtonItem();
			this.imageRotateClockwise = new Talredex.WND_MpMediumButtonItem();
			this.imageGroupSelectionBar = new Talredex.WND_MpRibbonBar();
			this.biSelect = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpSmallButtonItem7 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem8 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem9 = new Talredex.WND_MpSmallButtonItem();
			this.imageWindowingBar = new Talredex.WND_MpRibbonBar();
			this.imageWindowing = new Talredex.WND_MpLargeButtonItem();
			this.presetLabel = new Talredex.WND_MpLabelItem();
			this.wnD_MpSmallButtonItem101 = new DevComponents.DotNetBar.ButtonItem();
			this.voiLutLabel = new Talredex.WND_MpLabelItem();
			this.colorMapsLabel = new Talredex.WND_MpLabelItem();
			this.grayscaleButton = new Talredex.WND_MpSmallButtonItem();
			this.dicomColorMap = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpLabelItem10 = new Talredex.WND_MpLabelItem();
			this.wnD_MpSmallButtonItem55 = new Talredex.WND_MpSmallButtonItem();
			this.resetLabel2 = new Talredex.WND_MpLabelItem();
			this.originalWindowing = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem3 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpItemContainer2 = new Talredex.WND_MpItemContainer();
			this.wnD_MpItemContainer3 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem7 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem8 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpItemContainer4 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem61 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpRibbonBar5 = new Talredex.WND_MpRibbonBar();
			this.wnD_MpLargeButtonItem2 = new Talredex.WND_MpLargeButtonItem();
			this.imageZoom = new Talredex.WND_MpLargeButtonItem();
			this.zoomLabel = new Talredex.WND_MpLabelItem();
			this.wnD_MpSmallButtonItem12 = new Talredex.WND_MpSmallButtonItem();
			this.imageZoomFromCursor = new Talredex.WND_MpSmallButtonItem();
			this.resetLabel = new Talredex.WND_MpLabelItem();
			this.imageFitToWindow = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem13 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem14 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpSmallButtonItem15 = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpLargeButtonItem3 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpItemContainer11 = new Talredex.WND_MpItemContainer();
			this.wnD_MpItemContainer12 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem5 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem6 = new Talredex.WND_MpMediumButtonItem();
			this.imgGeneralEnhanceSofter = new Talredex.WND_MpSmallButtonItem();
			this.imgGeneralEnhanceSoft = new Talredex.WND_MpSmallButtonItem();
			this.imgGeneralEnhanceNormal = new Talredex.WND_MpSmallButtonItem();
			this.imgGeneralEnhanceSharp = new Talredex.WND_MpSmallButtonItem();
			this.imgGeneralEnhanceSharper = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpItemContainer13 = new Talredex.WND_MpItemContainer();
			this.imageShutter = new Talredex.WND_MpMediumButtonItem();
			this.resetAll = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpRibbonBar8 = new Talredex.WND_MpRibbonBar();
			this.wnD_MpLargeButtonItem27 = new Talredex.WND_MpLargeButtonItem();
			this.hideSystemGraphics = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpItemContainer16 = new Talredex.WND_MpItemContainer();
			this.wnD_MpItemContainer17 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem14 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem15 = new Talredex.WND_MpMediumButtonItem();
			this.hideLocationReferebces = new Talredex.WND_MpSmallButtonItem();
			this.wnD_MpItemContainer18 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem16 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpRibbonBar7 = new Talredex.WND_MpRibbonBar();
			this.wnD_MpLargeButtonItem20 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem21 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem89 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem22 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem23 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem24 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem25 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem26 = new Talredex.WND_MpLargeButtonItem();
			this.largeButtonClosedCurveTemplateROI = new Talredex.WND_MpLargeButtonItem();
			this.ribbonBarMesurments = new Talredex.WND_MpRibbonBar();
			this.wnD_MpLargeButtonItem10 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpLargeButtonItem11 = new Talredex.WND_MpLargeButtonItem();
			this.wnD_MpItemContainer1 = new Talredex.WND_MpItemContainer();
			this.wnD_MpItemContainer14 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem9 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem10 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem11 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpItemContainer15 = new Talredex.WND_MpItemContainer();
			this.wnD_MpMediumButtonItem12 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem13 = new Talredex.WND_MpMediumButtonItem();
			this.wnD_MpMediumButtonItem17 = new Talredex.WND_MpMediumButtonItem();
			this.exportTabRibbonPanel = new DevComponents.DotNetBar.RibbonPanel();
			this.ribbonBarSave = new Talredex.WND_MpRibbonBar();
			this.imageKeyMark = new Talredex.WND_MpLargeButtonItem();
			this.Save = new Talredex.WND_MpLargeButtonItem();
			this.ribbonBarKeyImages = new Talredex.WND_MpRibbonBar();
			this.keyImagesButtonsContainer = new Talredex.WND_MpItemContainer();
			this.PnlExportTab = new Talredex.WND_MpRibbonTabItem();
			this.imageTab = new Talredex.WND_MpRibbonTabItem();
			this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
			this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
			this.galleryContainer2 = new DevComponents.DotNetBar.GalleryContainer();
			this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
			this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
			this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
			this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.wnD_MpSmallButtonItem39 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem40 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem81 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem33 = new Talredex.WND_MpSmallButtonItem();
            this.wnD_MpSmallButtonItem25 = new Talredex.WND_MpSmallButtonItem();
            this.lblQMVWarning = new DevComponents.DotNetBar.LabelItem();
            this.panelRibbonControl.SuspendLayout();
            this.imageTabPanel.SuspendLayout();
            this.exportTabRibbonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRibbonControl
            // 
            this.panelRibbonControl.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.panelRibbonControl.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution);
            this.panelRibbonControl.AccessibleName = "ribbon_control";
            this.panelRibbonControl.AutoExpand = false;
            this.panelRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelRibbonControl.CanCustomize = false;
            this.panelRibbonControl.Controls.Add(this.exportTabRibbonPanel);
            this.panelRibbonControl.Controls.Add(this.imageTabPanel);
            this.panelRibbonControl.Dock = DockStyle.Top;
            this.panelRibbonControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageTab,
            this.PnlExportTab,
            this.lblQMVWarning});
            this.panelRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.panelRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.panelRibbonControl.Name = "panelRibbonControl";
            this.panelRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.panelRibbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2});
            this.panelRibbonControl.Size = new System.Drawing.Size(852, 120);
            this.panelRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelRibbonControl.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.panelRibbonControl.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.panelRibbonControl.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.panelRibbonControl.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.panelRibbonControl.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.panelRibbonControl.SystemText.QatDialogAddButton = "&Add >>";
            this.panelRibbonControl.SystemText.QatDialogCancelButton = "Cancel";
            this.panelRibbonControl.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.panelRibbonControl.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.panelRibbonControl.SystemText.QatDialogOkButton = "OK";
            this.panelRibbonControl.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.panelRibbonControl.SystemText.QatDialogRemoveButton = "&Remove";
            this.panelRibbonControl.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.panelRibbonControl.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.panelRibbonControl.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.panelRibbonControl.TabGroupHeight = 14;
            this.panelRibbonControl.TabIndex = 0;
            this.panelRibbonControl.Tag = "qmv.ribbon.control";
            this.panelRibbonControl.Text = "ribbonControl1";
            this.panelRibbonControl.UseCustomizeDialog = false;
            // 
            // imageTabPanel
            // 
            this.imageTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageTabPanel.Controls.Add(this.imageflipBar);
            this.imageTabPanel.Controls.Add(this.imageGroupSelectionBar);
            this.imageTabPanel.Controls.Add(this.imageWindowingBar);
            this.imageTabPanel.Controls.Add(this.wnD_MpRibbonBar5);
            this.imageTabPanel.Dock = DockStyle.Fill;
            this.imageTabPanel.Location = new System.Drawing.Point(0, 26);
            this.imageTabPanel.Name = "imageTabPanel";
            this.imageTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.imageTabPanel.Size = new System.Drawing.Size(852, 91);
            this.imageTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.TabIndex = 1;
            // 
            // imageflipBar
            // 
            this.imageflipBar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageflipBar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageflipBar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.imageflipBar.AccessibleName = "bar_flip";
            this.imageflipBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageflipBar.AutoOverflowEnabled = false;
            this.imageflipBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.ContainerControlProcessDialogKey = true;
            this.imageflipBar.Dock = DockStyle.Left;
            this.imageflipBar.DragDropSupport = true;
            this.imageflipBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer20});
            this.imageflipBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageflipBar.Location = new System.Drawing.Point(619, 0);
            this.imageflipBar.Name = "imageflipBar";
            this.imageflipBar.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageflipBar.Size = new System.Drawing.Size(73, 88);
            this.imageflipBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageflipBar.TabIndex = 13;
            this.imageflipBar.Tag = "bar.flip";
            this.imageflipBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_flip_text");
            this.imageflipBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer20
            // 
            this.wnD_MpItemContainer20.AccessibleName = "wnD_MpItemContainer20";
            this.wnD_MpItemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer20.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer20.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer20.MpMultiLine = false;
            this.wnD_MpItemContainer20.Name = "wnD_MpItemContainer20";
            this.wnD_MpItemContainer20.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer21,
            this.wnD_MpItemContainer22});
            this.wnD_MpItemContainer20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer21
            // 
            this.wnD_MpItemContainer21.AccessibleName = "wnD_MpItemContainer21";
            this.wnD_MpItemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer21.BeginGroup = true;
            this.wnD_MpItemContainer21.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer21.MpMultiLine = false;
            this.wnD_MpItemContainer21.Name = "wnD_MpItemContainer21";
            this.wnD_MpItemContainer21.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageFlipHorizontal,
            this.imageFlipVertical});
            this.wnD_MpItemContainer21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageFlipHorizontal
            // 
            this.imageFlipHorizontal.AccessibleName = "img_flp_horizontal";
            this.imageFlipHorizontal.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.flp.horizontal.png");
            this.imageFlipHorizontal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageFlipHorizontal.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageFlipHorizontal.Name = "imageFlipHorizontal";
            this.imageFlipHorizontal.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageFlipHorizontal, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageFlipHorizontal.Tag = "img.flp.horizontal";
            this.imageFlipHorizontal.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_text");
            // 
            // imageFlipVertical
            // 
            this.imageFlipVertical.AccessibleName = "img_flp_vertical";
            this.imageFlipVertical.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.flp.vertical.png");
            this.imageFlipVertical.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageFlipVertical.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageFlipVertical.Name = "imageFlipVertical";
            this.imageFlipVertical.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageFlipVertical, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageFlipVertical.Tag = "img.flp.vertical";
            this.imageFlipVertical.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_text");
            // 
            // wnD_MpItemContainer22
            // 
            this.wnD_MpItemContainer22.AccessibleName = "wnD_MpItemContainer22";
            this.wnD_MpItemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer22.BeginGroup = true;
            this.wnD_MpItemContainer22.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer22.MpMultiLine = false;
            this.wnD_MpItemContainer22.Name = "wnD_MpItemContainer22";
            this.wnD_MpItemContainer22.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageRotateCounterClockwise,
            this.imageRotateClockwise});
            this.wnD_MpItemContainer22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageRotateCounterClockwise
            // 
            this.imageRotateCounterClockwise.AccessibleName = "img_rotate_left";
            this.imageRotateCounterClockwise.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.rotate.left.png");
            this.imageRotateCounterClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageRotateCounterClockwise.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageRotateCounterClockwise.Name = "imageRotateCounterClockwise";
            this.imageRotateCounterClockwise.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageRotateCounterClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_left_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageRotateCounterClockwise.Tag = "img.rotate.left";
            this.imageRotateCounterClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_left_text");
            // 
            // imageRotateClockwise
            // 
            this.imageRotateClockwise.AccessibleName = "img_rotate_right";
            this.imageRotateClockwise.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.rotate.right.png");
            this.imageRotateClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageRotateClockwise.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageRotateClockwise.Name = "imageRotateClockwise";
            this.imageRotateClockwise.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageRotateClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_right_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageRotateClockwise.Tag = "img.rotate.right";
            this.imageRotateClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_right_text");
            // 
            // imageGroupSelectionBar
            // 
            this.imageGroupSelectionBar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageGroupSelectionBar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageGroupSelectionBar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.imageGroupSelectionBar.AccessibleName = "bar_selection";
            this.imageGroupSelectionBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageGroupSelectionBar.AutoOverflowEnabled = false;
            this.imageGroupSelectionBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGroupSelectionBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGroupSelectionBar.ContainerControlProcessDialogKey = true;
            this.imageGroupSelectionBar.Dock = DockStyle.Left;
            this.imageGroupSelectionBar.DragDropSupport = true;
            this.imageGroupSelectionBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.biSelect});
            this.imageGroupSelectionBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageGroupSelectionBar.Location = new System.Drawing.Point(538, 0);
            this.imageGroupSelectionBar.Name = "imageGroupSelectionBar";
            this.imageGroupSelectionBar.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageGroupSelectionBar.Size = new System.Drawing.Size(81, 88);
            this.imageGroupSelectionBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageGroupSelectionBar.TabIndex = 8;
            this.imageGroupSelectionBar.Tag = "bar.selection";
            this.imageGroupSelectionBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_selection_text");
            this.imageGroupSelectionBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGroupSelectionBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // biSelect
            // 
            this.biSelect.AccessibleName = "img_selection";
            this.biSelect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biSelect.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.selection.png");
            this.biSelect.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.biSelect.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.biSelect.Name = "biSelect";
            this.biSelect.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.biSelect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem7,
            this.wnD_MpSmallButtonItem8,
            this.wnD_MpSmallButtonItem9});
            this.biSelect.SubItemsExpandWidth = 14;
            this.biSelect.Tag = "img.selection";
            this.biSelect.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.biSelect, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem7
            // 
            this.wnD_MpSmallButtonItem7.AccessibleName = "img_selection_image";
            this.wnD_MpSmallButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem7.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem7.Name = "wnD_MpSmallButtonItem7";
            this.wnD_MpSmallButtonItem7.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem7.Tag = "img.selection.image";
            this.wnD_MpSmallButtonItem7.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_image_text");
            this.wnD_MpSmallButtonItem7.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.image.png");

            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_image_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem8
            // 
            this.wnD_MpSmallButtonItem8.AccessibleName = "img_selection_group";
            this.wnD_MpSmallButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem8.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem8.Name = "wnD_MpSmallButtonItem8";
            this.wnD_MpSmallButtonItem8.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem8.Tag = "img.selection.group";
            this.wnD_MpSmallButtonItem8.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_group_text");
            this.wnD_MpSmallButtonItem8.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.group.png");
            // 
            // wnD_MpSmallButtonItem9
            // 
            this.wnD_MpSmallButtonItem9.AccessibleName = "img_selection_all";
            this.wnD_MpSmallButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem9.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem9.Name = "wnD_MpSmallButtonItem9";
            this.wnD_MpSmallButtonItem9.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem9.Tag = "img.selection.all";
            this.wnD_MpSmallButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_all_text");
            this.wnD_MpSmallButtonItem9.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.all.png");
            // 
            // imageWindowingBar
            // 
            this.imageWindowingBar.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageWindowingBar.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageWindowingBar.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.imageWindowingBar.AccessibleName = "bar_wlp";
            this.imageWindowingBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageWindowingBar.AutoOverflowEnabled = false;
            this.imageWindowingBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.ContainerControlProcessDialogKey = true;
            this.imageWindowingBar.DialogLauncherAccessibleName = "launcher";
            this.imageWindowingBar.DialogLauncherVisible = true;
            this.imageWindowingBar.Dock = DockStyle.Left;
            this.imageWindowingBar.DragDropSupport = true;
            this.imageWindowingBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageWindowing,
            this.wnD_MpItemContainer2});
            this.imageWindowingBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageWindowingBar.Location = new System.Drawing.Point(412, 0);
            this.imageWindowingBar.Name = "imageWindowingBar";
            this.imageWindowingBar.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageWindowingBar.Size = new System.Drawing.Size(126, 88);
            this.imageWindowingBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageWindowingBar.TabIndex = 12;
            this.imageWindowingBar.Tag = "bar.wlp";
            this.imageWindowingBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_wlp_text");
            this.imageWindowingBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageWindowing
            // 
            this.imageWindowing.AccessibleName = "img_wlp_windowingmode_mode";
            this.imageWindowing.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.wlp.windowingmode.mode.png");
            this.imageWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageWindowing.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageWindowing.Name = "imageWindowing";
            this.imageWindowing.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageWindowing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.presetLabel,
            this.voiLutLabel,
            this.colorMapsLabel,
            this.grayscaleButton,
            this.dicomColorMap,
            this.wnD_MpLabelItem10,
            this.wnD_MpSmallButtonItem55,
            this.resetLabel2,
            this.originalWindowing,
            this.wnD_MpSmallButtonItem3});
            this.imageWindowing.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageWindowing.Tag = "img.wlp.windowingmode.mode";
            this.imageWindowing.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
            // 
            // presetLabel
            // 
            this.presetLabel.AccessibleName = "img_wlp_preset_label";
            this.presetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.presetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.presetLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.presetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.presetLabel.Name = "presetLabel";
            this.presetLabel.PaddingBottom = 1;
            this.presetLabel.PaddingLeft = 10;
            this.presetLabel.PaddingTop = 1;
            this.presetLabel.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.presetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.presetLabel.Tag = "img.wlp.preset.label";
            this.presetLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_preset_label_text");
            this.presetLabel.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.wlp.preset.label.png");
            // 
            // wnD_MpSmallButtonItem101
            // 
            this.wnD_MpSmallButtonItem101.AccessibleName = "img_tissue_highlight";
            this.wnD_MpSmallButtonItem101.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem101.Name = "wnD_MpSmallButtonItem101";
            this.wnD_MpSmallButtonItem101.Tag = "#share#.img.tissue.highlight";
            this.wnD_MpSmallButtonItem101.Text = "Share";
            // 
            // voiLutLabel
            // 
            this.voiLutLabel.AccessibleName = "img_wlp_voi_lut_label";
            this.voiLutLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.voiLutLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.voiLutLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.voiLutLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.voiLutLabel.Name = "voiLutLabel";
            this.voiLutLabel.PaddingBottom = 1;
            this.voiLutLabel.PaddingLeft = 10;
            this.voiLutLabel.PaddingTop = 1;
            this.voiLutLabel.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.voiLutLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.voiLutLabel.Tag = "img.wlp.voi.lut.label";
            this.voiLutLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_voi_lut_label_text");
            this.voiLutLabel.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.wlp.voi.lut.label.png");
            // 
            // colorMapsLabel
            // 
            this.colorMapsLabel.AccessibleName = "img_wlp_colormap_label";
            this.colorMapsLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.colorMapsLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.colorMapsLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.colorMapsLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.colorMapsLabel.Name = "colorMapsLabel";
            this.colorMapsLabel.PaddingBottom = 1;
            this.colorMapsLabel.PaddingLeft = 10;
            this.colorMapsLabel.PaddingTop = 1;
            this.colorMapsLabel.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.colorMapsLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.colorMapsLabel.Tag = "img.wlp.colormap.label";
            this.colorMapsLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_colormap_label_text");
            this.colorMapsLabel.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.wlp.colormap.label.png");
            // 
            // grayscaleButton
            // 
            this.grayscaleButton.AccessibleName = "img_wlp_semidynamic_colormaps_grayscale";
            this.grayscaleButton.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.grayscaleButton.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.grayscaleButton.Name = "grayscaleButton";
            this.grayscaleButton.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.grayscaleButton.Tag = "img.wlp.semidynamic.colormaps.grayscale";
            this.grayscaleButton.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_grayscale_text");
            this.grayscaleButton.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.wlp.semidynamic.colormaps.grayscale.png");
            // 
            // dicomColorMap
            // 
            this.dicomColorMap.AccessibleName = "img_wlp_semidynamic_colormaps_dicom";
            this.dicomColorMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.dicomColorMap.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.dicomColorMap.Name = "dicomColorMap";
            this.dicomColorMap.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.dicomColorMap.Tag = "img.wlp.semidynamic.colormaps.dicom";
            this.dicomColorMap.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_semidynamic_colormaps_dicom_text");
            this.dicomColorMap.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.wlp.semidynamic.colormaps.dicom.png");
            // 
            // wnD_MpLabelItem10
            // 
            this.wnD_MpLabelItem10.AccessibleName = "scaleLabel";
            this.wnD_MpLabelItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.wnD_MpLabelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.wnD_MpLabelItem10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.wnD_MpLabelItem10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.wnD_MpLabelItem10.Name = "wnD_MpLabelItem10";
            this.wnD_MpLabelItem10.PaddingBottom = 1;
            this.wnD_MpLabelItem10.PaddingLeft = 10;
            this.wnD_MpLabelItem10.PaddingTop = 1;
            this.wnD_MpLabelItem10.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLabelItem10.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.wnD_MpLabelItem10.Tag = "scaleLabel";
            this.wnD_MpLabelItem10.Text = LNGM.LanguageSupport.Instance.GetString("scaleLabel_text");
            this.wnD_MpLabelItem10.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "scaleLabel.png");
            // 
            // wnD_MpSmallButtonItem55
            // 
            this.wnD_MpSmallButtonItem55.AccessibleName = "img_wlp_scale_minmax";
            this.wnD_MpSmallButtonItem55.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem55.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem55.Name = "wnD_MpSmallButtonItem55";
            this.wnD_MpSmallButtonItem55.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem55.Tag = "img.wlp.scale.minmax";
            this.wnD_MpSmallButtonItem55.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_scale_minmax_text");
            this.wnD_MpSmallButtonItem55.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.wlp.scale.minmax.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem55, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_scale_minmax_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_scale_minmax_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // resetLabel2
            // 
            this.resetLabel2.AccessibleName = "img_reset_label";
            this.resetLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.resetLabel2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.resetLabel2.Name = "resetLabel2";
            this.resetLabel2.PaddingBottom = 1;
            this.resetLabel2.PaddingLeft = 10;
            this.resetLabel2.PaddingTop = 1;
            this.resetLabel2.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.resetLabel2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.resetLabel2.Tag = "img.reset.label";
            this.resetLabel2.Text = LNGM.LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.reset.label.png");
            // 
            // originalWindowing
            // 
            this.originalWindowing.AccessibleName = "img_wlp_origwindowing";
            this.originalWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.originalWindowing.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.originalWindowing.Name = "originalWindowing";
            this.originalWindowing.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.originalWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_origwindowing_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_origwindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.originalWindowing.Tag = "img.wlp.origwindowing";
            this.originalWindowing.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_origwindowing_text");
            this.originalWindowing.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.wlp.origwindowing.png");
            // 
            // wnD_MpSmallButtonItem3
            // 
            this.wnD_MpSmallButtonItem3.AccessibleName = "img_wlp_autowindowing";
            this.wnD_MpSmallButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem3.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem3.Name = "wnD_MpSmallButtonItem3";
            this.wnD_MpSmallButtonItem3.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem3.Tag = "img.wlp.autowindowing";
            this.wnD_MpSmallButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.wnD_MpSmallButtonItem3.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType,"img.wlp.autowindowing.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer2
            // 
            this.wnD_MpItemContainer2.AccessibleName = "wnD_MpItemContainer2";
            this.wnD_MpItemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer2.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer2.MpMultiLine = false;
            this.wnD_MpItemContainer2.Name = "wnD_MpItemContainer2";
            this.wnD_MpItemContainer2.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer3,
            this.wnD_MpItemContainer4});
            this.wnD_MpItemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer3
            // 
            this.wnD_MpItemContainer3.AccessibleName = "wnD_MpItemContainer3";
            this.wnD_MpItemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer3.BeginGroup = true;
            this.wnD_MpItemContainer3.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer3.MpMultiLine = false;
            this.wnD_MpItemContainer3.Name = "wnD_MpItemContainer3";
            this.wnD_MpItemContainer3.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem7});
            this.wnD_MpItemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem7
            // 
            this.wnD_MpMediumButtonItem7.AccessibleName = "img_wlp_autowindowing";
            this.wnD_MpMediumButtonItem7.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.wlp.autowindowing.png");

            this.wnD_MpMediumButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem7.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem7.Name = "wnD_MpMediumButtonItem7";
            this.wnD_MpMediumButtonItem7.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem8});
            this.wnD_MpMediumButtonItem7.Tag = "img.wlp.autowindowing";
            this.wnD_MpMediumButtonItem7.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_autowindowing_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_autowindowing_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_autowindowing_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpMediumButtonItem8
            // 
            this.wnD_MpMediumButtonItem8.AccessibleName = "img_wlp_roiwindowing_mode";
            this.wnD_MpMediumButtonItem8.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.wlp.roiwindowing.mode.png");
            this.wnD_MpMediumButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem8.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem8.Name = "wnD_MpMediumButtonItem8";
            this.wnD_MpMediumButtonItem8.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem8.Tag = "img.wlp.roiwindowing.mode";
            this.wnD_MpMediumButtonItem8.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem8, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_roiwindowing_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_roiwindowing_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer4
            // 
            this.wnD_MpItemContainer4.AccessibleName = "wnD_MpItemContainer4";
            this.wnD_MpItemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer4.BeginGroup = true;
            this.wnD_MpItemContainer4.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer4.MpMultiLine = false;
            this.wnD_MpItemContainer4.Name = "wnD_MpItemContainer4";
            this.wnD_MpItemContainer4.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem61});
            this.wnD_MpItemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem61
            // 
            this.wnD_MpMediumButtonItem61.AccessibleName = "img_wlp_inverse";
            this.wnD_MpMediumButtonItem61.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.wlp.inverse.png");
            this.wnD_MpMediumButtonItem61.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem61.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem61.Name = "wnD_MpMediumButtonItem61";
            this.wnD_MpMediumButtonItem61.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem61, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_inverse_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem61.Tag = "img.wlp.inverse";
            this.wnD_MpMediumButtonItem61.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_inverse_text");
            // 
            // wnD_MpRibbonBar5
            // 
            this.wnD_MpRibbonBar5.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.wnD_MpRibbonBar5.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.wnD_MpRibbonBar5.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.wnD_MpRibbonBar5.AccessibleName = "bar_general";
            this.wnD_MpRibbonBar5.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.wnD_MpRibbonBar5.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar5.CanCustomize = false;
            this.wnD_MpRibbonBar5.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar5.Dock = DockStyle.Left;
            this.wnD_MpRibbonBar5.DragDropSupport = true;
            this.wnD_MpRibbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem2,
            this.imageZoom,
            this.wnD_MpLargeButtonItem3,
            this.wnD_MpItemContainer11});
            this.wnD_MpRibbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar5.Location = new System.Drawing.Point(83, 0);
            this.wnD_MpRibbonBar5.Name = "wnD_MpRibbonBar5";
            this.wnD_MpRibbonBar5.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpRibbonBar5.Size = new System.Drawing.Size(329, 88);
            this.wnD_MpRibbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar5.TabIndex = 11;
            this.wnD_MpRibbonBar5.Tag = "bar.general";
            this.wnD_MpRibbonBar5.Text = LNGM.LanguageSupport.Instance.GetString("bar_general_text");
            this.wnD_MpRibbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem2
            // 
            this.wnD_MpLargeButtonItem2.AccessibleName = "img_general_pointer_mode";
            this.wnD_MpLargeButtonItem2.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.pointer.mode.png");
            this.wnD_MpLargeButtonItem2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem2.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem2.Name = "wnD_MpLargeButtonItem2";
            this.wnD_MpLargeButtonItem2.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem2.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem2, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pointer_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem2.Tag = "img.general.pointer.mode";
            this.wnD_MpLargeButtonItem2.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pointer_mode_text");
            // 
            // imageZoom
            // 
            this.imageZoom.AccessibleName = "img_general_zoom_dropdownbase";
            this.imageZoom.CanCustomize = false;
            this.imageZoom.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.zoom.dropdownbase.png");
            this.imageZoom.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageZoom.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageZoom.Name = "imageZoom";
            this.imageZoom.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageZoom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.zoomLabel,
            this.wnD_MpSmallButtonItem12,
            this.imageZoomFromCursor,
            this.resetLabel,
            this.imageFitToWindow,
            this.wnD_MpSmallButtonItem13,
            this.wnD_MpSmallButtonItem14,
            this.wnD_MpSmallButtonItem15});
            this.imageZoom.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageZoom, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageZoom.Tag = "qmv.img.general.zoom.dropdownbase";
            this.imageZoom.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_dropdownbase_text");
            // 
            // zoomLabel
            // 
            this.zoomLabel.AccessibleName = "img_zoom_label";
            this.zoomLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.zoomLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.zoomLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.zoomLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.zoomLabel.Name = "zoomLabel";
            this.zoomLabel.PaddingBottom = 1;
            this.zoomLabel.PaddingLeft = 10;
            this.zoomLabel.PaddingTop = 1;
            this.zoomLabel.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.zoomLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.zoomLabel.Tag = "img.zoom.label";
            this.zoomLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_zoom_label_text");
            this.zoomLabel.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.zoom.label.png");
            // 
            // wnD_MpSmallButtonItem12
            // 
            this.wnD_MpSmallButtonItem12.AccessibleName = "img_regular_zoom_dropdownitem_mode";
            this.wnD_MpSmallButtonItem12.CanCustomize = false;
            this.wnD_MpSmallButtonItem12.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.regular.zoom.dropdownitem.mode.png");
            this.wnD_MpSmallButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem12.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem12.Name = "wnD_MpSmallButtonItem12";
            this.wnD_MpSmallButtonItem12.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem12, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_regular_zoom_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_regular_zoom_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_regular_zoom_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem12.Tag = "img.regular.zoom.dropdownitem.mode";
            this.wnD_MpSmallButtonItem12.Text = LNGM.LanguageSupport.Instance.GetString("img_regular_zoom_dropdownitem_mode_text");
            // 
            // imageZoomFromCursor
            // 
            this.imageZoomFromCursor.AccessibleName = "img_general_zoom_fromCursor_dropdownitem_mode";
            this.imageZoomFromCursor.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.fromCursor.dropdownitem.mode.png");
            this.imageZoomFromCursor.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageZoomFromCursor.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageZoomFromCursor.Name = "imageZoomFromCursor";
            this.imageZoomFromCursor.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageZoomFromCursor, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_fromCursor_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageZoomFromCursor.Tag = "img.general.zoom.fromCursor.dropdownitem.mode";
            this.imageZoomFromCursor.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_fromCursor_dropdownitem_mode_text");
            // 
            // resetLabel
            // 
            this.resetLabel.AccessibleName = "img_reset_label";
            this.resetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.resetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.resetLabel.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.resetLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.resetLabel.Name = "resetLabel";
            this.resetLabel.PaddingBottom = 1;
            this.resetLabel.PaddingLeft = 10;
            this.resetLabel.PaddingTop = 1;
            this.resetLabel.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.resetLabel.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.resetLabel.Tag = "img.reset.label";
            this.resetLabel.Text = LNGM.LanguageSupport.Instance.GetString("img_reset_label_text");
            this.resetLabel.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "img.reset.label.png");
            // 
            // imageFitToWindow
            // 
            this.imageFitToWindow.AccessibleName = "img_general_zoom_fitToWindow";
            this.imageFitToWindow.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imageFitToWindow.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageFitToWindow.Name = "imageFitToWindow";
            this.imageFitToWindow.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageFitToWindow.Tag = "img.general.zoom.fitToWindow";
            this.imageFitToWindow.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_fitToWindow_text");
            this.imageFitToWindow.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.fitToWindow.png");
            // 
            // wnD_MpSmallButtonItem13
            // 
            this.wnD_MpSmallButtonItem13.AccessibleName = "img_general_zoom_truepixel";
            this.wnD_MpSmallButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem13.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem13.Name = "wnD_MpSmallButtonItem13";
            this.wnD_MpSmallButtonItem13.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem13, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_truepixel_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truepixel_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem13.Tag = "img.general.zoom.truepixel";
            this.wnD_MpSmallButtonItem13.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_truepixel_text");
            this.wnD_MpSmallButtonItem13.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.truepixel.png");
            // 
            // wnD_MpSmallButtonItem14
            // 
            this.wnD_MpSmallButtonItem14.AccessibleName = "img_general_zoom_truesize";
            this.wnD_MpSmallButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem14.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem14.Name = "wnD_MpSmallButtonItem14";
            this.wnD_MpSmallButtonItem14.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_truesize_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_truesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem14.Tag = "img.general.zoom.truesize";
            this.wnD_MpSmallButtonItem14.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_truesize_text");
            this.wnD_MpSmallButtonItem14.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.truesize.png");
            // 
            // wnD_MpSmallButtonItem15
            // 
            this.wnD_MpSmallButtonItem15.AccessibleName = "img_general_zoom_samesize";
            this.wnD_MpSmallButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem15.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem15.Name = "wnD_MpSmallButtonItem15";
            this.wnD_MpSmallButtonItem15.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_zoom_samesize_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_zoom_samesize_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpSmallButtonItem15.Tag = "img.general.zoom.samesize";
            this.wnD_MpSmallButtonItem15.Text = LNGM.LanguageSupport.Instance.GetString("img_general_zoom_samesize_text");
            this.wnD_MpSmallButtonItem15.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.zoom.samesize.png");
            // 
            // wnD_MpLargeButtonItem3
            // 
            this.wnD_MpLargeButtonItem3.AccessibleName = "img_general_pan_mode";
            this.wnD_MpLargeButtonItem3.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.general.pan.mode.png");
            this.wnD_MpLargeButtonItem3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem3.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem3.Name = "wnD_MpLargeButtonItem3";
            this.wnD_MpLargeButtonItem3.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem3.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem3, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_pan_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem3.Tag = "img.general.pan.mode";
            this.wnD_MpLargeButtonItem3.Text = LNGM.LanguageSupport.Instance.GetString("img_general_pan_mode_text");
            // 
            // wnD_MpItemContainer11
            // 
            this.wnD_MpItemContainer11.AccessibleName = "wnD_MpItemContainer11";
            this.wnD_MpItemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer11.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer11.MpMultiLine = false;
            this.wnD_MpItemContainer11.Name = "wnD_MpItemContainer11";
            this.wnD_MpItemContainer11.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer12,
            this.wnD_MpItemContainer13});
            this.wnD_MpItemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer12
            // 
            this.wnD_MpItemContainer12.AccessibleName = "wnD_MpItemContainer12";
            this.wnD_MpItemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer12.BeginGroup = true;
            this.wnD_MpItemContainer12.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer12.MpMultiLine = false;
            this.wnD_MpItemContainer12.Name = "wnD_MpItemContainer12";
            this.wnD_MpItemContainer12.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem5,
            this.wnD_MpMediumButtonItem6});
            this.wnD_MpItemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem5
            // 
            this.wnD_MpMediumButtonItem5.AccessibleName = "img_general_magnify_mode";
            this.wnD_MpMediumButtonItem5.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.magnify.mode.png");
            this.wnD_MpMediumButtonItem5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem5.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem5.Name = "wnD_MpMediumButtonItem5";
            this.wnD_MpMediumButtonItem5.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem5.Tag = "img.general.magnify.mode";
            this.wnD_MpMediumButtonItem5.Text = LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem5, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_magnify_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_magnify_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpMediumButtonItem6
            // 
            this.wnD_MpMediumButtonItem6.AccessibleName = "img_general_enhance";
            this.wnD_MpMediumButtonItem6.AutoExpandOnClick = true;
            this.wnD_MpMediumButtonItem6.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.enhance.png");
            this.wnD_MpMediumButtonItem6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem6.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem6.Name = "wnD_MpMediumButtonItem6";
            this.wnD_MpMediumButtonItem6.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imgGeneralEnhanceSofter,
            this.imgGeneralEnhanceSoft,
            this.imgGeneralEnhanceNormal,
            this.imgGeneralEnhanceSharp,
            this.imgGeneralEnhanceSharper});
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem6, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_enhance_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_enhance_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem6.Tag = "img.general.enhance";
            this.wnD_MpMediumButtonItem6.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_text");
            // 
            // imgGeneralEnhanceSofter
            // 
            this.imgGeneralEnhanceSofter.AccessibleName = "img_general_enhance_Softer";
            this.imgGeneralEnhanceSofter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSofter.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSofter.Name = "imgGeneralEnhanceSofter";
            this.imgGeneralEnhanceSofter.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSofter.Tag = "img.general.enhance.Softer";
            this.imgGeneralEnhanceSofter.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Softer_text");
            this.imgGeneralEnhanceSofter.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.enhance.Softer.png");
            // 
            // imgGeneralEnhanceSoft
            // 
            this.imgGeneralEnhanceSoft.AccessibleName = "img_general_enhance_Soft";
            this.imgGeneralEnhanceSoft.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSoft.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSoft.Name = "imgGeneralEnhanceSoft";
            this.imgGeneralEnhanceSoft.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSoft.Tag = "img.general.enhance.Soft";
            this.imgGeneralEnhanceSoft.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Soft_text");
            this.imgGeneralEnhanceSoft.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.enhance.Soft.png");
            // 
            // imgGeneralEnhanceNormal
            // 
            this.imgGeneralEnhanceNormal.AccessibleName = "img_general_enhance_Normal";
            this.imgGeneralEnhanceNormal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceNormal.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceNormal.Name = "imgGeneralEnhanceNormal";
            this.imgGeneralEnhanceNormal.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceNormal.Tag = "img.general.enhance.Normal";
            this.imgGeneralEnhanceNormal.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Normal_text");
            this.imgGeneralEnhanceNormal.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.enhance.Normal.png");
            // 
            // imgGeneralEnhanceSharp
            // 
            this.imgGeneralEnhanceSharp.AccessibleName = "img_general_enhance_Sharp";
            this.imgGeneralEnhanceSharp.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharp.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSharp.Name = "imgGeneralEnhanceSharp";
            this.imgGeneralEnhanceSharp.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSharp.Tag = "img.general.enhance.Sharp";
            this.imgGeneralEnhanceSharp.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Sharp_text");
            this.imgGeneralEnhanceSharp.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.enhance.Sharp.png");
            // 
            // imgGeneralEnhanceSharper
            // 
            this.imgGeneralEnhanceSharper.AccessibleName = "img_general_enhance_Sharper";
            this.imgGeneralEnhanceSharper.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.imgGeneralEnhanceSharper.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSharper.Name = "imgGeneralEnhanceSharper";
            this.imgGeneralEnhanceSharper.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imgGeneralEnhanceSharper.Tag = "img.general.enhance.Sharper";
            this.imgGeneralEnhanceSharper.Text = LNGM.LanguageSupport.Instance.GetString("img_general_enhance_Sharper_text");
            this.imgGeneralEnhanceSharper.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.general.enhance.Sharper.png");
            // 
            // wnD_MpItemContainer13
            // 
            this.wnD_MpItemContainer13.AccessibleName = "wnD_MpItemContainer13";
            this.wnD_MpItemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer13.BeginGroup = true;
            this.wnD_MpItemContainer13.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer13.MpMultiLine = false;
            this.wnD_MpItemContainer13.Name = "wnD_MpItemContainer13";
            this.wnD_MpItemContainer13.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageShutter,
            this.resetAll});
            this.wnD_MpItemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageShutter
            // 
            this.imageShutter.AccessibleName = "img_general_shutter";
            this.imageShutter.BeginGroup = true;
            this.imageShutter.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.shutter.png");
            this.imageShutter.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageShutter.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageShutter.Name = "imageShutter";
            this.imageShutter.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageShutter, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_shutter_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_shutter_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.imageShutter.Tag = "img.general.shutter";
            this.imageShutter.Text = LNGM.LanguageSupport.Instance.GetString("img_general_shutter_text");
            // 
            // resetAll
            // 
            this.resetAll.AccessibleName = "img_general_reset_all";
            this.resetAll.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.general.reset.all.png");
            this.resetAll.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.resetAll.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.resetAll.Name = "resetAll";
            this.resetAll.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.resetAll, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_general_reset_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.resetAll.Tag = "img.general.reset.all";
            this.resetAll.Text = LNGM.LanguageSupport.Instance.GetString("img_general_reset_all_text");
            // 
            // wnD_MpRibbonBar8
            // 
            this.wnD_MpRibbonBar8.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.wnD_MpRibbonBar8.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.wnD_MpRibbonBar8.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.wnD_MpRibbonBar8.AccessibleName = "bar_misc";
            this.wnD_MpRibbonBar8.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.wnD_MpRibbonBar8.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar8.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar8.Dock = DockStyle.Left;
            this.wnD_MpRibbonBar8.DragDropSupport = true;
            this.wnD_MpRibbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer16});
            this.wnD_MpRibbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar8.Location = new System.Drawing.Point(439, 0);
            this.wnD_MpRibbonBar8.Name = "wnD_MpRibbonBar8";
            this.wnD_MpRibbonBar8.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpRibbonBar8.Size = new System.Drawing.Size(158, 89);
            this.wnD_MpRibbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar8.TabIndex = 14;
            this.wnD_MpRibbonBar8.Tag = "bar.misc";
            this.wnD_MpRibbonBar8.Text = LNGM.LanguageSupport.Instance.GetString("bar_misc_text");
            this.wnD_MpRibbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem27
            // 
            this.wnD_MpLargeButtonItem27.AccessibleName = "img_graphics_hideGraphics";
            this.wnD_MpLargeButtonItem27.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.hideGraphics.png");
            this.wnD_MpLargeButtonItem27.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem27.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem27.Name = "wnD_MpLargeButtonItem27";
            this.wnD_MpLargeButtonItem27.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.hideSystemGraphics});
            this.wnD_MpLargeButtonItem27.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem27, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem27.Tag = "img.graphics.hideGraphics";
            this.wnD_MpLargeButtonItem27.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideGraphics_text");
            // 
            // hideSystemGraphics
            // 
            this.hideSystemGraphics.AccessibleName = "img_graphics_hideSystemGraphics";
            this.hideSystemGraphics.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.hideSystemGraphics.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.hideSystemGraphics.Name = "hideSystemGraphics";
            this.hideSystemGraphics.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.hideSystemGraphics, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideSystemGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.hideSystemGraphics.Tag = "img.graphics.hideSystemGraphics";
            this.hideSystemGraphics.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideSystemGraphics_text");
            this.hideSystemGraphics.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideSystemGraphics.png");
            // 
            // wnD_MpItemContainer16
            // 
            this.wnD_MpItemContainer16.AccessibleName = "wnD_MpItemContainer16";
            this.wnD_MpItemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer16.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer16.MpMultiLine = false;
            this.wnD_MpItemContainer16.Name = "wnD_MpItemContainer16";
            this.wnD_MpItemContainer16.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer17,
            this.wnD_MpItemContainer18});
            this.wnD_MpItemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer17
            // 
            this.wnD_MpItemContainer17.AccessibleName = "wnD_MpItemContainer17";
            this.wnD_MpItemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer17.BeginGroup = true;
            this.wnD_MpItemContainer17.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer17.MpMultiLine = false;
            this.wnD_MpItemContainer17.Name = "wnD_MpItemContainer17";
            this.wnD_MpItemContainer17.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem14});
            this.wnD_MpItemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem14
            // 
            this.wnD_MpMediumButtonItem14.AccessibleName = "img_graphics_deleteAllGraphics";
            this.wnD_MpMediumButtonItem14.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.deleteAllGraphics.png");
            this.wnD_MpMediumButtonItem14.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem14.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem14.Name = "wnD_MpMediumButtonItem14";
            this.wnD_MpMediumButtonItem14.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem14, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_deleteAllGraphics_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem14.Tag = "img.graphics.deleteAllGraphics";
            this.wnD_MpMediumButtonItem14.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_deleteAllGraphics_text");
            // 
            // wnD_MpMediumButtonItem15
            // 
            this.wnD_MpMediumButtonItem15.AccessibleName = "img_graphics_hideAnnotations";
            this.wnD_MpMediumButtonItem15.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.hideAnnotations.png");
            this.wnD_MpMediumButtonItem15.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem15.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem15.Name = "wnD_MpMediumButtonItem15";
            this.wnD_MpMediumButtonItem15.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.hideLocationReferebces});
            this.wnD_MpMediumButtonItem15.Tag = "img.graphics.hideAnnotations";
            this.wnD_MpMediumButtonItem15.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem15, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideAnnotations_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideAnnotations_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // hideLocationReferebces
            // 
            this.hideLocationReferebces.AccessibleName = "img_graphics_hideLocationReferences";
            this.hideLocationReferebces.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.hideLocationReferebces.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.hideLocationReferebces.Name = "hideLocationReferebces";
            this.hideLocationReferebces.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.hideLocationReferebces, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_hideLocationReferences_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.hideLocationReferebces.Tag = "img.graphics.hideLocationReferences";
            this.hideLocationReferebces.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_hideLocationReferences_text");
            this.hideLocationReferebces.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.graphics.hideLocationReferences.png");
            // 
            // wnD_MpItemContainer18
            // 
            this.wnD_MpItemContainer18.AccessibleName = "wnD_MpItemContainer18";
            this.wnD_MpItemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer18.BeginGroup = true;
            this.wnD_MpItemContainer18.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer18.MpMultiLine = false;
            this.wnD_MpItemContainer18.Name = "wnD_MpItemContainer18";
            this.wnD_MpItemContainer18.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem16});
            this.wnD_MpItemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem16
            // 
            this.wnD_MpMediumButtonItem16.AccessibleName = "img_graphics_properties";
            this.wnD_MpMediumButtonItem16.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.properties.png");
            this.wnD_MpMediumButtonItem16.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem16.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem16.Name = "wnD_MpMediumButtonItem16";
            this.wnD_MpMediumButtonItem16.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem16, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_properties_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem16.Tag = "img.graphics.properties";
            this.wnD_MpMediumButtonItem16.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_properties_text");
            // 
            // wnD_MpRibbonBar7
            // 
            this.wnD_MpRibbonBar7.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.wnD_MpRibbonBar7.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.wnD_MpRibbonBar7.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.wnD_MpRibbonBar7.AccessibleName = "bar_markers";
            this.wnD_MpRibbonBar7.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.wnD_MpRibbonBar7.AutoOverflowEnabled = false;
            this.wnD_MpRibbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar7.ContainerControlProcessDialogKey = true;
            this.wnD_MpRibbonBar7.Dock = DockStyle.Left;
            this.wnD_MpRibbonBar7.DragDropSupport = true;
            this.wnD_MpRibbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem20,
            this.wnD_MpLargeButtonItem21});
            this.wnD_MpRibbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.wnD_MpRibbonBar7.Location = new System.Drawing.Point(302, 0);
            this.wnD_MpRibbonBar7.Name = "wnD_MpRibbonBar7";
            this.wnD_MpRibbonBar7.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpRibbonBar7.Size = new System.Drawing.Size(137, 89);
            this.wnD_MpRibbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.wnD_MpRibbonBar7.TabIndex = 13;
            this.wnD_MpRibbonBar7.Tag = "bar.markers";
            this.wnD_MpRibbonBar7.Text = LNGM.LanguageSupport.Instance.GetString("bar_markers_text");
            this.wnD_MpRibbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpRibbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem20
            // 
            this.wnD_MpLargeButtonItem20.AccessibleName = "img_graphics_text_mode";
            this.wnD_MpLargeButtonItem20.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.text.mode.png");
            this.wnD_MpLargeButtonItem20.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem20.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem20.Name = "wnD_MpLargeButtonItem20";
            this.wnD_MpLargeButtonItem20.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem20.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem20.Tag = "img.graphics.text.mode";
            this.wnD_MpLargeButtonItem20.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_text");            
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem20, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_text_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_text_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem21
            // 
            this.wnD_MpLargeButtonItem21.AccessibleName = "img_graphics_templatesDropDown_dropdownbase";
            this.wnD_MpLargeButtonItem21.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.templatesDropDown.dropdownbase.png");
            this.wnD_MpLargeButtonItem21.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem21.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem21.Name = "wnD_MpLargeButtonItem21";
            this.wnD_MpLargeButtonItem21.PopupWidth = 48;
            this.wnD_MpLargeButtonItem21.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem89,
            this.wnD_MpLargeButtonItem22,
            this.wnD_MpLargeButtonItem23,
            this.wnD_MpLargeButtonItem24,
            this.wnD_MpLargeButtonItem25,
            this.wnD_MpLargeButtonItem26,
            this.largeButtonClosedCurveTemplateROI});
            this.wnD_MpLargeButtonItem21.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem21.Tag = "img.graphics.templatesDropDown.dropdownbase";
            this.wnD_MpLargeButtonItem21.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_templatesDropDown_dropdownbase_text");
            // 
            // wnD_MpLargeButtonItem89
            // 
            this.wnD_MpLargeButtonItem89.AccessibleName = "img_graphics_arrow_mode";
            this.wnD_MpLargeButtonItem89.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.arrow.mode.png");
            this.wnD_MpLargeButtonItem89.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem89.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem89.Name = "wnD_MpLargeButtonItem89";
            this.wnD_MpLargeButtonItem89.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem89.SubItemsExpandWidth = 14;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem89, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_arrow_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem89.Tag = "img.graphics.arrow.mode";
            this.wnD_MpLargeButtonItem89.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_arrow_mode_text");
            // 
            // wnD_MpLargeButtonItem22
            // 
            this.wnD_MpLargeButtonItem22.AccessibleName = "img_graphics_ovalTemplateROI_dropdownitem_mode";
            this.wnD_MpLargeButtonItem22.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.ovalTemplateROI.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem22.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem22.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem22.Name = "wnD_MpLargeButtonItem22";
            this.wnD_MpLargeButtonItem22.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem22, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem22.Tag = "img.graphics.ovalTemplateROI.dropdownitem.mode";
            this.wnD_MpLargeButtonItem22.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalTemplateROI_dropdownitem_mode_text");
            // 
            // wnD_MpLargeButtonItem23
            // 
            this.wnD_MpLargeButtonItem23.AccessibleName = "img_graphics_lineTemplate_dropdownitem_mode";
            this.wnD_MpLargeButtonItem23.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.lineTemplate.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem23.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem23.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem23.Name = "wnD_MpLargeButtonItem23";
            this.wnD_MpLargeButtonItem23.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem23, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineTemplate_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem23.Tag = "img.graphics.lineTemplate.dropdownitem.mode";
            this.wnD_MpLargeButtonItem23.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineTemplate_dropdownitem_mode_text");
            // 
            // wnD_MpLargeButtonItem24
            // 
            this.wnD_MpLargeButtonItem24.AccessibleName = "img_graphics_squareTemplateROI_dropdownitem_mode";
            this.wnD_MpLargeButtonItem24.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.squareTemplateROI.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem24.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem24.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem24.Name = "wnD_MpLargeButtonItem24";
            this.wnD_MpLargeButtonItem24.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem24, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem24.Tag = "img.graphics.squareTemplateROI.dropdownitem.mode";
            this.wnD_MpLargeButtonItem24.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_squareTemplateROI_dropdownitem_mode_text");
            // 
            // wnD_MpLargeButtonItem25
            // 
            this.wnD_MpLargeButtonItem25.AccessibleName = "img_graphics_curveTemplate_dropdownitem_mode";
            this.wnD_MpLargeButtonItem25.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.curveTemplate.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem25.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem25.Name = "wnD_MpLargeButtonItem25";
            this.wnD_MpLargeButtonItem25.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveTemplate_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem25.Tag = "img.graphics.curveTemplate.dropdownitem.mode";
            this.wnD_MpLargeButtonItem25.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_curveTemplate_dropdownitem_mode_text");
            // 
            // wnD_MpLargeButtonItem26
            // 
            this.wnD_MpLargeButtonItem26.AccessibleName = "img_graphics_freehandTemplateROI_dropdownitem_mode";
            this.wnD_MpLargeButtonItem26.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.freehandTemplateROI.dropdownitem.mode.png");
            this.wnD_MpLargeButtonItem26.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem26.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem26.Name = "wnD_MpLargeButtonItem26";
            this.wnD_MpLargeButtonItem26.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem26, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpLargeButtonItem26.Tag = "img.graphics.freehandTemplateROI.dropdownitem.mode";
            this.wnD_MpLargeButtonItem26.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandTemplateROI_dropdownitem_mode_text");

            // 
            // largeButtonClosedCurveTemplateROI
            // 
            this.largeButtonClosedCurveTemplateROI.AccessibleName = "img_graphics_closedCurveTemplateROI_dropdownitem_mode";
            this.largeButtonClosedCurveTemplateROI.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.closedCurveTemplateROI.dropdownitem.mode.png");
            this.largeButtonClosedCurveTemplateROI.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.largeButtonClosedCurveTemplateROI.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.largeButtonClosedCurveTemplateROI.Name = "wnD_MpLargeButtonClosedCurveTemplateROI";
            this.largeButtonClosedCurveTemplateROI.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.largeButtonClosedCurveTemplateROI, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.largeButtonClosedCurveTemplateROI.Tag = "img.graphics.closedCurveTemplateROI.dropdownitem.mode";
            this.largeButtonClosedCurveTemplateROI.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_closedCurveTemplateROI_dropdownitem_mode_text");
            // 
            // ribbonBarMesurments
            // 
            this.ribbonBarMesurments.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.ribbonBarMesurments.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.ribbonBarMesurments.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.ribbonBarMesurments.AccessibleName = "bar_measurments";
            this.ribbonBarMesurments.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ribbonBarMesurments.AutoOverflowEnabled = false;
            this.ribbonBarMesurments.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarMesurments.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarMesurments.ContainerControlProcessDialogKey = true;
            this.ribbonBarMesurments.Dock = DockStyle.Left;
            this.ribbonBarMesurments.DragDropSupport = true;
            this.ribbonBarMesurments.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLargeButtonItem10,
            this.wnD_MpLargeButtonItem11,
            this.wnD_MpItemContainer1});
            this.ribbonBarMesurments.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarMesurments.Location = new System.Drawing.Point(83, 0);
            this.ribbonBarMesurments.Name = "wnD_MpRibbonBar6";
            this.ribbonBarMesurments.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.ribbonBarMesurments.Size = new System.Drawing.Size(219, 89);
            this.ribbonBarMesurments.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarMesurments.TabIndex = 12;
            this.ribbonBarMesurments.Tag = "bar.measurments";
            this.ribbonBarMesurments.Text = LNGM.LanguageSupport.Instance.GetString("bar_measurments_text");
            this.ribbonBarMesurments.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarMesurments.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpLargeButtonItem10
            // 
            this.wnD_MpLargeButtonItem10.AccessibleName = "img_graphics_lineMeasurement_mode";
            this.wnD_MpLargeButtonItem10.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.lineMeasurement.mode.png");
            this.wnD_MpLargeButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem10.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem10.Name = "wnD_MpLargeButtonItem10";
            this.wnD_MpLargeButtonItem10.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem10.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem10.Tag = "img.graphics.lineMeasurement.mode";
            this.wnD_MpLargeButtonItem10.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem10, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_lineMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_lineMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLargeButtonItem11
            // 
            this.wnD_MpLargeButtonItem11.AccessibleName = "img_graphics_ovalMeasurement_mode";
            this.wnD_MpLargeButtonItem11.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.graphics.ovalMeasurement.mode.png");
            this.wnD_MpLargeButtonItem11.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.wnD_MpLargeButtonItem11.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem11.Name = "wnD_MpLargeButtonItem11";
            this.wnD_MpLargeButtonItem11.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpLargeButtonItem11.SubItemsExpandWidth = 14;
            this.wnD_MpLargeButtonItem11.Tag = "img.graphics.ovalMeasurement.mode";
            this.wnD_MpLargeButtonItem11.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpLargeButtonItem11, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_ovalMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_ovalMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer1
            // 
            this.wnD_MpItemContainer1.AccessibleName = "wnD_MpItemContainer1";
            this.wnD_MpItemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.wnD_MpItemContainer1.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer1.MpMultiLine = false;
            this.wnD_MpItemContainer1.Name = "wnD_MpItemContainer1";
            this.wnD_MpItemContainer1.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpItemContainer14,
            this.wnD_MpItemContainer15});
            this.wnD_MpItemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpItemContainer14
            // 
            this.wnD_MpItemContainer14.AccessibleName = "wnD_MpItemContainer14";
            this.wnD_MpItemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer14.BeginGroup = true;
            this.wnD_MpItemContainer14.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer14.MpMultiLine = false;
            this.wnD_MpItemContainer14.Name = "wnD_MpItemContainer14";
            this.wnD_MpItemContainer14.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem9,
            this.wnD_MpMediumButtonItem10,
            this.wnD_MpMediumButtonItem11});
            this.wnD_MpItemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem9
            // 
            this.wnD_MpMediumButtonItem9.AccessibleName = "img_graphics_squareMeasurement_mode";
            this.wnD_MpMediumButtonItem9.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.squareMeasurement.mode.png");
            this.wnD_MpMediumButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem9.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem9.Name = "wnD_MpMediumButtonItem9";
            this.wnD_MpMediumButtonItem9.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem9.Tag = "img.graphics.squareMeasurement.mode";
            this.wnD_MpMediumButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_squareMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_squareMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpMediumButtonItem10
            // 
            this.wnD_MpMediumButtonItem10.AccessibleName = "img_graphics_freehandMeasurement_mode";
            this.wnD_MpMediumButtonItem10.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.freehandMeasurement.mode.png");
            this.wnD_MpMediumButtonItem10.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem10.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem10.Name = "wnD_MpMediumButtonItem10";
            this.wnD_MpMediumButtonItem10.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem10.Tag = "img.graphics.freehandMeasurement.mode";
            this.wnD_MpMediumButtonItem10.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem10, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_freehandMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_freehandMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpMediumButtonItem11
            // 
            this.wnD_MpMediumButtonItem11.AccessibleName = "img_graphics_curveMeasurement_mode";
            this.wnD_MpMediumButtonItem11.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.curveMeasurement.mode.png");
            this.wnD_MpMediumButtonItem11.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem11.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem11.Name = "wnD_MpMediumButtonItem11";
            this.wnD_MpMediumButtonItem11.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem11.Tag = "img.graphics.curveMeasurement.mode";
            this.wnD_MpMediumButtonItem11.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem11, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_curveMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_curveMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpItemContainer15
            // 
            this.wnD_MpItemContainer15.AccessibleName = "wnD_MpItemContainer15";
            this.wnD_MpItemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.wnD_MpItemContainer15.BeginGroup = true;
            this.wnD_MpItemContainer15.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.wnD_MpItemContainer15.MpMultiLine = false;
            this.wnD_MpItemContainer15.Name = "wnD_MpItemContainer15";
            this.wnD_MpItemContainer15.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpItemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpMediumButtonItem12,
            this.wnD_MpMediumButtonItem13,
            this.wnD_MpMediumButtonItem17});
            this.wnD_MpItemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // wnD_MpMediumButtonItem12
            // 
            this.wnD_MpMediumButtonItem12.AccessibleName = "img_graphics_cursorMeasurement_mode";
            this.wnD_MpMediumButtonItem12.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.cursorMeasurement.mode.png");
            this.wnD_MpMediumButtonItem12.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem12.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem12.Name = "wnD_MpMediumButtonItem12";
            this.wnD_MpMediumButtonItem12.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem12, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_cursorMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem12.Tag = "img.graphics.cursorMeasurement.mode";
            this.wnD_MpMediumButtonItem12.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_cursorMeasurement_mode_text");
            // 
            // wnD_MpMediumButtonItem13
            // 
            this.wnD_MpMediumButtonItem13.AccessibleName = "img_graphics_angleMeasurement_mode";
            this.wnD_MpMediumButtonItem13.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.angleMeasurement.mode.png");
            this.wnD_MpMediumButtonItem13.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem13.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem13.Name = "wnD_MpMediumButtonItem13";
            this.wnD_MpMediumButtonItem13.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem13, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_angleMeasurement_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem13.Tag = "img.graphics.angleMeasurement.mode";
            this.wnD_MpMediumButtonItem13.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_angleMeasurement_mode_text");
            // 
            // wnD_MpMediumButtonItem17
            // 
            this.wnD_MpMediumButtonItem17.AccessibleName = "img_graphics_calibration";
            this.wnD_MpMediumButtonItem17.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.graphics.calibration.png");
            this.wnD_MpMediumButtonItem17.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.wnD_MpMediumButtonItem17.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpMediumButtonItem17.Name = "wnD_MpMediumButtonItem17";
            this.wnD_MpMediumButtonItem17.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpMediumButtonItem17, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_graphics_calibration_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_graphics_calibration_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.wnD_MpMediumButtonItem17.Tag = "img.graphics.calibration";
            this.wnD_MpMediumButtonItem17.Text = LNGM.LanguageSupport.Instance.GetString("img_graphics_calibration_text");
            // 
            // exportTabRibbonPanel
            // 
            this.exportTabRibbonPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.exportTabRibbonPanel.Controls.Add(this.ribbonBarSave);
            this.exportTabRibbonPanel.Dock = DockStyle.Fill;
            this.exportTabRibbonPanel.Location = new System.Drawing.Point(0, 26);
            this.exportTabRibbonPanel.Name = "exportTabPanel";
            this.exportTabRibbonPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.exportTabRibbonPanel.Size = new System.Drawing.Size(852, 91);
            this.exportTabRibbonPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.exportTabRibbonPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.exportTabRibbonPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.exportTabRibbonPanel.TabIndex = 8;
            // 
            // ribbonBarSave
            // 
            this.ribbonBarSave.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.ribbonBarSave.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.ribbonBarSave.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.ribbonBarSave.AccessibleName = "bar_save";
            this.ribbonBarSave.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ribbonBarSave.AutoOverflowEnabled = false;
            this.ribbonBarSave.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarSave.ContainerControlProcessDialogKey = true;
            this.ribbonBarSave.Dock = DockStyle.Left;
            this.ribbonBarSave.DragDropSupport = true;
            this.ribbonBarSave.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageKeyMark,
            this.Save});
            this.ribbonBarSave.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarSave.Location = new System.Drawing.Point(626, 0);
            this.ribbonBarSave.Name = "wnD_MpRibbonBar9";
            this.ribbonBarSave.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.ribbonBarSave.Size = new System.Drawing.Size(174, 88);
            this.ribbonBarSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarSave.TabIndex = 12;
            this.ribbonBarSave.Tag = "bar.save";
            this.ribbonBarSave.Text = LNGM.LanguageSupport.Instance.GetString("bar_save_text");
            this.ribbonBarSave.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarSave.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageKeyMark
            // 
            this.imageKeyMark.AccessibleName = "image_key_mark";
            this.imageKeyMark.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "image.key.mark.png");
            this.imageKeyMark.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageKeyMark.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.imageKeyMark.Name = "imageKeyMark";
            this.imageKeyMark.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.imageKeyMark.SubItemsExpandWidth = 14;
            this.imageKeyMark.Tag = "image.key.mark";
            this.imageKeyMark.Text = LNGM.LanguageSupport.Instance.GetString("image_key_mark_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageKeyMark, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("image_key_mark_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("image_key_mark_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // Save
            // 
            this.Save.AccessibleName = "exp_save";
            this.Save.AutoExpandOnClick = true;
            this.Save.ImageIndex = Talredex.Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "exp.save.png");
            this.Save.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.Save.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.Save.Name = "Save";
            this.Save.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.Save.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpSmallButtonItem39,
            this.wnD_MpSmallButtonItem40,
            this.wnD_MpSmallButtonItem81,
            this.wnD_MpSmallButtonItem33,
            this.wnD_MpSmallButtonItem25});
            this.Save.SubItemsExpandWidth = 14;
            this.Save.Tag = "exp.save";
            this.Save.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.Save, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem39
            // 
            this.wnD_MpSmallButtonItem39.AccessibleName = "exp_save_active";
            this.wnD_MpSmallButtonItem39.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem39.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem39.Name = "wnD_MpSmallButtonItem39";
            this.wnD_MpSmallButtonItem39.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem39.Tag = "exp.save.active";
            this.wnD_MpSmallButtonItem39.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_active_text");
            this.wnD_MpSmallButtonItem39.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "exp.save.active.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem39, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_active_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_active_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_active_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem40
            // 
            this.wnD_MpSmallButtonItem40.AccessibleName = "exp_save_selection";
            this.wnD_MpSmallButtonItem40.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem40.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem40.Name = "wnD_MpSmallButtonItem40";
            this.wnD_MpSmallButtonItem40.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem40.Tag = "exp.save.selection";
            this.wnD_MpSmallButtonItem40.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_selection_text");
            this.wnD_MpSmallButtonItem40.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "exp.save.selection.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem40, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_selection_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_selection_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem81
            // 
            this.wnD_MpSmallButtonItem81.AccessibleName = "exp_save_layout";
            this.wnD_MpSmallButtonItem81.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem81.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem81.Name = "wnD_MpSmallButtonItem81";
            this.wnD_MpSmallButtonItem81.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem81.Tag = "exp.save.layout";
            this.wnD_MpSmallButtonItem81.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_layout_text");
            this.wnD_MpSmallButtonItem81.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "exp.save.layout.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem81, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_layout_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_layout_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_layout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem33
            // 
            this.wnD_MpSmallButtonItem33.AccessibleName = "exp_save_to";
            this.wnD_MpSmallButtonItem33.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem33.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem33.Name = "wnD_MpSmallButtonItem33";
            this.wnD_MpSmallButtonItem33.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem33.Tag = "exp.save.to";
            this.wnD_MpSmallButtonItem33.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_to_text");
            this.wnD_MpSmallButtonItem33.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "exp.save.to.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem33, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_to_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_to_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_to_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpSmallButtonItem25
            // 
            this.wnD_MpSmallButtonItem25.AccessibleName = "exp_save_as";
            this.wnD_MpSmallButtonItem25.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.wnD_MpSmallButtonItem25.LastMonitorResolutionOfPopupAppearance = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem25.Name = "wnD_MpSmallButtonItem25";
            this.wnD_MpSmallButtonItem25.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.wnD_MpSmallButtonItem25.Tag = "exp.save.as";
            this.wnD_MpSmallButtonItem25.Text = LNGM.LanguageSupport.Instance.GetString("exp_save_as_text");
            this.wnD_MpSmallButtonItem25.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "exp.save.as.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.wnD_MpSmallButtonItem25, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("exp_save_as_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_as_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("exp_save_as_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // ribbonBarKeyImages
            // 
            this.ribbonBarKeyImages.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.ribbonBarKeyImages.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.ribbonBarKeyImages.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.ribbonBarKeyImages.AccessibleName = "bar_key_images";
            this.ribbonBarKeyImages.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ribbonBarKeyImages.AutoOverflowEnabled = false;
            this.ribbonBarKeyImages.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarKeyImages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarKeyImages.ContainerControlProcessDialogKey = true;
            this.ribbonBarKeyImages.Dock = DockStyle.Left;
            this.ribbonBarKeyImages.DragDropSupport = true;
            this.ribbonBarKeyImages.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.keyImagesButtonsContainer});
            this.ribbonBarKeyImages.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBarKeyImages.Location = new System.Drawing.Point(509, 0);
            this.ribbonBarKeyImages.Name = "wnD_MpRibbonBar25";
            this.ribbonBarKeyImages.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.ribbonBarKeyImages.Size = new System.Drawing.Size(117, 88);
            this.ribbonBarKeyImages.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBarKeyImages.TabIndex = 5;
            this.ribbonBarKeyImages.Tag = "bar.key.images";
            this.ribbonBarKeyImages.Text = LNGM.LanguageSupport.Instance.GetString("bar_key_images_text");
            this.ribbonBarKeyImages.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBarKeyImages.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // keyImagesButtonsContainer
            // 
            this.keyImagesButtonsContainer.AccessibleName = "keyImagesButtonsContainer";
            this.keyImagesButtonsContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.keyImagesButtonsContainer.MpButtonsSize = ImageListContainer.eLogicButtonsSize.SMALL;
            this.keyImagesButtonsContainer.MpMultiLine = false;
            this.keyImagesButtonsContainer.Name = "keyImagesButtonsContainer";
            this.keyImagesButtonsContainer.Resolution = default(UPLib.MONITOR_RESOLUTION);
            this.keyImagesButtonsContainer.Tag = "keyimages.container.dynamic";
            this.keyImagesButtonsContainer.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.keyImagesButtonsContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // PnlExportTab
            // 
            this.PnlExportTab.AccessibleName = "pnl_export_tab";
            this.PnlExportTab.Checked = true;
            this.PnlExportTab.Name = "PnlExportTab";
            this.PnlExportTab.Panel = this.exportTabRibbonPanel;
            this.PnlExportTab.Tag = "pnl.export.tab";
            this.PnlExportTab.Text = LNGM.LanguageSupport.Instance.GetString("pnl_export_tab_text");
            this.PnlExportTab.WndTabElement = null;
            // 
            // lblQMVWarning
            // 
            this.lblQMVWarning.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "scn.info.png");
            this.lblQMVWarning.ImageTextSpacing = 1;
            this.lblQMVWarning.Name = "lblQMVWarning";
            this.lblQMVWarning.PaddingBottom = 2;
            this.lblQMVWarning.PaddingTop = 2;
            this.lblQMVWarning.Tag = "qmv.warning.text";
            this.lblQMVWarning.Text = LNGM.LanguageSupport.Instance.GetString("qmv_warning_text_text");
            this.lblQMVWarning.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.lblQMVWarning.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.lblQMVWarning, new DevComponents.DotNetBar.SuperTooltipInfo("", "", LNGM.LanguageSupport.Instance.GetSuperTooltipString("qmv_warning_text_tooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // imageTab
            // 
            this.imageTab.AccessibleName = "img_image_tab";
            this.imageTab.Name = "md";
            this.imageTab.Panel = this.imageTabPanel;
            this.imageTab.Tag = "img.image.tab";
            this.imageTab.Text = LNGM.LanguageSupport.Instance.GetString("img_image_tab_text");
            this.imageTab.WndTabElement = null;
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "buttonItem2";
            // 
            // itemContainer2
            // 
            this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.itemContainer10});
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer4
            // 
            this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.ItemSpacing = 0;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer5,
            this.galleryContainer2});
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer5
            // 
            this.itemContainer5.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem8});
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.SubItemsExpandWidth = 24;
            this.buttonItem3.Text = "&New";
            // 
            // buttonItem4
            // 
            this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.SubItemsExpandWidth = 24;
            this.buttonItem4.Text = "&Open...";
            // 
            // buttonItem5
            // 
            this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem5.Image")));
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.SubItemsExpandWidth = 24;
            this.buttonItem5.Text = "&Save...";
            // 
            // buttonItem6
            // 
            this.buttonItem6.BeginGroup = true;
            this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.SubItemsExpandWidth = 24;
            this.buttonItem6.Text = "S&hare...";
            // 
            // buttonItem8
            // 
            this.buttonItem8.BeginGroup = true;
            this.buttonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem8.Image")));
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.SubItemsExpandWidth = 24;
            this.buttonItem8.Text = "&Close";
            // 
            // galleryContainer2
            // 
            this.galleryContainer2.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.galleryContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.galleryContainer2.EnableGalleryPopup = false;
            this.galleryContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.galleryContainer2.MinimumSize = new System.Drawing.Size(180, 240);
            this.galleryContainer2.MultiLine = false;
            this.galleryContainer2.Name = "galleryContainer2";
            this.galleryContainer2.PopupUsesStandardScrollbars = false;
            this.galleryContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.buttonItem9,
            this.buttonItem10,
            this.buttonItem12,
            this.buttonItem14});
            this.galleryContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem8
            // 
            this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem8.CanCustomize = false;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.PaddingBottom = 2;
            this.labelItem8.PaddingTop = 2;
            this.labelItem8.Stretch = true;
            this.labelItem8.Text = "Recent Documents";
            // 
            // buttonItem9
            // 
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "&1. Short News 5-7.rtf";
            // 
            // buttonItem10
            // 
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Text = "&2. Prospect Email.rtf";
            // 
            // buttonItem12
            // 
            this.buttonItem12.Name = "buttonItem12";
            this.buttonItem12.Text = "&3. Customer Email.rtf";
            // 
            // buttonItem14
            // 
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.Text = "&4. example.rtf";
            // 
            // itemContainer10
            // 
            this.itemContainer10.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem15,
            this.buttonItem16});
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem15
            // 
            this.buttonItem15.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem15.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonItem15.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem15.Image")));
            this.buttonItem15.Name = "buttonItem15";
            this.buttonItem15.SubItemsExpandWidth = 24;
            this.buttonItem15.Text = "Opt&ions";
            // 
            // buttonItem16
            // 
            this.buttonItem16.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem16.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonItem16.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem16.Image")));
            this.buttonItem16.Name = "buttonItem16";
            this.buttonItem16.SubItemsExpandWidth = 24;
            this.buttonItem16.Text = "E&xit";
            // 
            // galleryContainer1
            // 
            this.galleryContainer1.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
            this.galleryContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.galleryContainer1.EnableGalleryPopup = false;
            this.galleryContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.galleryContainer1.MinimumSize = new System.Drawing.Size(180, 240);
            this.galleryContainer1.MultiLine = false;
            this.galleryContainer1.Name = "galleryContainer1";
            this.galleryContainer1.PopupUsesStandardScrollbars = false;
            this.galleryContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer9
            // 
            this.itemContainer9.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Text = "ribbonTabItem1";
            // 
            // QMVRibbonContainer
            // 
            this.AccessibleName = "QMVRibbonContainer";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.Controls.Add(this.panelRibbonControl);
            this.Name = "QMVRibbonContainer";
            this.Size = new System.Drawing.Size(852, 120);
            this.panelRibbonControl.ResumeLayout(false);
            this.panelRibbonControl.PerformLayout();
            this.imageTabPanel.ResumeLayout(false);
            this.exportTabRibbonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
