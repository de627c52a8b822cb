/*
 * A Windows Forms user control that draws a study header: a rounded main item panel holding expand
 * and collapse buttons, a stripped-state label and a two-line title, plus a right-docked sub-panel
 * of four medium buttons. InitializeComponent builds the items. The constructor makes the control
 * transparent and hooks the right buttons' VisibleChanged events, so the sub-panel's width follows
 * how many buttons are visible. Init sets colors and fills static per-resolution font size tables
 * that all instances share. apply_font reads those tables, so Init must run first. The title
 * labels' widths follow the main panel's width.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PMUI
{
    public class pmui_StudyItemPanel : Talredex.WND_UserControl
    {
        const int CORNER_DIAMETER = 12;

        public delegate void ButtonClickedHandler(string button_id);
        public event ButtonClickedHandler ButtonClicked;

        /// <summary>
        /// Resolution used to size the right-hand buttons. It starts at medium and is replaced by
        /// whatever apply_font last received.
        /// </summary>
        UPLib.MONITOR_RESOLUTION m_eResolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;

        /// <summary>
        /// Static, so these tables are shared by every instance. They stay null until the first
        /// Init call, and apply_font indexes them by the integer value of a resolution.
        /// </summary>
        static int[] m_aTopTitleFontSize = null;
        static int[] m_aBottomTitleFontSize = null;

        private System.ComponentModel.IContainer components;
        private Talredex.WND_MpItemPanel pmuiStudyItemPanel;
        private Talredex.WND_MpSmallButtonItem btnExpand;
        private Talredex.WND_MpSmallButtonItem btnCollapse;
        private Talredex.WND_MpLabelItem lblWhenStripped;
        private DevComponents.DotNetBar.ItemContainer icTitle;
        private Talredex.WND_MpLabelItem lblDescMajor;
        private DevComponents.DotNetBar.ItemContainer icDescMinor;
        private Talredex.WND_MpLabelItem lblDescMinor;
        private Talredex.WND_MpItemPanel pmui_RightButtonsItemPanel;
        private Talredex.WND_MpMediumButtonItem btnLoaded;
        private Talredex.WND_MpMediumButtonItem btnReport;
        private Talredex.WND_MpMediumButtonItem btnOrder;
        private Talredex.WND_MpMediumButtonItem btnSticky;

        public pmui_StudyItemPanel(UPLib.MONITOR_RESOLUTION eRes) 
            : base(eRes)
        {
            InitializeComponent();

            this.elementsContainer.InitFrom(this);

            // set parent background color to transparent 
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;
            this.pmui_RightButtonsItemPanel.BackColor = System.Drawing.Color.Transparent;

            // listen to visible changed
            this.btnSticky.VisibleChanged += new EventHandler(btn_VisibleChanged);
            this.btnOrder.VisibleChanged += new EventHandler(btn_VisibleChanged);
            this.btnReport.VisibleChanged += new EventHandler(btn_VisibleChanged);
            this.btnLoaded.VisibleChanged += new EventHandler(btn_VisibleChanged);
        }

        /// <summary>
        /// Replaces the designer colors with fixed ones. Each font table is read from configuration
        /// only while it is still null, so only the first Init across all instances reads the
        /// configuration; later instances reuse those sizes even if they pass another helper.
        /// </summary>
        public void Init( COMMON.Common_CFGHelper pCFGHelper )
        {
            this.BackColor = Color.FromArgb(201, 211, 224);
            this.ForeColor = Color.FromArgb( 75,75,75);
            this.lblDescMajor.ForeColor = this.ForeColor;
            this.lblDescMinor.ForeColor = this.ForeColor;

            this.pmuiStudyItemPanel.BackColor = Color.FromArgb(201, 211, 224);
            pmuiStudyItemPanel.BackgroundStyle.BackColor = Color.FromArgb(229, 229, 229);
            pmuiStudyItemPanel.BackgroundStyle.BackColor2 = Color.FromArgb(229, 229, 229);
            pmuiStudyItemPanel.BackgroundStyle.BorderColor = Color.FromArgb(150, 150, 150);

            // get fonsts
            if (m_aTopTitleFontSize == null)
            {
                m_aTopTitleFontSize = pCFGHelper.GetPropertyFontSize("pmaui\\appearance\\font", "study_header_top_title");
            }
            if (m_aBottomTitleFontSize == null)
            {
                m_aBottomTitleFontSize = pCFGHelper.GetPropertyFontSize("pmaui\\appearance\\font", "study_header_bottom_title");
            }
        }

        void btn_VisibleChanged(object sender, EventArgs e)
        {
            calculate_right_itempanel();
        }

        /// <summary>
        /// Sets the right panel's width to 7 plus one button width for each visible button. For
        /// example, with w = 30 and three buttons visible, the width is 7 + 90 = 97. The four
        /// checks are independent, so their order does not matter.
        /// </summary>
        void calculate_right_itempanel()
        {
            // width of one button
            int w = Talredex.Wnd_UiServices.Instance.GetResolutionDepandantButtonSize(m_eResolution, ImageListContainer.eLogicButtonsSize.MEDIUM).Width;

            // each on-visible button is of one w width
            this.pmui_RightButtonsItemPanel.Width = 7; // 2 for spacing, 2 for margin , 2 for shadow and 1 for border line
            if (this.btnSticky.Visible)
            {
                this.pmui_RightButtonsItemPanel.Width += w;
            }

            if (this.btnOrder.Visible)
            {
                this.pmui_RightButtonsItemPanel.Width += w;
            }

            if (this.btnReport.Visible)
            {
                this.pmui_RightButtonsItemPanel.Width += w;
            }

            if (this.btnLoaded.Visible)
            {
                this.pmui_RightButtonsItemPanel.Width += w;
            }
        }

        /// <summary>
        /// Calls base.Uninitialize and then disposes the control, so the instance must not be used
        /// afterwards.
        /// </summary>
        public override void Uninitialize()
        {
            base.Uninitialize();

            base.Dispose();

        }

        /// <summary>
        /// Returns only the main panel; the right button panel is a child control inside it.
        /// </summary>
        public override Control[] GetContainers()
        {
            return new ContainerControl[] {this.pmuiStudyItemPanel };
        }

        /// <summary>
        /// The null check lets a click pass with no handler attached instead of throwing.
        /// </summary>
        private void RaiseClickEvent(string button_id)
        {
            if (this.ButtonClicked != null)
            {
                this.ButtonClicked(button_id);
            }
        }

        /// <summary>
        /// Looks up point sizes by casting eRes to an array index. This throws if Init has not
        /// filled the tables or if the index is past the end of a table. A loaded study gets bold
        /// labels, otherwise regular. Each old font is disposed before it is replaced. Row heights
        /// are then set, the resolution is saved, and the right panel is resized for it.
        /// </summary>
        public void apply_font(UPLib.MONITOR_RESOLUTION eRes, bool bIsExpand, bool bLoaded)
        {
            int major_size;
            int minor_size;
            Talredex.WND_AppearanceObj app_obj = Talredex.WND_AppearanceObj.Instance;
            major_size = m_aTopTitleFontSize[(int)eRes];
            minor_size = m_aBottomTitleFontSize[(int)eRes];

            FontStyle style = FontStyle.Regular;
            if (bLoaded == true)
            {
                style = FontStyle.Bold;
            }

            if (this.lblDescMajor.Font != null)
            {
                this.lblDescMajor.Font.Dispose();
            }
            this.lblDescMajor.Font = new Font(app_obj.FontName, major_size, style);


            if (this.lblDescMinor.Font != null)
            {
                this.lblDescMinor.Font.Dispose();
            }
            this.lblDescMinor.Font = new Font(app_obj.FontName, minor_size, style);

            if (this.lblWhenStripped.Font != null)
            {
                this.lblWhenStripped.Font.Dispose();
            }
            this.lblWhenStripped.Font = new Font(app_obj.FontName, minor_size, style);


            // Heights are measured with bold fonts whatever style was chosen, so the header keeps
            // the same height whether or not the study is loaded.
            Font testFontM = new Font(app_obj.FontName, major_size, FontStyle.Bold);
            Font testFontMi = new Font(app_obj.FontName, minor_size, FontStyle.Bold);

            this.lblDescMinor.Height = testFontMi.Height;
            this.lblDescMajor.Height = testFontM.Height;
            this.lblWhenStripped.Height = testFontMi.Height; 
            // The panel holds both title rows plus the corner diameter, which the designer sets to
            // 15. For example, font heights of 20 and 17 give 20 + 17 + 15 = 52.
            this.pmuiStudyItemPanel.Height = testFontM.Height + testFontMi.Height + this.pmuiStudyItemPanel.BackgroundStyle.CornerDiameter;

            testFontM.Dispose();
            testFontMi.Dispose();


            // save resolution
            m_eResolution = eRes;

            // recalculate right itempanel
            calculate_right_itempanel();
        }

        public Talredex.WND_MpItemPanel ItemPanel
        {
            get { return this.pmuiStudyItemPanel; }
        }

        /// <summary>
        /// Gives the title whatever space the collapse button and the right panel leave. For
        /// example, 565 − 20 − 135 = 410 with a 20-pixel collapse button; the minor label is kept
        /// the same width as the major one.
        /// </summary>
        private void pmuiStudyItemPanel_SizeChanged(object sender, EventArgs e)
        {
            this.lblDescMajor.Width = this.pmuiStudyItemPanel.Width - this.btnCollapse.Size.Width -
                this.pmui_RightButtonsItemPanel.Width;
            this.lblDescMinor.Width = this.lblDescMajor.Width;

        }

        /// <summary>
        /// Applies a two-color background and a shared text color to all three labels.
        /// </summary>
        public void apply_colors(Color clrBack, Color clrBack2, Color clrFore)
        {
            Infra.Log.Debug(Infra.PackageID.PMUI, "apply color");

            this.pmuiStudyItemPanel.BackgroundStyle.BackColor = clrBack;
            this.pmuiStudyItemPanel.BackgroundStyle.BackColor2 = clrBack2;


            this.lblDescMajor.ForeColor = clrFore;
            this.lblDescMinor.ForeColor = clrFore;
            this.lblWhenStripped.ForeColor = clrFore;
           


            // need to invalidate to force full paint
            this.pmuiStudyItemPanel.InvalidateNonClient();

            Infra.Log.Debug(Infra.PackageID.PMUI, "end apply color");
        }

        /// <summary>
        /// Reads and writes the major label's text directly, with no other state.
        /// </summary>
        public string MajorDescription
        {
            get
            {
                return this.lblDescMajor.Text;
            }
            set
            {
                this.lblDescMajor.Text = value;
            }
        }

        public string MinorDescription
        {
            get
            {
                return this.lblDescMinor.Text;
            }
            set
            {
                this.lblDescMinor.Text = value;
            }
        }

        /// <summary>
        /// Icons are disposed even when disposing is false. The components container is disposed
        /// before the two panels. Each panel is set to null after disposal, so a repeated call
        /// skips it. The label fonts are disposed on both the disposing and the finalizer paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.DisposeIcons();

            if (disposing)
            {
                if (this.components != null)
                {
                    // call chilren first
                    this.components.Dispose();

                    if (this.pmuiStudyItemPanel != null)
                    {
                        this.pmuiStudyItemPanel.Dispose();
                        this.pmuiStudyItemPanel = null;
                    }

                    if (this.pmui_RightButtonsItemPanel != null)
                    {
                        this.pmui_RightButtonsItemPanel.Dispose();
                        this.pmui_RightButtonsItemPanel = null;
                    }
                    
                }
            }


            // must dispose fonts
            if (lblDescMajor.Font != null)
            {
                lblDescMajor.Font.Dispose();
            }

            if (lblDescMinor.Font != null)
            {
                lblDescMinor.Font.Dispose();
            }

            if (lblWhenStripped.Font != null)
            {
                lblWhenStripped.Font.Dispose();
            }




            base.Dispose(disposing);
        }



        /// <summary>
        /// Builds the item tree. The main panel fills this control and holds expand, collapse, the
        /// stripped label and icTitle. icTitle stacks the major label vertically above icDescMinor,
        /// which holds the minor label. The right panel is docked right inside the main panel and
        /// holds the load, report, order and sticky-notes buttons. Images come from
        /// resolution-specific lists, and texts and tooltips come from language string keys. Layout
        /// stays suspended until every item is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            this.pmuiStudyItemPanel = new Talredex.WND_MpItemPanel();
            this.pmui_RightButtonsItemPanel = new Talredex.WND_MpItemPanel();
            this.btnLoaded = new Talredex.WND_MpMediumButtonItem();
            this.btnReport = new Talredex.WND_MpMediumButtonItem();
            this.btnOrder = new Talredex.WND_MpMediumButtonItem();
            this.btnSticky = new Talredex.WND_MpMediumButtonItem();
            this.btnExpand = new Talredex.WND_MpSmallButtonItem();
            this.btnCollapse = new Talredex.WND_MpSmallButtonItem();
            this.lblWhenStripped = new Talredex.WND_MpLabelItem();
            this.icTitle = new DevComponents.DotNetBar.ItemContainer();
            this.lblDescMajor = new Talredex.WND_MpLabelItem();
            this.icDescMinor = new DevComponents.DotNetBar.ItemContainer();
            this.lblDescMinor = new Talredex.WND_MpLabelItem();
            this.pmuiStudyItemPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pmuiStudyItemPanel
            // 
            this.pmuiStudyItemPanel.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.pmuiStudyItemPanel.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.pmuiStudyItemPanel.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.pmuiStudyItemPanel.BackColor = System.Drawing.SystemColors.Control;
            this.pmuiStudyItemPanel.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(231, 227, 231);
            this.pmuiStudyItemPanel.BackgroundStyle.BackColor2 = System.Drawing.Color.FromArgb(198, 195, 198);
            this.pmuiStudyItemPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.pmuiStudyItemPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderLeftWidth = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderRightWidth = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmuiStudyItemPanel.BackgroundStyle.BorderTopWidth = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.Class = "";
            this.pmuiStudyItemPanel.BackgroundStyle.CornerDiameter = 15;
            this.pmuiStudyItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pmuiStudyItemPanel.BackgroundStyle.CornerTypeBottomRight = DevComponents.DotNetBar.eCornerType.Rounded;
            this.pmuiStudyItemPanel.BackgroundStyle.PaddingBottom = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.PaddingLeft = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.PaddingRight = 1;
            this.pmuiStudyItemPanel.BackgroundStyle.PaddingTop = 1;
            this.pmuiStudyItemPanel.ContainerControlProcessDialogKey = true;
            this.pmuiStudyItemPanel.Controls.Add(this.pmui_RightButtonsItemPanel);
            this.pmuiStudyItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pmuiStudyItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnExpand,
            this.btnCollapse,
            this.lblWhenStripped,
            this.icTitle});
            this.pmuiStudyItemPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.pmuiStudyItemPanel.Location = new System.Drawing.Point(0, 0);
            this.pmuiStudyItemPanel.Name = "pmuiStudyItemPanel";
            this.pmuiStudyItemPanel.Size = new System.Drawing.Size(565, 41);
            this.pmuiStudyItemPanel.TabIndex = 0;
            this.pmuiStudyItemPanel.Tag = "";
            this.pmuiStudyItemPanel.Text = "wnD_MpItemPanel1";
            this.pmuiStudyItemPanel.SizeChanged += new System.EventHandler(this.pmuiStudyItemPanel_SizeChanged);
            // 
            // pmui_RightButtonsItemPanel
            // 
            this.pmui_RightButtonsItemPanel.ImagesLarge = Talredex.Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            this.pmui_RightButtonsItemPanel.ImagesMedium = Talredex.Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            this.pmui_RightButtonsItemPanel.Images = Talredex.Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderBottomWidth = 1;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(127, 157, 185);
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.Class = "";
            this.pmui_RightButtonsItemPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.PaddingBottom = 1;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.PaddingLeft = 1;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.PaddingRight = 1;
            this.pmui_RightButtonsItemPanel.BackgroundStyle.PaddingTop = 1;
            this.pmui_RightButtonsItemPanel.ContainerControlProcessDialogKey = true;
            this.pmui_RightButtonsItemPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.pmui_RightButtonsItemPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnLoaded,
            this.btnReport,
            this.btnOrder,
            this.btnSticky});
            this.pmui_RightButtonsItemPanel.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.pmui_RightButtonsItemPanel.Location = new System.Drawing.Point(430, 0);
            this.pmui_RightButtonsItemPanel.Name = "pmui_RightButtonsItemPanel";
            this.pmui_RightButtonsItemPanel.Size = new System.Drawing.Size(135, 41);
            this.pmui_RightButtonsItemPanel.TabIndex = 0;
            // 
            // btnLoaded
            // 
            this.btnLoaded.AccessibleName = "pmui_load";
            this.btnLoaded.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "pmui.load.png");
            this.btnLoaded.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnLoaded.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnLoaded.Name = "btnLoaded";
            this.btnLoaded.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnLoaded.Stretch = true;
            this.btnLoaded.Tag = "pmui.load";
            this.btnLoaded.Text = LNGM.LanguageSupport.Instance.GetString("pmui_load_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnLoaded,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_load_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_load_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_load_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            //
            // btnReport
            // 
            this.btnReport.AccessibleName = "pmui_report";
            this.btnReport.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "pmui.report.png");
            this.btnReport.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnReport.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnReport.Name = "btnReport";
            this.btnReport.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnReport.Tag = "pmui.report";
            this.btnReport.Text = LNGM.LanguageSupport.Instance.GetString("pmui_report_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnReport,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_report_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_report_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnOrder
            // 
            this.btnOrder.AccessibleName = "pmui_order";
            this.btnOrder.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "pmui.order.png");
            this.btnOrder.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnOrder.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnOrder.Tag = "pmui.order";
            this.btnOrder.Text = LNGM.LanguageSupport.Instance.GetString("pmui_order_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnOrder,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_order_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_order_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnSticky
            // 
            this.btnSticky.AccessibleName = "pmui_sticky_notes";
            this.btnSticky.ImageIndex = Talredex.Wnd_UiServices.Instance.GetMediumImageIndex(this.Resolution, "pmui.sticky.notes.png");
            this.btnSticky.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Medium;
            this.btnSticky.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnSticky.Name = "btnSticky";
            this.btnSticky.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnSticky.Tag = "pmui.sticky.notes";
            this.btnSticky.Text = LNGM.LanguageSupport.Instance.GetString("pmui_sticky_notes_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnSticky,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_sticky_notes_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_sticky_notes_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnExpand
            // 
            this.btnExpand.AccessibleName = "pmui_expand";
            this.btnExpand.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, GraphicContextType, "pmui.expand.png");
            this.btnExpand.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnExpand.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnExpand.Name = "btnExpand";
            this.btnExpand.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnExpand.Tag = "pmui.expand";
            this.btnExpand.Text = LNGM.LanguageSupport.Instance.GetString("pmui_expand_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnExpand,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_expand_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_expand_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_expand_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // btnCollapse
            // 
            this.btnCollapse.AccessibleName = "pmui_collapse";
            this.btnCollapse.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, GraphicContextType, "pmui.collapse.png");
            this.btnCollapse.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            this.btnCollapse.LastMonitorResolutionOfPopupAppearance = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.btnCollapse.Name = "btnCollapse";
            this.btnCollapse.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
            this.btnCollapse.Tag = "pmui.collapse";
            this.btnCollapse.Text = LNGM.LanguageSupport.Instance.GetString("pmui_collapse_text");
            this.m_userControlSuperTooltip.SetSuperTooltip(this.btnCollapse,
                new DevComponents.DotNetBar.SuperTooltipInfo(
                    LNGM.LanguageSupport.Instance.GetString("pmui_collapse_tooltip"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_supertooltip_footer"),
                    LNGM.LanguageSupport.Instance.GetSuperTooltipString("pmui_collapse_supertooltip_body"),
                    null, null, DevComponents.DotNetBar.eTooltipColor.Gray));
            // 
            // lblWhenStripped
            // 
            this.lblWhenStripped.AccessibleName = "pmui_stripped_desc";
            this.lblWhenStripped.Name = "lblWhenStripped";
            this.lblWhenStripped.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.lblWhenStripped.Tag = "pmui.stripped.desc";
            this.lblWhenStripped.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "pmui.stripped.desc.png");
            this.lblWhenStripped.Text = LNGM.LanguageSupport.Instance.GetString("pmui_stripped_desc_text");
            // 
            // icTitle
            // 
            this.icTitle.BackgroundStyle.Class = "";
            this.icTitle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.icTitle.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.icTitle.Name = "icTitle";
            this.icTitle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDescMajor,
            this.icDescMinor});
            // 
            // lblDescMajor
            // 
            this.lblDescMajor.AccessibleName = "pmui_major_desc";
            this.lblDescMajor.CanCustomize = false;
            this.lblDescMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDescMajor.Name = "lblDescMajor";
            this.lblDescMajor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.lblDescMajor.Tag = "pmui.major.desc";
            this.lblDescMajor.Width = 280;
            this.lblDescMajor.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "pmui.major.desc.png");
            this.lblDescMajor.Text = LNGM.LanguageSupport.Instance.GetString("pmui_major_desc_text");
            // 
            // icDescMinor
            // 
            this.icDescMinor.BackgroundStyle.Class = "";
            this.icDescMinor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.icDescMinor.ItemSpacing = 10;
            this.icDescMinor.Name = "icDescMinor";
            this.icDescMinor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblDescMinor});
            // 
            // lblDescMinor
            // 
            this.lblDescMinor.AccessibleName = "pmui_minor_desc";
            this.lblDescMinor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblDescMinor.Name = "lblDescMinor";
            this.lblDescMinor.Resolution = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
            this.lblDescMinor.Tag = "pmui.minor.desc";
            this.lblDescMinor.Width = 200;
            this.lblDescMinor.ImageIndex = Talredex.Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "pmui.minor.desc.png");
            this.lblDescMinor.Text = LNGM.LanguageSupport.Instance.GetString("pmui_minor_desc_text");
            // 
            // pmui_StudyItemPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
            this.Controls.Add(this.pmuiStudyItemPanel);
            this.Name = "pmui_StudyItemPanel";
            this.Size = new System.Drawing.Size(565, 41);
            this.pmuiStudyItemPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
