#region Using

using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UILib;
using DevComponents.DotNetBar;
using UPLib;
#endregion

namespace Talredex
{
    public partial class RibbonContainer : WND_UserControl
    {
        private void InitializeComponentPart2()
        {
            this.ribbonbar_cine_frame_prev = new Talredex.WND_MpMediumButtonItem();
            this.ribbonbar_cine_frame_next = new Talredex.WND_MpMediumButtonItem();
            this.ribbonbar_cine_bkwd = new Talredex.WND_MpMediumButtonItem();
            this.ribbonbar_cine_fwd = new Talredex.WND_MpMediumButtonItem();
            this.ribbonbar_cine_fwd_bkwd = new Talredex.WND_MpMediumButtonItem();
            this.ribbonbar_cine_speed_slider = new DevComponents.DotNetBar.SliderItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.cine_sync_mode_btn = new Talredex.WND_MpLargeButtonItem();
            this.cine_syncModeAbsoluteTime = new Talredex.WND_MpSmallButtonItem();
            this.a3DTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.a3DClippingPlaneBar = new Talredex.WND_MpRibbonBar();
            this.a3DAddClippingPlane = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpMediumButtonItem142 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpLabelItem5 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpMediumButtonItem32 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem16 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem31 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem106 = new Talredex.WND_MpMediumButtonItem();
            this.a3DAddSlab = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpMediumButtonItem148 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpLabelItem9 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpMediumButtonItem109 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem110 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem111 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer18 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer19 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem114 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer20 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem144 = new Talredex.WND_MpMediumButtonItem();
            this.a3DVoiBar = new Talredex.WND_MpRibbonBar();
            this.freeVoiPlus = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem98 = new Talredex.WND_MpLargeButtonItem();
            this.ovalVoiPlus = new Talredex.WND_MpLargeButtonItem();
            this.rectVoiPlus = new Talredex.WND_MpLargeButtonItem();
            this.freeVoiMinus = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem99 = new Talredex.WND_MpLargeButtonItem();
            this.ovalVoiMinus = new Talredex.WND_MpLargeButtonItem();
            this.rectVoiMinus = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer21 = new Talredex.WND_MpItemContainer();
            this.saveVoi = new Talredex.WND_MpMediumButtonItem();
            this.resetVoiButton = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer55 = new Talredex.WND_MpItemContainer();
            this.undoLastVoiButton = new Talredex.WND_MpMediumButtonItem();
            this.redoLastVoiButton = new Talredex.WND_MpMediumButtonItem();
            this.a3DSegmentationToolsBar = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem14 = new Talredex.WND_MpLargeButtonItem();
            this.a3DBoneRemoval = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpMediumButtonItem140 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpLabelItem4 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpMediumButtonItem119 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem120 = new Talredex.WND_MpMediumButtonItem();
            this.removeResidualBones = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem121 = new Talredex.WND_MpMediumButtonItem();
            this.a3DBedRemovalButton = new Talredex.WND_MpLargeButtonItem();
            this.a3DTissueDefinition = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem97 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem115 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem140 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem98 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem98 = new DevComponents.DotNetBar.ButtonItem();
            this.a3DVolumeRenderBar = new Talredex.WND_MpRibbonBar();
            this.a3DVolumeRendering = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLabelItem3 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem57 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem73 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLabelItem13 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem87 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem88 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem89 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpRibbonBar54 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem4 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem92 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpItemContainer110 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer111 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem115 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem116 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer112 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem117 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar50 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpItemContainer121 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer118 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem141 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem134 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpItemContainer120 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem145 = new Talredex.WND_MpMediumButtonItem();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.talreDex_MpRibbonBar1 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem1 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem2 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem3 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer114 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem74 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem3 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer10 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer11 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem1 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem2 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem28 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem75 = new Talredex.WND_MpMediumButtonItem();
            this.ribbonPanel8 = new DevComponents.DotNetBar.RibbonPanel();
            this.talreDex_MpRibbonBar16 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem24 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem42 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem76 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem77 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem25 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem26 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem27 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem28 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem29 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem30 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem88 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem101 = new Talredex.WND_MpLargeButtonItem();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.talreDex_MpRibbonBar30 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem35 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem32 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem43 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem34 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem44 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer83 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem51 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem50 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer47 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer48 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem4 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem49 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem35 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem77 = new Talredex.WND_MpMediumButtonItem();
            this.ribbonPanel13 = new DevComponents.DotNetBar.RibbonPanel();
            this.talreDex_MpRibbonBar72 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem137 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem138 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem139 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem81 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpMediumButtonItem128 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem129 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem130 = new Talredex.WND_MpMediumButtonItem();
            this.autoprintFormatsBar = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem126 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem128 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem129 = new Talredex.WND_MpLargeButtonItem();
            this.autoprintFormatsButton = new Talredex.WND_MpLargeButtonItem();
            this.autoprintFormatsLabel = new Talredex.WND_MpLabelItem();
            this.talreDex_MpRibbonBar71 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem146 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpRibbonBar69 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem132 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem70 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem136 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem75 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpRibbonBar70 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem130 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem131 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem72 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpRibbonBar55 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpItemContainer68 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer70 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem124 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem68 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpItemContainer73 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem125 = new Talredex.WND_MpMediumButtonItem();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.talreDex_MpRibbonBar24 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem39 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem52 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem40 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem53 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem41 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer93 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem47 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem46 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer45 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer46 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem36 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem45 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem54 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem92 = new Talredex.WND_MpMediumButtonItem();
            this.pnLabel = new Talredex.WND_MpLabelItem();
            this.lightTab = new Talredex.WND_MpRibbonTabItem();
            this.md = new Talredex.WND_MpRibbonTabItem();
            this.graphicsTab = new Talredex.WND_MpRibbonTabItem();
            this.reportingTab = new Talredex.WND_MpRibbonTabItem();
            this.mammoTab = new Talredex.WND_MpRibbonTabItem();
            this.mprTab = new Talredex.WND_MpRibbonTabItem();
            this.img_autocine_tab = new Talredex.WND_MpRibbonTabItem();
            this.a3DTab = new Talredex.WND_MpRibbonTabItem();
            this.VtVesselTab = new Talredex.WND_MpRibbonTabItem();
            this.tissueTab = new Talredex.WND_MpRibbonTabItem();
            this.ccsTab = new Talredex.WND_MpRibbonTabItem();
            this.perfusionTab = new Talredex.WND_MpRibbonTabItem();
            this.layoutTab = new Talredex.WND_MpRibbonTabItem();
            this.PnlCcomparisonTab = new Talredex.WND_MpRibbonTabItem();
            this.lesionsTab = new Talredex.WND_MpRibbonTabItem();
            this.talreDex_MpSmallButtonItem141 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem99 = new DevComponents.DotNetBar.ButtonItem();
            this.PnlExportTab = new Talredex.WND_MpRibbonTabItem();
            this.masterPageTab = new Talredex.WND_MpRibbonTabItem();
            this.SearchTab = new Talredex.WND_MpRibbonTabItem();
            this.MyTab = new Talredex.WND_MpRibbonTabItem();
            this.help = new Talredex.WND_MpSmallButtonItem();
            this.WND_MpSmallButtonOnLineHelp = new Talredex.WND_MpSmallButtonItem();
            this.WND_MpSmallButtonItemQRC = new Talredex.WND_MpSmallButtonItem();
            this.WND_MpSmallButtonItemVideoTutorials = new Talredex.WND_MpSmallButtonItem();
            this.m_showSuperTooltip = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem27 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem24 = new Talredex.WND_MpSmallButtonItem();
            this.resetShortcuts = new Talredex.WND_MpSmallButtonItem();
            this.generateSessionLog = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItemShowDicomTags = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem113 = new Talredex.WND_MpSmallButtonItem();
            this.office2007StartButton1 = new Talredex.WND_MpOffice2007StartButton();
            this.talreDex_MpMediumButtonItem177 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem100 = new Talredex.WND_MpMediumButtonItem();
            this.sessionsMenuButton = new Talredex.WND_MpMediumButtonItem();
            this.sessionsMenuSharedItem = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem122 = new Talredex.WND_MpMediumButtonItem();
            this.buttonItem133 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem134 = new Talredex.WND_MpMediumButtonItem();
            this.changeTabsMode = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem136 = new Talredex.WND_MpMediumButtonItem();
            this.prevBtn = new Talredex.WND_MpSmallButtonItem();
            this.nextBtn = new Talredex.WND_MpSmallButtonItem();
            this.test = new Talredex.WND_MpSmallButtonItem();
            this.appListOpenPMAButton = new Talredex.WND_MpSmallButtonItem();
            this.appListOpenReportingButton = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem41 = new Talredex.WND_MpSmallButtonItem();
            this.appListNewApplicationButton = new Talredex.WND_MpSmallButtonItem();
            this.appListNewAppShareButton = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpSmallButtonItem35 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem51 = new DevComponents.DotNetBar.ButtonItem();
            this.applicationsDynamicContainer = new Talredex.WND_MpItemContainer();
            this.talreDex_MpLargeButtonItem152 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem15 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem20 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem94 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem102 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLabelItem1 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem103 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem104 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem105 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem106 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLabelItem2 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem107 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem112 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpMediumButtonItem132 = new Talredex.WND_MpMediumButtonItem();
            this.appListApplicationSettingButton = new Talredex.WND_MpMediumButtonItem();
            this.HelpButtonItem = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem34 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem36 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem37 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem8 = new Talredex.WND_MpMediumButtonItem();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.undoLastVoi = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpLargeButtonItem107 = new Talredex.WND_MpLargeButtonItem();
            this.imageRelate = new Talredex.WND_MpMediumButtonItem();
            this.ribbonTabItem11 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem12 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem13 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem14 = new DevComponents.DotNetBar.RibbonTabItem();
            this.talreDex_MpLargeButtonItem117 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem51 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem52 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem53 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLargeButtonItem123 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem83 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem84 = new Talredex.WND_MpSmallButtonItem();
            this.ribbonTabItem15 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem16 = new DevComponents.DotNetBar.RibbonTabItem();
            this.talreDex_MpLargeButtonItem142 = new Talredex.WND_MpLargeButtonItem();
            this.graphicsLinesRatio = new Talredex.WND_MpMediumButtonItem();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel10.SuspendLayout();
            this.ribbonPanel11.SuspendLayout();
            this.ribbonPanel12.SuspendLayout();
            this.panelRibbonControl.SuspendLayout();
            this.graphicsTabPanel.SuspendLayout();
            this.ribbonPanel15_generated_2.SuspendLayout();
            this.imageTabPanel.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel7.SuspendLayout();
            this.ribbonPanel14.SuspendLayout();
            this.ribbonPanel9.SuspendLayout();
            this.ribbonPanel4.SuspendLayout();
            this.ribbonPanel6.SuspendLayout();
            this.ribbonPanel5.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.ribbonPanel15.SuspendLayout();
            this.a3DTabPanel.SuspendLayout();
            this.ribbonPanel8.SuspendLayout();
            this.ribbonPanel13.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonItem11
            // 
            this.buttonItem11.Name = "buttonItem11";
            // 
            // labelItem5
            // 
            this.labelItem5.AccessibleName = "img_wlp_preset_label";
            this.labelItem5.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 1;
            this.labelItem5.PaddingLeft = 10;
            this.labelItem5.PaddingTop = 1;
            this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem5.Tag = "img.wlp.preset.label";
            this.labelItem5.Text = "Presets";
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 10;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem6.Text = "Reset";
            // 
            // buttonItem13
            // 
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Original Windowing";
            // 
            // buttonItem17
            // 
            this.buttonItem17.AccessibleName = "img_wlp_windowingmode";
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.labelItem9,
            this.buttonItem18});
            this.buttonItem17.Tag = "img.wlp.windowingmode";
            this.buttonItem17.Text = "&Windowing";
            this.buttonItem17.Tooltip = "Windowing";
            // 
            // labelItem7
            // 
            this.labelItem7.AccessibleName = "img_wlp_preset_label";
            this.labelItem7.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem7.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem7.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 1;
            this.labelItem7.PaddingLeft = 10;
            this.labelItem7.PaddingTop = 1;
            this.labelItem7.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem7.Tag = "img.wlp.preset.label";
            this.labelItem7.Text = "Presets";
            // 
            // labelItem9
            // 
            this.labelItem9.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
            this.labelItem9.PaddingLeft = 10;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem9.Text = "Reset";
            // 
            // buttonItem18
            // 
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.Text = "Original Windowing";
            // 
            // buttonItem19
            // 
            this.buttonItem19.AccessibleName = "img_wlp_windowingmode";
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.labelItem11,
            this.buttonItem22});
            this.buttonItem19.Tag = "img.wlp.windowingmode";
            this.buttonItem19.Text = "&Windowing";
            this.buttonItem19.Tooltip = "Windowing";
            // 
            // labelItem10
            // 
            this.labelItem10.AccessibleName = "img_wlp_preset_label";
            this.labelItem10.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem10.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem10.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.PaddingBottom = 1;
            this.labelItem10.PaddingLeft = 10;
            this.labelItem10.PaddingTop = 1;
            this.labelItem10.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem10.Tag = "img.wlp.preset.label";
            this.labelItem10.Text = "Presets";
            // 
            // labelItem11
            // 
            this.labelItem11.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem11.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 1;
            this.labelItem11.PaddingLeft = 10;
            this.labelItem11.PaddingTop = 1;
            this.labelItem11.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.labelItem11.Text = "Reset";
            // 
            // buttonItem22
            // 
            this.buttonItem22.Name = "buttonItem22";
            this.buttonItem22.Text = "Original Windowing";
            // 
            // ribbonBar26
            // 
            this.ribbonBar26.AutoOverflowEnabled = false;
            this.ribbonBar26.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar26.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.BackgroundStyle.Class = "";
            this.ribbonBar26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.ContainerControlProcessDialogKey = true;
            this.ribbonBar26.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar26.Location = new System.Drawing.Point(624, 2);
            this.ribbonBar26.Name = "ribbonBar26";
            this.ribbonBar26.Size = new System.Drawing.Size(32, 87);
            this.ribbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.ribbonBar26.TabIndex = 12;
            this.ribbonBar26.TitleStyle.Class = "";
            this.ribbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleStyleMouseOver.Class = "";
            this.ribbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleVisible = false;
            // 
            // itemContainer82
            // 
            this.itemContainer82.BackgroundStyle.Class = "";
            this.itemContainer82.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer82.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer82.Name = "itemContainer82";
            this.itemContainer82.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem285,
            this.buttonItem286});
            // 
            // buttonItem285
            // 
            this.buttonItem285.Name = "buttonItem285";
            this.buttonItem285.Text = "buttonItem25";
            // 
            // buttonItem286
            // 
            this.buttonItem286.BeginGroup = true;
            this.buttonItem286.Name = "buttonItem286";
            this.buttonItem286.Text = "buttonItem26";
            // 
            // ribbonTabItem4
            // 
            this.ribbonTabItem4.Name = "ribbonTabItem4";
            this.ribbonTabItem4.Text = "ribbonTabItem4";
            // 
            // ribbonTabItem5
            // 
            this.ribbonTabItem5.Name = "ribbonTabItem5";
            this.ribbonTabItem5.Text = "ribbonTabItem5";
            // 
            // ribbonTabItem6
            // 
            this.ribbonTabItem6.Name = "ribbonTabItem6";
            this.ribbonTabItem6.Text = "ribbonTabItem6";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // itemContainer1
            // 
            this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            // 
            // itemContainer3
            // 
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer3.Name = "itemContainer3";
            // 
            // itemContainer6
            // 
            this.itemContainer6.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer6.Name = "itemContainer6";
            // 
            // ribbonTabItem7
            // 
            this.ribbonTabItem7.Name = "ribbonTabItem7";
            this.ribbonTabItem7.Panel = this.ribbonPanel1;
            this.ribbonTabItem7.Text = "ribbonTabItem7";
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonPanel1.Controls.Add(this.MyTabBar);
            this.ribbonPanel1.Controls.Add(this.ribbonBar14);
            this.ribbonPanel1.Controls.Add(this.talreDex_MpRibbonBar38);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1500, 95);
            this.ribbonPanel1.Style.Class = "";
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.Class = "";
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.Class = "";
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 13;
            this.ribbonPanel1.Visible = false;
            // 
            // MyTabBar
            // 
            this.MyTabBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.MyTabBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.MyTabBar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.MyTabBar.AccessibleName = "bar_mytab_buttons";
            this.MyTabBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.MyTabBar.AutoOverflowEnabled = false;
            this.MyTabBar.BackgroundMouseOverStyle.Class = "";
            this.MyTabBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MyTabBar.BackgroundStyle.Class = "";
            this.MyTabBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MyTabBar.ContainerControlProcessDialogKey = true;
            this.MyTabBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.MyTabBar.EnableDragDrop = true;
            this.MyTabBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.MyTabContainer});
            this.MyTabBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.MyTabBar.Location = new System.Drawing.Point(339, 0);
            this.MyTabBar.Name = "MyTabBar";
            this.MyTabBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.MyTabBar.Size = new System.Drawing.Size(45, 92);
            this.MyTabBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.MyTabBar.TabIndex = 6;
            this.MyTabBar.Tag = "bar.mytab.buttons";
            this.MyTabBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_mytab_buttons_text");
            this.MyTabBar.TitleStyle.Class = "";
            this.MyTabBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MyTabBar.TitleStyleMouseOver.Class = "";
            this.MyTabBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // MyTabContainer
            // 
            this.MyTabContainer.AccessibleName = "MyTabContainer";
            this.MyTabContainer.BackgroundStyle.Class = "";
            this.MyTabContainer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.MyTabContainer.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.MyTabContainer.MpMultiLine = false;
            this.MyTabContainer.Name = "MyTabContainer";
            this.MyTabContainer.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.MyTabContainer.Tag = "mytab.container.dynamic";
            this.MyTabContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // ribbonBar14
            // 
            this.ribbonBar14.AutoOverflowEnabled = false;
            this.ribbonBar14.AutoSizeItems = false;
            this.ribbonBar14.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar14.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.BackgroundStyle.Class = "";
            this.ribbonBar14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.ContainerControlProcessDialogKey = true;
            this.ribbonBar14.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar14.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar14.Location = new System.Drawing.Point(298, 0);
            this.ribbonBar14.Name = "ribbonBar14";
            this.ribbonBar14.Size = new System.Drawing.Size(41, 92);
            this.ribbonBar14.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ribbonBar14.TabIndex = 8;
            this.ribbonBar14.Text = "ribbonBar43";
            this.ribbonBar14.TitleStyle.Class = "";
            this.ribbonBar14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.TitleStyleMouseOver.Class = "";
            this.ribbonBar14.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar14.TitleVisible = false;
            // 
            // talreDex_MpRibbonBar38
            // 
            this.talreDex_MpRibbonBar38.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.talreDex_MpRibbonBar38.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.talreDex_MpRibbonBar38.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.talreDex_MpRibbonBar38.AccessibleName = "scn_bar";
            this.talreDex_MpRibbonBar38.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.talreDex_MpRibbonBar38.AutoOverflowEnabled = false;
            this.talreDex_MpRibbonBar38.BackColor = System.Drawing.SystemColors.Control;
            this.talreDex_MpRibbonBar38.BackgroundMouseOverStyle.Class = "";
            this.talreDex_MpRibbonBar38.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar38.BackgroundStyle.Class = "";
            this.talreDex_MpRibbonBar38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar38.ContainerControlProcessDialogKey = true;
            this.talreDex_MpRibbonBar38.Dock = System.Windows.Forms.DockStyle.Left;
            this.talreDex_MpRibbonBar38.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpLargeButtonItem49,
            this.talreDex_MpLargeButtonItem50,
            this.talreDex_MpLargeButtonItem51,
            this.talreDex_MpItemContainer117,
            this.talreDex_MpItemContainer52});
            this.talreDex_MpRibbonBar38.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.talreDex_MpRibbonBar38.Location = new System.Drawing.Point(3, 0);
            this.talreDex_MpRibbonBar38.Name = "talreDex_MpRibbonBar38";
            this.talreDex_MpRibbonBar38.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpRibbonBar38.Size = new System.Drawing.Size(295, 92);
            this.talreDex_MpRibbonBar38.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.talreDex_MpRibbonBar38.TabIndex = 11;
            this.talreDex_MpRibbonBar38.Tag = "scn.bar";
            this.talreDex_MpRibbonBar38.Text = LNGM.LanguageSupport.Instance.GetString("scn_bar_text");
            this.talreDex_MpRibbonBar38.TitleStyle.Class = "";
            this.talreDex_MpRibbonBar38.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpRibbonBar38.TitleStyleMouseOver.Class = "";
            this.talreDex_MpRibbonBar38.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // talreDex_MpLargeButtonItem49
            // 
            this.talreDex_MpLargeButtonItem49.AccessibleName = "scn_confirm";
            this.talreDex_MpLargeButtonItem49.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.confirm.png");
            this.talreDex_MpLargeButtonItem49.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem49.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem49.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem49.Name = "talreDex_MpLargeButtonItem49";
            this.talreDex_MpLargeButtonItem49.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem49.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem59});
            this.talreDex_MpLargeButtonItem49.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem49.Tag = "scn.confirm&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem49, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_confirm_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_confirm_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem59
            // 
            this.buttonItem59.AccessibleName = "scn_confirm";
            this.buttonItem59.Name = "buttonItem59";
            this.buttonItem59.Tag = "#share#.scn.confirm";
            this.buttonItem59.Text = "share";
            // 
            // talreDex_MpLargeButtonItem50
            // 
            this.talreDex_MpLargeButtonItem50.AccessibleName = "scn_dismiss";
            this.talreDex_MpLargeButtonItem50.BeginGroup = true;
            this.talreDex_MpLargeButtonItem50.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.dismiss.png");
            this.talreDex_MpLargeButtonItem50.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem50.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem50.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem50.Name = "talreDex_MpLargeButtonItem50";
            this.talreDex_MpLargeButtonItem50.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem50.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem62});
            this.talreDex_MpLargeButtonItem50.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem50.Tag = "scn.dismiss&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem50, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dismiss_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dismiss_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem62
            // 
            this.buttonItem62.AccessibleName = "scn_dismiss";
            this.buttonItem62.Name = "buttonItem62";
            this.buttonItem62.Tag = "#share#.scn.dismiss";
            this.buttonItem62.Text = "share";
            // 
            // talreDex_MpLargeButtonItem51
            // 
            this.talreDex_MpLargeButtonItem51.AccessibleName = "scn_pma";
            this.talreDex_MpLargeButtonItem51.BeginGroup = true;
            this.talreDex_MpLargeButtonItem51.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, "scn.pma.png");
            this.talreDex_MpLargeButtonItem51.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.talreDex_MpLargeButtonItem51.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.talreDex_MpLargeButtonItem51.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem51.Name = "talreDex_MpLargeButtonItem51";
            this.talreDex_MpLargeButtonItem51.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpLargeButtonItem51.SubItemsExpandWidth = 14;
            this.talreDex_MpLargeButtonItem51.Tag = "scn.pma&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpLargeButtonItem51, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_pma_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_pma_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer117
            // 
            this.talreDex_MpItemContainer117.AccessibleName = "talreDex_MpItemContainer117";
            this.talreDex_MpItemContainer117.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer117.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer117.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer117.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer117.MpMultiLine = false;
            this.talreDex_MpItemContainer117.Name = "talreDex_MpItemContainer117";
            this.talreDex_MpItemContainer117.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer117.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem103,
            this.talreDex_MpMediumButtonItem59});
            // 
            // talreDex_MpMediumButtonItem103
            // 
            this.talreDex_MpMediumButtonItem103.AccessibleName = "scn_sticky_notes";
            this.talreDex_MpMediumButtonItem103.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.sticky.notes.png");
            this.talreDex_MpMediumButtonItem103.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem103.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem103.Name = "talreDex_MpMediumButtonItem103";
            this.talreDex_MpMediumButtonItem103.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem103.Tag = "scn.sticky.notes";
            this.talreDex_MpMediumButtonItem103.Text = LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem103, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_sticky_notes_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem59
            // 
            this.talreDex_MpMediumButtonItem59.AccessibleName = "scn_load";
            this.talreDex_MpMediumButtonItem59.BeginGroup = true;
            this.talreDex_MpMediumButtonItem59.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.load.png");
            this.talreDex_MpMediumButtonItem59.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem59.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem59.Name = "talreDex_MpMediumButtonItem59";
            this.talreDex_MpMediumButtonItem59.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem59.Tag = "scn.load";
            this.talreDex_MpMediumButtonItem59.Text = LNGM.LanguageSupport.Instance.GetString("scn_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem59, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_load_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpItemContainer52
            // 
            this.talreDex_MpItemContainer52.AccessibleName = "talreDex_MpItemContainer52";
            this.talreDex_MpItemContainer52.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer52.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer52.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer52.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer52.MpMultiLine = false;
            this.talreDex_MpItemContainer52.Name = "talreDex_MpItemContainer52";
            this.talreDex_MpItemContainer52.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer52.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer53,
            this.talreDex_MpMediumButtonItem108});
            // 
            // talreDex_MpItemContainer53
            // 
            this.talreDex_MpItemContainer53.AccessibleName = "talreDex_MpItemContainer53";
            this.talreDex_MpItemContainer53.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer53.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer53.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer53.MpMultiLine = false;
            this.talreDex_MpItemContainer53.Name = "talreDex_MpItemContainer53";
            this.talreDex_MpItemContainer53.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer53.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpMediumButtonItem57,
            this.talreDex_MpMediumButtonItem58});
            // 
            // talreDex_MpMediumButtonItem57
            // 
            this.talreDex_MpMediumButtonItem57.AccessibleName = "scn_dictate_toggle";
            this.talreDex_MpMediumButtonItem57.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.toggle.png");
            this.talreDex_MpMediumButtonItem57.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem57.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem57.Name = "talreDex_MpMediumButtonItem57";
            this.talreDex_MpMediumButtonItem57.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem57.Tag = "scn.dictate.toggle";
            this.talreDex_MpMediumButtonItem57.Text = LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem57, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_toggle_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_toggle_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // talreDex_MpMediumButtonItem58
            // 
            this.talreDex_MpMediumButtonItem58.AccessibleName = "scn_dictate_dropdownbase";
            this.talreDex_MpMediumButtonItem58.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.dictate.dropdownbase.png");
            this.talreDex_MpMediumButtonItem58.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.talreDex_MpMediumButtonItem58.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem58.Name = "talreDex_MpMediumButtonItem58";
            this.talreDex_MpMediumButtonItem58.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpMediumButtonItem58.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem63});
            this.talreDex_MpMediumButtonItem58.Tag = "scn.dictate.dropdownbase&no.text";
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpMediumButtonItem58, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("scn_dictate_dropdownbase_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("scn_dictate_dropdownbase_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // buttonItem63
            // 
            this.buttonItem63.AccessibleName = "scn_dictate_dropdownbase";
            this.buttonItem63.Name = "buttonItem63";
            this.buttonItem63.Tag = "#share#.scn.dictate.dropdownbase";
            this.buttonItem63.Text = "Shared";
            // 
            // talreDex_MpMediumButtonItem108
            // 
            this.talreDex_MpMediumButtonItem108.AccessibleName = "scn_report";
            this.talreDex_MpMediumButtonItem108.BeginGroup = true;
            this.talreDex_MpMediumButtonItem108.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "scn.report.png");
        }
    }
}
