/*
 * A toolbar user control that docks one item panel holding buttons, a filter combo, labels and
 * popup menus, all built in InitializeComponent with localized text, tooltips and
 * resolution-dependent images. Hosts learn of button actions through the ButtonClicked event,
 * which RaiseClickEvent fires with a string id; here, opening the print popup raises it. The
 * SizeChanged handler keeps the control's height in step with the panel, switching between a
 * height without and with the horizontal scrollbar. A resolution change rescales the filter combo
 * width.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using UPLib;
using DevComponents.DotNetBar;
using LNGM;
using UILib;
using WLLib;

namespace PMUI
{
    public class pmui_ItemPanel : Talredex.WND_UserControl
    {
        // Arguments: button id
        public delegate void ButtonClickedHandler(string button_id);
        /// <summary>
        /// Null until a handler subscribes; RaiseClickEvent checks for that before invoking.
        /// </summary>
        public event ButtonClickedHandler ButtonClicked;

        /// <summary>
        /// Stays false until a size change sees a horizontal scrollbar, so until then every size
        /// change re-reads minH.
        /// </summary>
        private bool bScrollInitialized = false;
        /// <summary>
        /// Panel height without the scrollbar; maxH adds the scrollbar's height to it.
        /// </summary>
        private int minH;
        private int maxH;


        public pmui_ItemPanel(MONITOR_RESOLUTION eRes)
            : base(eRes)
        {
            InitializeComponent();
            // Runs after InitializeComponent so the panel and its items already exist when this
            // control is passed in.
            elementsContainer.InitFrom(this);
        }

        public override Control[] GetContainers()
        {
            Control[] ctns = { pmuiItemPanel };
            return ctns;
        }

        private void btnPrint_PopupOpen(object sender, PopupOpenEventArgs e)
        {
            // Fires when the print popup opens; the id matches btnPrint's Tag.
            RaiseClickEvent("pmui.print");
        }

        public void RaiseClickEvent(String button_id)
        {
            if (ButtonClicked != null)
            {
                ButtonClicked(button_id);
            }
        }

        protected override void UIFactorChanged(float nFontSize, String sName, MONITOR_RESOLUTION eNewRes,
            double nCurrFactor, double nOldFactor, int nMonitor)
        {
            // Scales by new over old factor, e.g. 265 / 1.0 * 1.5 = 397.5, which Convert.ToInt32
            // rounds to even, giving 398.
            cbFilter.ComboWidth = Convert.ToInt32(this.cbFilter.ComboWidth / nOldFactor * nCurrFactor);
        }


        private void btnShowImages_Click(object sender, EventArgs e)
        {

        }

        private void wnD_MpSemiLargeButtonItem1_Click(object sender, EventArgs e)
        {

        }

        private void pmuiItemPanel_SizeChanged(object sender, EventArgs e)
        {
            //Adjust the height of the control on size change
           
            //Only execute the first time we set since we are recursively called
            //within to allow for proper re-sizing
            if (!bScrollInitialized)
            {
                // Example: the panel is 42 high, then a 17-high scrollbar appears, so minH is 42
                // and maxH is 59. Setting Height to 59 resizes the docked panel and re-enters this
                // handler; the flag is now set, so minH stays 42.
                this.minH = pmuiItemPanel.Height;

                if (pmuiItemPanel.HScrollBar != null)
                {
                    this.maxH = this.minH + pmuiItemPanel.HScrollBar.Height;
                    this.bScrollInitialized = true;
                }
            }

            //Adjust the height to the maximum plus the scrollbar height if it exists
            //Otherwise adjust to the minimum with no scrollbar
            if (pmuiItemPanel.HScrollBar == null)
            {
                // If the scrollbar goes away after initialization, the control shrinks back to the
                // stored minH.
                this.Height = this.minH;
            }
            else
            {
                this.Height = this.maxH;
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs whether or not disposing is true, before the base class tears down.
            this.DisposeIcons();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image indexes come from the inherited Resolution, and small button images also use
        /// GraphicContextType.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pmui_ItemPanel));
            this.pmuiItemPanel = new Talredex.WND_MpItemPanelSemi();
            this.lblGlobalPriors = new Talredex.WND_MpSemiLargeButtonItem();
            this.lblFilter = new Talredex.WND_MpLabelItem();
            this.cbFilter = new Talredex.WND_MpComboBoxItem();
            this.btnLoad = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnReport = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnOrder = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnStickyNotes = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnPrint = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnPrintGroup = new Talredex.WND_MpSmallButtonItem();
            this.btnPrintGroupImmed = new Talredex.WND_MpSmallButtonItem();
            this.btnPrintStudy = new Talredex.WND_MpSmallButtonItem();
            this.btnPrintStudyImmed = new Talredex.WND_MpSmallButtonItem();
            this.btnView = new Talredex.WND_MpSemiLargeButtonItem();
            this.LabelViewTypes = new Talredex.WND_MpLabelItem();
            this.btnThumbnails = new Talredex.WND_MpSmallButtonItem();
            this.btnTextView = new Talredex.WND_MpSmallButtonItem();
            this.btnReportView = new Talredex.WND_MpSmallButtonItem();
            this.btnIconSize = new Talredex.WND_MpSemiLargeButtonItem();
            this.wnD_MpLabelItem1 = new Talredex.WND_MpLabelItem();
            this.btnSmallIcon = new Talredex.WND_MpSmallButtonItem();
            this.btnStandard = new Talredex.WND_MpSmallButtonItem();
            this.btnLarge = new Talredex.WND_MpSmallButtonItem();
            this.btnLoadedOnly = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnexpand = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnCollapse = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnLayout = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnStripMode = new Talredex.WND_MpSemiLargeButtonItem();
            this.btnShowImages = new Talredex.WND_MpSemiLargeButtonItem();
            this.pmui_study_refresh = new Talredex.WND_MpMediumButtonItem();
            this.SuspendLayout();
            // 
            // pmuiItemPanel
            // 
            this.pmuiItemPanel.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageList(Resolution);
            this.pmuiItemPanel.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.pmuiItemPanel.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.pmuiItemPanel.AutoScroll = true;
            this.pmuiItemPanel.SizeChanged += new System.EventHandler(this.pmuiItemPanel_SizeChanged);
            this.pmuiItemPanel.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pmuiItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.pmuiItemPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiItemPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.pmuiItemPanel.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.pmuiItemPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiItemPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiItemPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiItemPanel.BackgroundStyle.BorderTopWidth = 1;
            this.pmuiItemPanel.BackgroundStyle.Class = "";
            this.pmuiItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pmuiItemPanel.BackgroundStyle.MarginBottom = 1;
            this.pmuiItemPanel.BackgroundStyle.MarginLeft = 1;
            this.pmuiItemPanel.BackgroundStyle.MarginRight = 1;
            this.pmuiItemPanel.BackgroundStyle.MarginTop = 1;
            this.pmuiItemPanel.BackgroundStyle.MaximumHeight = 1;
            this.pmuiItemPanel.BackgroundStyle.MaximumWidth = 1;
            this.pmuiItemPanel.BackgroundStyle.PaddingBottom = 1;
            this.pmuiItemPanel.BackgroundStyle.PaddingLeft = 1;
            this.pmuiItemPanel.BackgroundStyle.PaddingRight = 1;
            this.pmuiItemPanel.BackgroundStyle.PaddingTop = 1;
            this.pmuiItemPanel.ContainerControlProcessDialogKey = true;
            this.pmuiItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmuiItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblGlobalPriors,
            this.lblFilter,
            this.cbFilter,
            this.btnLoad,
            this.btnReport,
            this.btnOrder,
            this.btnStickyNotes,
            this.btnPrint,
            this.btnView,
            this.btnIconSize,
            this.btnLoadedOnly,
            this.btnexpand,
            this.btnCollapse,
            this.btnLayout,
            this.btnStripMode,
            this.btnShowImages,
            this.pmui_study_refresh});
            this.pmuiItemPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.pmuiItemPanel.Location = new System.Drawing.Point(0, 0);
            this.pmuiItemPanel.Name = "pmuiItemPanel";
            this.pmuiItemPanel.Size = new System.Drawing.Size(973, 42);
            this.pmuiItemPanel.TabIndex = 0;
            this.pmuiItemPanel.Tag = "";
            this.pmuiItemPanel.Text = "wnD_MpItemPanel1";
            // 
            // lblGlobalPriors
            // 
            this.lblGlobalPriors.AccessibleName = "pmui_global_prior";
            this.lblGlobalPriors.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Color;
            this.lblGlobalPriors.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.global.prior.png");
            this.lblGlobalPriors.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.lblGlobalPriors.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.lblGlobalPriors.Name = "lblGlobalPriors";
            this.lblGlobalPriors.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.lblGlobalPriors.Tag = "pmui.global.prior";
            this.lblGlobalPriors.Visible = false;
            this.lblGlobalPriors.Text = LanguageSupport.Instance.GetString("pmui_global_prior_text");
            // 
            // lblFilter
            // 
            this.lblFilter.AccessibleName = "pmui_filter_label";
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.lblFilter.Tag = "pmui.filter.label&no.model";
            this.lblFilter.Text = LanguageSupport.Instance.GetString("pmui_filter_label_text");
            this.lblFilter.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "pmui.filter.label.png");
            // 
            // cbFilter
            // 
            this.cbFilter.AccessibleName = "pmui_filter";
            this.cbFilter.ComboWidth = 265;
            this.cbFilter.DropDownHeight = 120;
            this.cbFilter.ItemHeight = 13;
            this.cbFilter.Name = "cbFilter";
            this.cbFilter.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.cbFilter.Stretch = true;
            this.cbFilter.Tag = "pmui.filter";
            this.cbFilter.Tooltip = LanguageSupport.Instance.GetString("pmui_filter_tooltip");
            this.cbFilter.AccessibleName = "pmui_filter";
            // 
            // btnLoad
            // 
            this.btnLoad.AccessibleName = "pmui_load";
            this.btnLoad.BeginGroup = true;
            this.btnLoad.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.load.png");
            this.btnLoad.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnLoad.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnLoad.Tag = "pmui.load";
            this.btnLoad.Text = LanguageSupport.Instance.GetString("pmui_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLoad, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_load_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_load_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_load_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnReport
            // 
            this.btnReport.AccessibleName = "pmui_report";
            this.btnReport.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.report.png");
            this.btnReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnReport.Name = "btnReport";
            this.btnReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnReport, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnReport.Tag = "pmui.report";
            this.btnReport.Text = LanguageSupport.Instance.GetString("pmui_report_text");
            // 
            // btnOrder
            // 
            this.btnOrder.AccessibleName = "pmui_order";
            this.btnOrder.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.order.png");
            this.btnOrder.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnOrder.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnOrder, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_order_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnOrder.Tag = "pmui.order";
            this.btnOrder.Text = LanguageSupport.Instance.GetString("pmui_order_text");
            // 
            // btnStickyNotes
            // 
            this.btnStickyNotes.AccessibleName = "pmui_sticky_notes";
            this.btnStickyNotes.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.sticky.notes.png");
            this.btnStickyNotes.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnStickyNotes.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnStickyNotes.Name = "btnStickyNotes";
            this.btnStickyNotes.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnStickyNotes, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnStickyNotes.Tag = "pmui.sticky.notes";
            this.btnStickyNotes.Text = LanguageSupport.Instance.GetString("pmui_sticky_notes_text");
            // 
            // btnPrint
            // 
            this.btnPrint.AccessibleName = "pmui_print";
            this.btnPrint.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.print.png");
            this.btnPrint.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnPrint.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnPrint.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPrintGroup,
            this.btnPrintGroupImmed,
            this.btnPrintStudy,
            this.btnPrintStudyImmed});
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnPrint, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_print_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_print_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_print_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnPrint.Tag = "pmui.print";
            this.btnPrint.Text = LanguageSupport.Instance.GetString("pmui_print_text");
            this.btnPrint.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.btnPrint_PopupOpen);
            // 
            // btnPrintGroup
            // 
            this.btnPrintGroup.AccessibleName = "pmui_print_group";
            this.btnPrintGroup.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnPrintGroup.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnPrintGroup.Name = "btnPrintGroup";
            this.btnPrintGroup.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnPrintGroup.Tag = "pmui.print.group";
            this.btnPrintGroup.Text = LanguageSupport.Instance.GetString("pmui_print_group_text");
            this.btnPrintGroup.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.print.group.png");
            // 
            // btnPrintGroupImmed
            // 
            this.btnPrintGroupImmed.AccessibleName = "pmui_print_group_immediately";
            this.btnPrintGroupImmed.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnPrintGroupImmed.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnPrintGroupImmed.Name = "btnPrintGroupImmed";
            this.btnPrintGroupImmed.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnPrintGroupImmed.Tag = "pmui.print.group.immediately";
            this.btnPrintGroupImmed.Text = LanguageSupport.Instance.GetString("pmui_print_group_immediately_text");
            this.btnPrintGroupImmed.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.print.group.immediately.png");
            // 
            // btnPrintStudy
            // 
            this.btnPrintStudy.AccessibleName = "pmui_print_study";
            this.btnPrintStudy.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnPrintStudy.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnPrintStudy.Name = "btnPrintStudy";
            this.btnPrintStudy.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnPrintStudy.Tag = "pmui.print.study";
            this.btnPrintStudy.Text = LanguageSupport.Instance.GetString("pmui_print_study_text");
            this.btnPrintStudy.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.print.study.png");
            // 
            // btnPrintStudyImmed
            // 
            this.btnPrintStudyImmed.AccessibleName = "pmui_print_study_immediately";
            this.btnPrintStudyImmed.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnPrintStudyImmed.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnPrintStudyImmed.Name = "btnPrintStudyImmed";
            this.btnPrintStudyImmed.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnPrintStudyImmed.Tag = "pmui.print.study.immediately";
            this.btnPrintStudyImmed.Text = LanguageSupport.Instance.GetString("pmui_print_study_immediately_text");
            this.btnPrintStudyImmed.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.print.study.immediately.png");
            // 
            // btnView
            // 
            this.btnView.AccessibleName = "pmui_viewtypes";
            this.btnView.AutoExpandOnClick = true;
            this.btnView.BeginGroup = true;
            this.btnView.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.viewtypes.png");
            this.btnView.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnView.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnView.Name = "btnView";
            this.btnView.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnView.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LabelViewTypes,
            this.btnThumbnails,
            this.btnTextView});
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnView, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_viewtypes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_viewtypes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_viewtypes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnView.Tag = "pmui.viewtypes";
            this.btnView.Text = LanguageSupport.Instance.GetString("pmui_viewtypes_text");
            // 
            // LabelViewTypes
            // 
            this.LabelViewTypes.AccessibleName = "pmui_label_view_types";
            this.LabelViewTypes.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.LabelViewTypes.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.LabelViewTypes.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.LabelViewTypes.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.LabelViewTypes.Name = "LabelViewTypes";
            this.LabelViewTypes.PaddingBottom = 1;
            this.LabelViewTypes.PaddingLeft = 10;
            this.LabelViewTypes.PaddingTop = 1;
            this.LabelViewTypes.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.LabelViewTypes.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.LabelViewTypes.Tag = "pmui.label.view.types&no.model";
            this.LabelViewTypes.Text = LanguageSupport.Instance.GetString("pmui_label_view_types_text");
            this.LabelViewTypes.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "pmui.label.view.types.png");
            // 
            // btnThumbnails
            // 
            this.btnThumbnails.AccessibleName = "pmui_thumbnails_view";
            this.btnThumbnails.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.thumbnails.view.png");
            this.btnThumbnails.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnThumbnails.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnThumbnails.Name = "btnThumbnails";
            this.btnThumbnails.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnThumbnails, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_thumbnails_view_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_thumbnails_view_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_thumbnails_view_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnThumbnails.Tag = "pmui.thumbnails.view";
            this.btnThumbnails.Text = LanguageSupport.Instance.GetString("pmui_thumbnails_view_text");
            // 
            // btnTextView
            // 
            this.btnTextView.AccessibleName = "pmui_text_view";
            this.btnTextView.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.text.view.png");
            this.btnTextView.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnTextView.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnTextView.Name = "btnTextView";
            this.btnTextView.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnTextView, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_text_view_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_text_view_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_text_view_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnTextView.Tag = "pmui.text.view";
            this.btnTextView.Text = LanguageSupport.Instance.GetString("pmui_text_view_text");
            // 
            // btnReportView
            // 
            this.btnReportView.AccessibleName = "pmui_report_view";
            this.btnReportView.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.report.view.png");
            this.btnReportView.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnReportView.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnReportView.Name = "btnReportView";
            this.btnReportView.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnReportView.Tag = "pmui.report.view";
            this.btnReportView.Text = LanguageSupport.Instance.GetString("pmui_report_view_text");
            // 
            // btnIconSize
            // 
            this.btnIconSize.AccessibleName = "pmui_icon_size";
            this.btnIconSize.AutoExpandOnClick = true;
            this.btnIconSize.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.icon.size.png");
            this.btnIconSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnIconSize.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnIconSize.Name = "btnIconSize";
            this.btnIconSize.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnIconSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.wnD_MpLabelItem1,
            this.btnSmallIcon,
            this.btnStandard,
            this.btnLarge});
            this.btnIconSize.Tag = "pmui.icon.size";
            this.btnIconSize.Text = LanguageSupport.Instance.GetString("pmui_icon_size_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnIconSize, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_icon_size_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_size_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_size_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // wnD_MpLabelItem1
            // 
            this.wnD_MpLabelItem1.AccessibleName = "pmui_label_icon_size";
            this.wnD_MpLabelItem1.BackColor = System.Drawing.Color.FromArgb(221, 231, 238);
            this.wnD_MpLabelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.wnD_MpLabelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.wnD_MpLabelItem1.ForeColor = System.Drawing.Color.FromArgb(0, 21, 110);
            this.wnD_MpLabelItem1.Name = "wnD_MpLabelItem1";
            this.wnD_MpLabelItem1.PaddingBottom = 1;
            this.wnD_MpLabelItem1.PaddingLeft = 10;
            this.wnD_MpLabelItem1.PaddingTop = 1;
            this.wnD_MpLabelItem1.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.wnD_MpLabelItem1.SingleLineColor = System.Drawing.Color.FromArgb(197, 197, 197);
            this.wnD_MpLabelItem1.Tag = "pmui.label.icon.size&no.model";
            this.wnD_MpLabelItem1.Text = LanguageSupport.Instance.GetString("pmui_label_icon_size_text");
            this.wnD_MpLabelItem1.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, "pmui.label.icon.size.png");
            // 
            // btnSmallIcon
            // 
            this.btnSmallIcon.AccessibleName = "pmui_icon_small";
            this.btnSmallIcon.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnSmallIcon.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnSmallIcon.Name = "btnSmallIcon";
            this.btnSmallIcon.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnSmallIcon, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_icon_small_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_small_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_small_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnSmallIcon.Tag = "pmui.icon.small";
            this.btnSmallIcon.Text = LanguageSupport.Instance.GetString("pmui_icon_small_text");
            this.btnSmallIcon.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.icon.small.png");
            // 
            // btnStandard
            // 
            this.btnStandard.AccessibleName = "pmui_icon_standard";
            this.btnStandard.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnStandard.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnStandard, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_icon_standard_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_standard_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_standard_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnStandard.Tag = "pmui.icon.standard";
            this.btnStandard.Text = LanguageSupport.Instance.GetString("pmui_icon_standard_text");
            this.btnStandard.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.icon.standard.png");
            // 
            // btnLarge
            // 
            this.btnLarge.AccessibleName = "pmui_icon_large";
            this.btnLarge.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnLarge.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnLarge.Name = "btnLarge";
            this.btnLarge.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLarge, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_icon_large_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_large_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_icon_large_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnLarge.Tag = "pmui.icon.large";
            this.btnLarge.Text = LanguageSupport.Instance.GetString("pmui_icon_large_text");
            this.btnLarge.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(Resolution, GraphicContextType, "pmui.icon.large.png");
            // 
            // btnLoadedOnly
            // 
            this.btnLoadedOnly.AccessibleName = "pmui_show_loaded_only";
            this.btnLoadedOnly.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.show.loaded.only.png");
            this.btnLoadedOnly.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnLoadedOnly.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnLoadedOnly.Name = "btnLoadedOnly";
            this.btnLoadedOnly.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLoadedOnly, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_show_loaded_only_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_show_loaded_only_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_show_loaded_only_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnLoadedOnly.Tag = "pmui.show.loaded.only";
            this.btnLoadedOnly.Text = LanguageSupport.Instance.GetString("pmui_show_loaded_only_text");
            // 
            // btnexpand
            // 
            this.btnexpand.AccessibleName = "pmui_expand_all";
            this.btnexpand.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.expand.all.png");
            this.btnexpand.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnexpand.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnexpand.Name = "btnexpand";
            this.btnexpand.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnexpand, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_expand_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_expand_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_expand_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnexpand.Tag = "pmui.expand.all";
            this.btnexpand.Text = LanguageSupport.Instance.GetString("pmui_expand_all_text");
            // 
            // btnCollapse
            // 
            this.btnCollapse.AccessibleName = "pmui_collapse_all";
            this.btnCollapse.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.collapse.all.png");
            this.btnCollapse.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnCollapse.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnCollapse, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_collapse_all_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_all_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_all_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnCollapse.Tag = "pmui.collapse.all";
            this.btnCollapse.Text = LanguageSupport.Instance.GetString("pmui_collapse_all_text");
            // 
            // btnLayout
            // 
            this.btnLayout.AccessibleName = "pmui_layout";
            this.btnLayout.BeginGroup = true;
            this.btnLayout.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.layout.png");
            this.btnLayout.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnLayout.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnLayout.Name = "btnLayout";
            this.btnLayout.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLayout, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_layout_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_layout_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_layout_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnLayout.Tag = "pmui.layout";
            this.btnLayout.Text = LanguageSupport.Instance.GetString("pmui_layout_text");
            // 
            // btnStripMode
            // 
            this.btnStripMode.AccessibleName = "pmui_strip";
            this.btnStripMode.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.strip.png");
            this.btnStripMode.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnStripMode.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnStripMode.Name = "btnStripMode";
            this.btnStripMode.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnStripMode.Tag = "pmui.strip";
            this.btnStripMode.Text = LanguageSupport.Instance.GetString("pmui_strip_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnStripMode, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_strip_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_strip_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_strip_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnShowImages
            // 
            this.btnShowImages.AccessibleName = "pmui_showapplication";
            this.btnShowImages.BeginGroup = true;
            this.btnShowImages.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSemiLargeImageIndex(Resolution, "pmui.showapplication.png");
            this.btnShowImages.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Large;
            this.btnShowImages.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.btnShowImages.Name = "btnShowImages";
            this.btnShowImages.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnShowImages, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_showapplication_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_showapplication_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_showapplication_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            this.btnShowImages.Tag = "pmui.showapplication";
            this.btnShowImages.Text = LanguageSupport.Instance.GetString("pmui_showapplication_text");
            this.btnShowImages.Click += new System.EventHandler(this.btnShowImages_Click);
            // 
            // pmui_study_refresh
            // 
            this.pmui_study_refresh.AccessibleName = "pmui_study_refresh";
            this.pmui_study_refresh.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "pmui.study.refresh.png");
            this.pmui_study_refresh.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.pmui_study_refresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.pmui_study_refresh.Name = "pmui_study_refresh";
            this.pmui_study_refresh.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_UNDEFINED;
            this.pmui_study_refresh.Tag = "pmui.study.refresh";
            this.pmui_study_refresh.Text = LanguageSupport.Instance.GetString("pmui_study_refresh_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.pmui_study_refresh, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_study_refresh_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_study_refresh_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_study_refresh_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // pmui_ItemPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 237, 223);
            this.Controls.Add(this.pmuiItemPanel);
            this.Name = "pmui_ItemPanel";
            this.Size = new System.Drawing.Size(973, 42);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Docked to Fill, so setting this control's Height resizes the panel and raises its
        /// SizeChanged again.
        /// </summary>
        private Talredex.WND_MpItemPanelSemi pmuiItemPanel;
        private Talredex.WND_MpSemiLargeButtonItem btnShowImages;
        private Talredex.WND_MpSemiLargeButtonItem btnLayout;
        private Talredex.WND_MpSemiLargeButtonItem btnReport;
        private Talredex.WND_MpSemiLargeButtonItem btnStickyNotes;
        private Talredex.WND_MpSemiLargeButtonItem btnLoad;
        private Talredex.WND_MpSemiLargeButtonItem btnOrder;
        private Talredex.WND_MpSemiLargeButtonItem btnView;
        private Talredex.WND_MpSmallButtonItem btnThumbnails;
        private Talredex.WND_MpSmallButtonItem btnTextView;
        private Talredex.WND_MpSmallButtonItem btnReportView;
        private Talredex.WND_MpSemiLargeButtonItem btnIconSize;
        private Talredex.WND_MpSmallButtonItem btnSmallIcon;
        private Talredex.WND_MpSmallButtonItem btnStandard;
        private Talredex.WND_MpSmallButtonItem btnLarge;
        private Talredex.WND_MpSemiLargeButtonItem btnexpand;
        private Talredex.WND_MpSemiLargeButtonItem btnCollapse;
        private Talredex.WND_MpSemiLargeButtonItem btnPrint;
        private Talredex.WND_MpSemiLargeButtonItem btnLoadedOnly;
        private Talredex.WND_MpSemiLargeButtonItem btnStripMode;
        private Talredex.WND_MpSmallButtonItem btnPrintGroup;
        private Talredex.WND_MpSmallButtonItem btnPrintGroupImmed;
        private Talredex.WND_MpSmallButtonItem btnPrintStudy;
        private Talredex.WND_MpSmallButtonItem btnPrintStudyImmed;
        private Talredex.WND_MpLabelItem LabelViewTypes;
        private Talredex.WND_MpLabelItem wnD_MpLabelItem1;
        private Talredex.WND_MpLabelItem lblFilter;
        private Talredex.WND_MpComboBoxItem cbFilter;
        private Talredex.WND_MpSemiLargeButtonItem lblGlobalPriors;
        private Talredex.WND_MpMediumButtonItem pmui_study_refresh;
    }
}
