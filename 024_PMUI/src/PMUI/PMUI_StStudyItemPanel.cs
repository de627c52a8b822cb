/*
 * Builds a strip of four medium-size buttons for report, order, sticky notes and refresh. They sit
 * in a single item panel that fills the control, and each has a localized caption and super
 * tooltip. Each button's Tag string identifies it. GetContainers exposes that item panel.
 */
using System.Windows.Forms;
using LNGM;
using Talredex;
using DevComponents.DotNetBar;

namespace PMUI
{
    public class PMUI_StStudyItemPanel : WND_UserControl
    {
        private System.ComponentModel.IContainer components;
        private WND_MpItemPanel pmuiStStripItemPanel;
        private WND_MpMediumButtonItem btnReport;
        private WND_MpMediumButtonItem btnOrder;
        private WND_MpMediumButtonItem btnSticky;
        private WND_MpMediumButtonItem btnRefresh;

        public PMUI_StStudyItemPanel(UPLib.MONITOR_RESOLUTION eRes): base(eRes)
        {
            InitializeComponent();
            // Runs after InitializeComponent, when pmuiStStripItemPanel already exists.
            elementsContainer.InitFrom(this);
        }

        /// <summary>
        /// The one item panel is the only container this control reports.
        /// </summary>
        public override Control[] GetContainers()
        {
            Control[] res = new ContainerControl[] { pmuiStStripItemPanel };
            return res;
        }

        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();
            // Runs after the base settings so that the 100x24 minimum tooltip size is the value
            // that remains.
            m_userControlSuperTooltip.MinimumTooltipSize = new System.Drawing.Size(100, 24);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components                         = new System.ComponentModel.Container();
            this.pmuiStStripItemPanel               = new WND_MpItemPanel();
            this.btnReport                          = new WND_MpMediumButtonItem();
            this.btnOrder                           = new WND_MpMediumButtonItem();
            this.btnSticky                          = new WND_MpMediumButtonItem();
            this.btnRefresh                         = new WND_MpMediumButtonItem();
            this.SuspendLayout();
            // 
            // pmuiStStripItemPanel
            // 
            this.pmuiStStripItemPanel.ImagesLarge                   = Talredex.Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.pmuiStStripItemPanel.ImagesMedium                  = Talredex.Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.pmuiStStripItemPanel.Images                        = Talredex.Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.pmuiStStripItemPanel.BackColor                     = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.pmuiStStripItemPanel.BackgroundStyle.BackColor     = System.Drawing.Color.FromArgb(((int)(((byte)(201)))), ((int)(((byte)(211)))), ((int)(((byte)(224)))));
            this.pmuiStStripItemPanel.BackgroundStyle.Class         = "";
            this.pmuiStStripItemPanel.BackgroundStyle.CornerType    = DevComponents.DotNetBar.eCornerType.Square;
            this.pmuiStStripItemPanel.ContainerControlProcessDialogKey = true;
            this.pmuiStStripItemPanel.Dock                          = System.Windows.Forms.DockStyle.Fill;
            this.pmuiStStripItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnReport,
            this.btnOrder,
            this.btnSticky,
            this.btnRefresh});
            this.pmuiStStripItemPanel.ItemSpacing                   = 0;
            this.pmuiStStripItemPanel.LicenseKey                    = "LICENSE-KEY-PLACEHOLDER";
            this.pmuiStStripItemPanel.Location                      = new System.Drawing.Point(0, 0);
            this.pmuiStStripItemPanel.Margin                        = new System.Windows.Forms.Padding(0);
            this.pmuiStStripItemPanel.Name                          = "pmuiStStripItemPanel";
            this.pmuiStStripItemPanel.Size                          = new System.Drawing.Size(147, 40);
            this.pmuiStStripItemPanel.TabIndex                      = 0;
            this.pmuiStStripItemPanel.Tag = "";
            this.pmuiStStripItemPanel.Text                          = "wnD_MpItemPanel1";
            this.pmuiStStripItemPanel.AccessibleName                = "pmuiStStripItemPanel";
            // 
            // btnReport
            // 
            this.btnReport.AccessibleName                       = "pmui_report";
            this.btnReport.ImageIndex                           = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "pmui.report.png");
            this.btnReport.ImageListSizeSelection               = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnReport.Name                                 = "btnReport";
            this.btnReport.Resolution                           = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnReport, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_report_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.btnReport.Tag                                  = "pmui.report";
            this.btnReport.Text                                 = LanguageSupport.Instance.GetString("pmui_report_text");
            // 
            // btnOrder
            // 
            this.btnOrder.AccessibleName                        = "pmui_order";
            this.btnOrder.ImageIndex                            = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "pmui.order.png");
            this.btnOrder.ImageListSizeSelection                = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnOrder.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnOrder.Name                                  = "btnOrder";
            this.btnOrder.Resolution                            = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnOrder, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_order_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.btnOrder.Tag                                   = "pmui.order";
            this.btnOrder.Text                                  = LanguageSupport.Instance.GetString("pmui_order_text");
            // 
            // btnSticky
            // 
            this.btnSticky.AccessibleName                       = "pmui_sticky_notes";
            this.btnSticky.ImageIndex                           = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "pmui.sticky.notes.png");
            this.btnSticky.ImageListSizeSelection               = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnSticky.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnSticky.Name                                 = "btnSticky";
            this.btnSticky.Resolution                           = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnSticky, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_sticky_notes_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            this.btnSticky.Tag                                  = "pmui.sticky.notes";
            this.btnSticky.Text                                 = LanguageSupport.Instance.GetString("pmui_sticky_notes_text");
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleName                       = "pmui_study_refresh";
            this.btnRefresh.ImageListSizeSelection               = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnRefresh.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnRefresh.Name                                 = "btnRefresh";
            this.btnRefresh.Resolution                           = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnRefresh.Tag                                  = "pmui.study.refresh";
            this.btnRefresh.Text                                 = LanguageSupport.Instance.GetString("pmui_study_refresh_text");
            this.btnRefresh.ImageIndex                           = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(Resolution, "pmui.study.refresh.png");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnRefresh, new DevComponents.DotNetBar.SuperTooltipInfo(LanguageSupport.Instance.GetString("pmui_study_refresh_tooltip"), LanguageSupport.Instance.GetSuperTooltipString("pmui_study_refresh_supertooltip_footer"), LanguageSupport.Instance.GetSuperTooltipString("pmui_study_refresh_supertooltip_body"), null, null, DevComponents.DotNetBar.eTooltipColor.Lemon));
            // 
            // PMUI_StStudyItemPanel
            // 
            this.AutoScaleDimensions                             = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode                                   = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pmuiStStripItemPanel);
            this.Name                                            = "PMUI_StStudyItemPanel";
            this.Size                                            = new System.Drawing.Size(147, 40);
            this.ResumeLayout(false);

        }
    }
}
