/*
 * Builds the ribbon, creating all items first, then nesting them into bars, tabs and panels, with
 * text and tooltips looked up by key.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using LNGM;
using UPLib;
using CFGLib;
using AWINLib;
using UILib;
using WNDM;

namespace Talredex
{
    public partial class FPRibbonContainer : WND_UserControl
    {
        /// <summary>
        /// Layout stays suspended through the three helper calls, so the ribbon is added and laid
        /// out once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem22 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar26 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer82 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem285 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem286 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem4 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem5 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem6 = new DevComponents.DotNetBar.RibbonTabItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonTabItem7 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem8 = new DevComponents.DotNetBar.RibbonTabItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonTabItem9 = new DevComponents.DotNetBar.RibbonTabItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.ribbonTabItem10 = new DevComponents.DotNetBar.RibbonTabItem();
            this.panelRibbonControl = new Talredex.WND_MpRibbonControl();
            this.imageTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.imageflipBar = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpItemContainer20 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer21 = new Talredex.WND_MpItemContainer();
            this.imageFlipHorizontal = new Talredex.WND_MpMediumButtonItem();
            this.imageFlipVertical = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer22 = new Talredex.WND_MpItemContainer();
            this.imageRotateCounterClockwise = new Talredex.WND_MpMediumButtonItem();
            this.imageRotateClockwise = new Talredex.WND_MpMediumButtonItem();
            this.imageGroupSelectionBar = new Talredex.WND_MpRibbonBar();
            this.biSelect = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem7 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem8 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem9 = new Talredex.WND_MpSmallButtonItem();
            this.imageWindowingBar = new Talredex.WND_MpRibbonBar();
            this.imageWindowing = new Talredex.WND_MpLargeButtonItem();
            this.presetLabel = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem100 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem101 = new DevComponents.DotNetBar.ButtonItem();
            this.voiLutLabel = new Talredex.WND_MpLabelItem();
            this.colorMapsLabel = new Talredex.WND_MpLabelItem();
            this.grayscaleButton = new Talredex.WND_MpSmallButtonItem();
            this.dicomColorMap = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLabelItem10 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem55 = new Talredex.WND_MpSmallButtonItem();
            this.resetLabel2 = new Talredex.WND_MpLabelItem();
            this.originalWindowing = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem3 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpItemContainer2 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer3 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem7 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem8 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer4 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem61 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar5 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem2 = new Talredex.WND_MpLargeButtonItem();
            this.imageZoom = new Talredex.WND_MpLargeButtonItem();
            this.zoomLabel = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem12 = new Talredex.WND_MpSmallButtonItem();
            this.imageZoomFromCursor = new Talredex.WND_MpSmallButtonItem();
            this.imageROIZoom = new Talredex.WND_MpSmallButtonItem();
            this.resetLabel = new Talredex.WND_MpLabelItem();
            this.imageFitToWindow = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem13 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem14 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem15 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpLabelItem15 = new Talredex.WND_MpLabelItem();
            this.talreDex_MpSmallButtonItem16 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem73 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpSmallButtonItem38 = new Talredex.WND_MpSmallButtonItem();
            this.buttonItem100 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpLargeButtonItem3 = new Talredex.WND_MpLargeButtonItem();
            this.filmCropToROIButton = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer11 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer12 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem5 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem6 = new Talredex.WND_MpMediumButtonItem();
            this.imgGeneralEnhanceSofter = new Talredex.WND_MpSmallButtonItem();
            this.imgGeneralEnhanceSoft = new Talredex.WND_MpSmallButtonItem();
            this.imgGeneralEnhanceNormal = new Talredex.WND_MpSmallButtonItem();
            this.imgGeneralEnhanceSharp = new Talredex.WND_MpSmallButtonItem();
            this.imgGeneralEnhanceSharper = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpItemContainer13 = new Talredex.WND_MpItemContainer();
            this.imageShutter = new Talredex.WND_MpMediumButtonItem();
            this.resetAll = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar2 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem9 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.graphicsTabPanel = new DevComponents.DotNetBar.RibbonPanel();
            this.talreDex_MpRibbonBar8 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem27 = new Talredex.WND_MpLargeButtonItem();
            this.hideSystemGraphics = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpItemContainer16 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer17 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem14 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem15 = new Talredex.WND_MpMediumButtonItem();
            this.hideLocationReferebces = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpItemContainer18 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem16 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar7 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem20 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem21 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem89 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem22 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem23 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem24 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem25 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem26 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpRibbonBar6 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem10 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem11 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer1 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer14 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem9 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem10 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem11 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer15 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem12 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem13 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpMediumButtonItem17 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar3 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem13 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel5 = new DevComponents.DotNetBar.RibbonPanel();
            this.talreDex_MpRibbonBar9 = new Talredex.WND_MpRibbonBar();
            this.imageKeyMark = new Talredex.WND_MpLargeButtonItem();
            this.Save = new Talredex.WND_MpLargeButtonItem();
            this.dummy = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpItemContainer19 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpRibbonBar25 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem12 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem28 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem18 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem19 = new Talredex.WND_MpLargeButtonItem();
            this.keyImagesButtonsContainer = new Talredex.WND_MpItemContainer();
            this.talreDex_MpRibbonBar4 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem14 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem15 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem16 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem17 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpRibbonBar26 = new Talredex.WND_MpRibbonBar();
            this.trueSize = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer8 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer9 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem3 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer10 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem4 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpLargeButtonItem130 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpItemContainer5 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpItemContainer6 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem1 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpItemContainer7 = new Talredex.WND_MpItemContainer();
            this.talreDex_MpMediumButtonItem2 = new Talredex.WND_MpMediumButtonItem();
            this.talreDex_MpRibbonBar1 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem1 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpSmallButtonItem1 = new Talredex.WND_MpSmallButtonItem();
            this.talreDex_MpSmallButtonItem2 = new Talredex.WND_MpSmallButtonItem();
            this.PnlExportTab = new Talredex.WND_MpRibbonTabItem();
            this.md = new Talredex.WND_MpRibbonTabItem();
            this.graphicsTab = new Talredex.WND_MpRibbonTabItem();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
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
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.customMatrix = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem4 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem5 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem6 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem7 = new Talredex.WND_MpLargeButtonItem();
            this.talreDex_MpLargeButtonItem8 = new Talredex.WND_MpLargeButtonItem();
            this.autoprintFormatsButton = new Talredex.WND_MpLargeButtonItem();
            this.autoprintFormatsLabel = new Talredex.WND_MpLabelItem();
            this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.undoLastVoi = new Talredex.WND_MpMediumButtonItem();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.talreDex_MpLargeButtonItem29 = new Talredex.WND_MpLargeButtonItem();
            this.buttonItem23 = new DevComponents.DotNetBar.ButtonItem();
            this.talreDex_MpRibbonBar10 = new Talredex.WND_MpRibbonBar();
            this.talreDex_MpLargeButtonItem30 = new Talredex.WND_MpLargeButtonItem();
            this.panelRibbonControl.SuspendLayout();
            this.imageTabPanel.SuspendLayout();
            this.graphicsTabPanel.SuspendLayout();
            this.ribbonPanel5.SuspendLayout();
            this.SuspendLayout();
            // buttonItem11
            this.buttonItem11.Name = "buttonItem11";
            // labelItem5
            this.labelItem5.AccessibleName = "img_wlp_preset_label";
            this.labelItem5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem5.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.PaddingBottom = 1;
            this.labelItem5.PaddingLeft = 10;
            this.labelItem5.PaddingTop = 1;
            this.labelItem5.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem5.Tag = "img.wlp.preset.label";
            this.labelItem5.Text = "Presets";
            // labelItem6
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.PaddingBottom = 1;
            this.labelItem6.PaddingLeft = 10;
            this.labelItem6.PaddingTop = 1;
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Text = "Reset";
            // buttonItem13
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Text = "Original Windowing";
            // buttonItem17
            this.buttonItem17.AccessibleName = "img_wlp_windowingmode";
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.labelItem9,
            this.buttonItem18});
            this.buttonItem17.Tag = "img.wlp.windowingmode";
            this.buttonItem17.Text = "&Windowing";
            this.buttonItem17.Tooltip = "Windowing";
            // labelItem7
            this.labelItem7.AccessibleName = "img_wlp_preset_label";
            this.labelItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem7.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 1;
            this.labelItem7.PaddingLeft = 10;
            this.labelItem7.PaddingTop = 1;
            this.labelItem7.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem7.Tag = "img.wlp.preset.label";
            this.labelItem7.Text = "Presets";
            // labelItem9
            this.labelItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
            this.labelItem9.PaddingLeft = 10;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem9.Text = "Reset";
            // buttonItem18
            this.buttonItem18.Name = "buttonItem18";
            this.buttonItem18.Text = "Original Windowing";
            // buttonItem19
            this.buttonItem19.AccessibleName = "img_wlp_windowingmode";
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem10,
            this.labelItem11,
            this.buttonItem22});
            this.buttonItem19.Tag = "img.wlp.windowingmode";
            this.buttonItem19.Text = "&Windowing";
            this.buttonItem19.Tooltip = "Windowing";
            // labelItem10
            this.labelItem10.AccessibleName = "img_wlp_preset_label";
            this.labelItem10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem10.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem10.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.PaddingBottom = 1;
            this.labelItem10.PaddingLeft = 10;
            this.labelItem10.PaddingTop = 1;
            this.labelItem10.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem10.Tag = "img.wlp.preset.label";
            this.labelItem10.Text = "Presets";
            // labelItem11
            this.labelItem11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.labelItem11.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem11.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.labelItem11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.labelItem11.Name = "labelItem11";
            this.labelItem11.PaddingBottom = 1;
            this.labelItem11.PaddingLeft = 10;
            this.labelItem11.PaddingTop = 1;
            this.labelItem11.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem11.Text = "Reset";
            // buttonItem22
            this.buttonItem22.Name = "buttonItem22";
            this.buttonItem22.Text = "Original Windowing";
            // ribbonBar26
            this.ribbonBar26.AutoOverflowEnabled = true;
            this.ribbonBar26.BackgroundMouseOverStyle.Class = "";
            this.ribbonBar26.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.BackgroundStyle.Class = "";
            this.ribbonBar26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.ContainerControlProcessDialogKey = true;
            this.ribbonBar26.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar26.Location = new System.Drawing.Point(624, 2);
            this.ribbonBar26.Name = "ribbonBar26";
            this.ribbonBar26.Size = new System.Drawing.Size(32, 87);
            this.ribbonBar26.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ribbonBar26.TabIndex = 12;
            this.ribbonBar26.TitleStyle.Class = "";
            this.ribbonBar26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleStyleMouseOver.Class = "";
            this.ribbonBar26.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar26.TitleVisible = false;
            // itemContainer82
            this.itemContainer82.BackgroundStyle.Class = "";
            this.itemContainer82.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer82.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer82.Name = "itemContainer82";
            this.itemContainer82.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem285,
            this.buttonItem286});
            // buttonItem285
            this.buttonItem285.Name = "buttonItem285";
            this.buttonItem285.Text = "buttonItem25";
            // buttonItem286
            this.buttonItem286.BeginGroup = true;
            this.buttonItem286.Name = "buttonItem286";
            this.buttonItem286.Text = "buttonItem26";
            // ribbonTabItem4
            this.ribbonTabItem4.Name = "ribbonTabItem4";
            this.ribbonTabItem4.Text = "ribbonTabItem4";
            // ribbonTabItem5
            this.ribbonTabItem5.Name = "ribbonTabItem5";
            this.ribbonTabItem5.Text = "ribbonTabItem5";
            // ribbonTabItem6
            this.ribbonTabItem6.Name = "ribbonTabItem6";
            this.ribbonTabItem6.Text = "ribbonTabItem6";
            // buttonItem1
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // itemContainer1
            this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            // itemContainer3
            this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
            this.itemContainer3.Name = "itemContainer3";
            // itemContainer6
            this.itemContainer6.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer6.Name = "itemContainer6";
            // ribbonTabItem7
            this.ribbonTabItem7.Name = "ribbonTabItem7";
            this.ribbonTabItem7.Text = "ribbonTabItem7";
            // ribbonTabItem8
            this.ribbonTabItem8.Name = "ribbonTabItem8";
            this.ribbonTabItem8.Text = "ribbonTabItem8";
            // itemContainer7
            this.itemContainer7.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer7.Name = "itemContainer7";
            // ribbonTabItem9
            this.ribbonTabItem9.Name = "ribbonTabItem9";
            this.ribbonTabItem9.Text = "ribbonTabItem9";
            // itemContainer8
            this.itemContainer8.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
            this.itemContainer8.Name = "itemContainer8";
            // ribbonTabItem10
            this.ribbonTabItem10.Name = "ribbonTabItem10";
            this.ribbonTabItem10.Text = "ribbonTabItem10";
            // panelRibbonControl
            this.panelRibbonControl.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.panelRibbonControl.ImagesLarge = Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution);

            this.panelRibbonControl.AccessibleName = "ribbon_control";
            this.panelRibbonControl.AutoExpand = false;
            this.panelRibbonControl.BackgroundStyle.Class = "";
            this.panelRibbonControl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.panelRibbonControl.CanCustomize = false;
            this.panelRibbonControl.Controls.Add(this.imageTabPanel);
            this.panelRibbonControl.Controls.Add(this.graphicsTabPanel);
            this.panelRibbonControl.Controls.Add(this.ribbonPanel5);
            this.panelRibbonControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRibbonControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelRibbonControl.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PnlExportTab,
            this.md,
            this.graphicsTab});
            this.panelRibbonControl.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.panelRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.panelRibbonControl.Name = "panelRibbonControl";
            this.panelRibbonControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelRibbonControl.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.buttonItem2});
            this.panelRibbonControl.Size = new System.Drawing.Size(852, 120);
            this.panelRibbonControl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelRibbonControl.TabGroupHeight = 14;
            this.panelRibbonControl.TabIndex = 0;
            this.panelRibbonControl.Tag = "ribbon.control";
            this.panelRibbonControl.Text = "ribbonControl1";
            this.panelRibbonControl.UseCustomizeDialog = false;
            // imageTabPanel
            this.imageTabPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageTabPanel.Controls.Add(this.talreDex_MpRibbonBar10);
            this.imageTabPanel.Controls.Add(this.imageflipBar);
            this.imageTabPanel.Controls.Add(this.imageGroupSelectionBar);
            this.imageTabPanel.Controls.Add(this.imageWindowingBar);
            this.imageTabPanel.Controls.Add(this.talreDex_MpRibbonBar5);
            this.imageTabPanel.Controls.Add(this.talreDex_MpRibbonBar2);
            this.imageTabPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageTabPanel.Location = new System.Drawing.Point(0, 26);
            this.imageTabPanel.Name = "imageTabPanel";
            this.imageTabPanel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.imageTabPanel.Size = new System.Drawing.Size(852, 92);
            this.imageTabPanel.Style.Class = "";
            this.imageTabPanel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.StyleMouseDown.Class = "";
            this.imageTabPanel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.StyleMouseOver.Class = "";
            this.imageTabPanel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageTabPanel.TabIndex = 1;
            // imageflipBar
            this.imageflipBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageflipBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageflipBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);

            this.imageflipBar.AccessibleName = "bar_flip";
            this.imageflipBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageflipBar.AutoOverflowEnabled = false;
            this.imageflipBar.BackgroundMouseOverStyle.Class = "";
            this.imageflipBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.BackgroundStyle.Class = "";
            this.imageflipBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.ContainerControlProcessDialogKey = true;
            this.imageflipBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageflipBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer20});
            this.imageflipBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageflipBar.Location = new System.Drawing.Point(619, 0);
            this.imageflipBar.Name = "imageflipBar";
            this.imageflipBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageflipBar.Size = new System.Drawing.Size(73, 89);
            this.imageflipBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageflipBar.TabIndex = 13;
            this.imageflipBar.Tag = "bar.flip";
            this.imageflipBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_flip_text");
            this.imageflipBar.TitleStyle.Class = "";
            this.imageflipBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageflipBar.TitleStyleMouseOver.Class = "";
            this.imageflipBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;

            // talreDex_MpItemContainer20
            this.talreDex_MpItemContainer20.AccessibleName = "talreDex_MpItemContainer20";
            this.talreDex_MpItemContainer20.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer20.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.talreDex_MpItemContainer20.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer20.MpMultiLine = false;
            this.talreDex_MpItemContainer20.Name = "talreDex_MpItemContainer20";
            this.talreDex_MpItemContainer20.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpItemContainer21,
            this.talreDex_MpItemContainer22});
            // talreDex_MpItemContainer21
            this.talreDex_MpItemContainer21.AccessibleName = "talreDex_MpItemContainer21";
            this.talreDex_MpItemContainer21.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer21.BeginGroup = true;
            this.talreDex_MpItemContainer21.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer21.MpMultiLine = false;
            this.talreDex_MpItemContainer21.Name = "talreDex_MpItemContainer21";
            this.talreDex_MpItemContainer21.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageFlipHorizontal,
            this.imageFlipVertical});
            // imageFlipHorizontal
            this.imageFlipHorizontal.AccessibleName = "img_flp_horizontal";
            this.imageFlipHorizontal.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.flp.horizontal.png");
            this.imageFlipHorizontal.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageFlipHorizontal.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFlipHorizontal.Name = "imageFlipHorizontal";
            this.imageFlipHorizontal.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFlipHorizontal.Tag = "img.flp.horizontal";
            this.imageFlipHorizontal.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageFlipHorizontal, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_horizontal_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_horizontal_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // imageFlipVertical
            this.imageFlipVertical.AccessibleName = "img_flp_vertical";
            this.imageFlipVertical.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.flp.vertical.png");
            this.imageFlipVertical.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageFlipVertical.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFlipVertical.Name = "imageFlipVertical";
            this.imageFlipVertical.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageFlipVertical.Tag = "img.flp.vertical";
            this.imageFlipVertical.Text = LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageFlipVertical, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_flp_vertical_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_flp_vertical_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpItemContainer22
            this.talreDex_MpItemContainer22.AccessibleName = "talreDex_MpItemContainer22";
            this.talreDex_MpItemContainer22.BackgroundStyle.Class = "";
            this.talreDex_MpItemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.talreDex_MpItemContainer22.BeginGroup = true;
            this.talreDex_MpItemContainer22.MpButtonsSize = ImageListContainer.eLogicButtonsSize.MEDIUM;
            this.talreDex_MpItemContainer22.MpMultiLine = false;
            this.talreDex_MpItemContainer22.Name = "talreDex_MpItemContainer22";
            this.talreDex_MpItemContainer22.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpItemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageRotateCounterClockwise,
            this.imageRotateClockwise});
            // imageRotateCounterClockwise
            this.imageRotateCounterClockwise.AccessibleName = "img_rotate_left";
            this.imageRotateCounterClockwise.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.rotate.left.png");
            this.imageRotateCounterClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageRotateCounterClockwise.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageRotateCounterClockwise.Name = "imageRotateCounterClockwise";
            this.imageRotateCounterClockwise.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageRotateCounterClockwise.Tag = "img.rotate.left";
            this.imageRotateCounterClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_left_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageRotateCounterClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_left_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_left_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // imageRotateClockwise
            this.imageRotateClockwise.AccessibleName = "img_rotate_right";
            this.imageRotateClockwise.ImageIndex = Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "img.rotate.right.png");
            this.imageRotateClockwise.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.imageRotateClockwise.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageRotateClockwise.Name = "imageRotateClockwise";
            this.imageRotateClockwise.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageRotateClockwise.Tag = "img.rotate.right";
            this.imageRotateClockwise.Text = LNGM.LanguageSupport.Instance.GetString("img_rotate_right_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageRotateClockwise, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_rotate_right_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_rotate_right_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // imageGroupSelectionBar
            this.imageGroupSelectionBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageGroupSelectionBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageGroupSelectionBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);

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
            this.imageGroupSelectionBar.Location = new System.Drawing.Point(538, 0);
            this.imageGroupSelectionBar.Name = "imageGroupSelectionBar";
            this.imageGroupSelectionBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageGroupSelectionBar.Size = new System.Drawing.Size(81, 89);
            this.imageGroupSelectionBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageGroupSelectionBar.TabIndex = 8;
            this.imageGroupSelectionBar.Tag = "bar.selection";
            this.imageGroupSelectionBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_selection_text");
            this.imageGroupSelectionBar.TitleStyle.Class = "";
            this.imageGroupSelectionBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageGroupSelectionBar.TitleStyleMouseOver.Class = "";
            this.imageGroupSelectionBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // biSelect
            this.biSelect.AccessibleName = "img_selection";
            this.biSelect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.biSelect.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.selection.png");
            this.biSelect.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.biSelect.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.biSelect.Name = "biSelect";
            this.biSelect.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.biSelect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.talreDex_MpSmallButtonItem7,
            this.talreDex_MpSmallButtonItem8,
            this.talreDex_MpSmallButtonItem9});
            this.biSelect.SubItemsExpandWidth = 14;
            this.biSelect.Tag = "img.selection";
            this.biSelect.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.biSelect, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpSmallButtonItem7
            this.talreDex_MpSmallButtonItem7.AccessibleName = "img_selection_image";
            this.talreDex_MpSmallButtonItem7.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem7.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem7.Name = "talreDex_MpSmallButtonItem7";
            this.talreDex_MpSmallButtonItem7.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem7.Tag = "img.selection.image";
            this.talreDex_MpSmallButtonItem7.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_image_text");
            this.talreDex_MpSmallButtonItem7.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.image.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem7, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_image_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_image_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // talreDex_MpSmallButtonItem8
            this.talreDex_MpSmallButtonItem8.AccessibleName = "img_selection_group";
            this.talreDex_MpSmallButtonItem8.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem8.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem8.Name = "talreDex_MpSmallButtonItem8";
            this.talreDex_MpSmallButtonItem8.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem8.Tag = "img.selection.group";
            this.talreDex_MpSmallButtonItem8.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_group_text");
            this.talreDex_MpSmallButtonItem8.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.group.png");
            // talreDex_MpSmallButtonItem9
            this.talreDex_MpSmallButtonItem9.AccessibleName = "img_selection_all";
            this.talreDex_MpSmallButtonItem9.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.talreDex_MpSmallButtonItem9.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem9.Name = "talreDex_MpSmallButtonItem9";
            this.talreDex_MpSmallButtonItem9.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.talreDex_MpSmallButtonItem9.Tag = "img.selection.all";
            this.talreDex_MpSmallButtonItem9.Text = LNGM.LanguageSupport.Instance.GetString("img_selection_all_text");
            this.talreDex_MpSmallButtonItem9.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "img.selection.all.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.talreDex_MpSmallButtonItem9, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_selection_all_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_selection_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // imageWindowingBar
            this.imageWindowingBar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.imageWindowingBar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.imageWindowingBar.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);

            this.imageWindowingBar.AccessibleName = "bar_wlp";
            this.imageWindowingBar.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.imageWindowingBar.AutoOverflowEnabled = false;
            this.imageWindowingBar.BackgroundMouseOverStyle.Class = "";
            this.imageWindowingBar.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.BackgroundStyle.Class = "";
            this.imageWindowingBar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.ContainerControlProcessDialogKey = true;
            this.imageWindowingBar.DialogLauncherAccessibleName = "launcher";
            this.imageWindowingBar.DialogLauncherVisible = true;
            this.imageWindowingBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.imageWindowingBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.imageWindowing,
            this.talreDex_MpItemContainer2});
            this.imageWindowingBar.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.imageWindowingBar.Location = new System.Drawing.Point(412, 0);
            this.imageWindowingBar.Name = "imageWindowingBar";
            this.imageWindowingBar.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageWindowingBar.Size = new System.Drawing.Size(126, 89);
            this.imageWindowingBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.imageWindowingBar.TabIndex = 12;
            this.imageWindowingBar.Tag = "bar.wlp";
            this.imageWindowingBar.Text = LNGM.LanguageSupport.Instance.GetString("bar_wlp_text");
            this.imageWindowingBar.TitleStyle.Class = "";
            this.imageWindowingBar.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.imageWindowingBar.TitleStyleMouseOver.Class = "";
            this.imageWindowingBar.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // imageWindowing
            this.imageWindowing.AccessibleName = "img_wlp_windowingmode_mode";
            this.imageWindowing.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, "img.wlp.windowingmode.mode.png");
            this.imageWindowing.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.imageWindowing.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageWindowing.Name = "imageWindowing";
            this.imageWindowing.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.imageWindowing.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.presetLabel,
            this.talreDex_MpSmallButtonItem100,
            this.voiLutLabel,
            this.colorMapsLabel,
            this.grayscaleButton,
            this.dicomColorMap,
            this.talreDex_MpLabelItem10,
            this.talreDex_MpSmallButtonItem55,
            this.resetLabel2,
            this.originalWindowing,
            this.talreDex_MpSmallButtonItem3});
            this.imageWindowing.SubItemsExpandWidth = 14;
            this.imageWindowing.Tag = "img.wlp.windowingmode.mode";
            this.imageWindowing.Text = LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.imageWindowing, new DevComponents.DotNetBar.SuperTooltipInfo(LNGM.LanguageSupport.Instance.GetString("img_wlp_windowingmode_mode_tooltip"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_footer"), LNGM.LanguageSupport.Instance.GetSuperTooltipString("img_wlp_windowingmode_mode_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));

            // presetLabel
            this.presetLabel.AccessibleName = "img_wlp_preset_label";
            this.presetLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.presetLabel.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;

            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            // No InitializeComponentPart5 exists: its closing steps, adding the ribbon and resuming layout, stand here.
            this.Controls.Add(this.panelRibbonControl);
            this.panelRibbonControl.ResumeLayout(false);
            this.imageTabPanel.ResumeLayout(false);
            this.graphicsTabPanel.ResumeLayout(false);
            this.ribbonPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
