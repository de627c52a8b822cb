/*
 * Builds a one-tab ribbon in code. InitializeComponent creates four bars through RibbonBar and
 * fills each through LargeButton. LargeButton names and tags a button with its command ID, looks
 * up its large image and its text from that ID, and records it in m_commandButtons in creation
 * order. The bars sit on one RibbonPanel under the reporting tab, and the patient label and hide
 * button start hidden. ReportingRibbonControl.Expanded collapses or restores the panels and the
 * host's height.
 */
namespace REPEDIT
{
    using System;
    using System.Windows.Forms;

    using LNGM;
    using DevComponents.DotNetBar;
    using Talredex;

    /// <summary>
    /// The ribbon of the reporting window: the report commands (save, clear, templates, print
    /// preview, settings ...) as buttons tagged with their command IDs, the playback group, the
    /// patient details label and the button that hides or shows the ribbon.
    /// </summary>
    public class ReportingRibbon : WND_UserControl
    {
        /// <summary>The ribbon control; collapsing it leaves only its tab strip.</summary>
        public class ReportingRibbonControl : WND_MpRibbonControl
        {
            private bool m_bExpanded = true;
            private int m_iExpandedHeight;

            public bool Expanded
            {
                get { return m_bExpanded; }
                set
                {
                    // Setting the same value does nothing, so the saved height is never
                    // overwritten by the collapsed height of 30.
                    if (m_bExpanded == value)
                    {
                        return;
                    }
                    m_bExpanded = value;
                    foreach (Control control in Controls)
                    {
                        if (control is RibbonPanel)
                        {
                            control.Visible = value;
                        }
                    }
                    if (Parent != null)
                    {
                        if (!value)
                        {
                            // Collapsing remembers the host's height and shrinks it to 30, which
                            // leaves the tab strip; expanding restores the remembered height.
                            // Example: 157 becomes 30, then 157 again. If no height was
                            // remembered, for instance because the control had no parent when
                            // collapsed, expanding leaves the height as it is.
                            m_iExpandedHeight = Parent.Height;
                            Parent.Height = 30;
                        }
                        else if (m_iExpandedHeight > 0)
                        {
                            Parent.Height = m_iExpandedHeight;
                        }
                    }
                }
            }
        }

        private System.ComponentModel.IContainer components;

        public ReportingRibbonControl reportingRibbonControl;
        private RibbonPanel ribbonPanel1;
        private WND_MpRibbonTabItem reportingTabItem;
        private WND_MpRibbonBar reportRibbonBar;
        private WND_MpRibbonBar templatesRibbonBar;
        private WND_MpRibbonBar playbackRibbonBar;
        private WND_MpRibbonBar toolsRibbonBar;
        public ButtonItem hideRibonBtn;
        public LabelItem labelPatientDetails;
        /// <summary>
        /// LargeButton fills this as the buttons are created: the report bar, then templates,
        /// playback and tools, 22 buttons in all.
        /// </summary>
        private readonly System.Collections.Generic.List<WND_MpLargeButtonItem> m_commandButtons = new System.Collections.Generic.List<WND_MpLargeButtonItem>();

        public ReportingRibbon()
        {
            this.InitializeComponent();
            this.elementsContainer.IsElementsOfRibbon = true;
            this.elementsContainer.InitFrom(this);
        }

        public WND_MpRibbonControl Ribbon
        {
            get
            {
                return this.reportingRibbonControl;
            }
        }

        /// <summary>Shows or hides the playback group (play, rewind, forward, record, stop).</summary>
        public bool PlaybackControlVisibile
        {
            get { return this.playbackRibbonBar.Visible; }
            set { this.playbackRibbonBar.Visible = value; }
        }

        /// <summary>The texts of the ribbon's command buttons, in ribbon order.</summary>
        public string[] CommandTexts
        {
            // Builds a new array on each call from the buttons' current texts.
            get { return m_commandButtons.ConvertAll(button => button.Text).ToArray(); }
        }

        public override Control[] GetContainers()
        {
            Control[] containers = { reportingRibbonControl };
            return containers;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private WND_MpLargeButtonItem LargeButton(string commandId)
        {
            WND_MpLargeButtonItem button = new WND_MpLargeButtonItem();
            // The command ID maps to names by replacing dots with underscores. For example,
            // "reporting.save" gives the accessible name reporting_save, the text key
            // reporting_save_text and the image reporting.save.png.
            button.AccessibleName = commandId.Replace('.', '_');
            button.CanCustomize = false;
            button.ImageIndex = Wnd_UiServices.Instance.GetLargeImageIndex(this.Resolution, commandId + ".png");
            button.ImageListSizeSelection = eButtonImageListSelection.Large;
            button.Name = commandId;
            button.Tag = commandId;
            button.Text = LanguageSupport.Instance.GetString(commandId.Replace('.', '_') + "_text");
            // Each call records its button, so every extra call to LargeButton adds another entry
            // to CommandTexts.
            m_commandButtons.Add(button);
            return button;
        }

        private WND_MpRibbonBar RibbonBar(string tag, params BaseItem[] items)
        {
            WND_MpRibbonBar bar = new WND_MpRibbonBar();
            bar.AccessibleName = tag.Replace('.', '_');
            bar.AutoOverflowEnabled = false;
            bar.CanCustomize = false;
            bar.Dock = DockStyle.Left;
            // The image lists, like the image index in LargeButton, are chosen for this control's
            // Resolution.
            bar.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(this.Resolution);
            bar.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(this.Resolution);
            bar.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            bar.Items.AddRange(items);
            bar.Name = tag;
            bar.Tag = tag;
            bar.Text = LanguageSupport.Instance.GetString(tag.Replace('.', '_') + "_text");
            return bar;
        }

        /// <summary>
        /// The bars are added to ribbonPanel1 in reverse of their on-screen order, because
        /// Left-docked controls added last are docked first; this puts the report bar at the left
        /// edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reportingRibbonControl = new ReportingRibbonControl();
            this.ribbonPanel1 = new RibbonPanel();
            this.reportingTabItem = new WND_MpRibbonTabItem();
            this.hideRibonBtn = new ButtonItem();
            this.labelPatientDetails = new LabelItem();
            this.reportRibbonBar = RibbonBar("reporting.report.bar",
                LargeButton("reporting.save"),
                LargeButton("reporting.clear.report"),
                LargeButton("reporting.toggle.protection"),
                LargeButton("reporting.print.preview"),
                LargeButton("reporting.sign.immediate"),
                LargeButton("reporting.multiple.accessions"));
            this.templatesRibbonBar = RibbonBar("reporting.templates.bar",
                LargeButton("reporting.default.template"),
                LargeButton("reporting.insert.template"),
                LargeButton("reporting.insert.macro"),
                LargeButton("reporting.add.auto.text"),
                LargeButton("reporting.add.template"),
                LargeButton("reporting.template.editor.form.run"));
            this.playbackRibbonBar = RibbonBar("reporting.playback.bar",
                LargeButton("reporting.play"),
                LargeButton("reporting.rewind"),
                LargeButton("reporting.forward"),
                LargeButton("reporting.record"),
                LargeButton("reporting.stop"));
            this.toolsRibbonBar = RibbonBar("reporting.tools.bar",
                LargeButton("reporting.tools.save.local"),
                LargeButton("reporting.load.local"),
                LargeButton("reporting.create.report.without.study"),
                LargeButton("reporting.failed.reports.monitor"),
                LargeButton("reporting.application.settings"));
            this.reportingRibbonControl.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.SuspendLayout();
            // reportingRibbonControl
            this.reportingRibbonControl.CaptionVisible = false;
            this.reportingRibbonControl.Controls.Add(this.ribbonPanel1);
            this.reportingRibbonControl.Dock = DockStyle.Fill;
            this.reportingRibbonControl.EnableQatPlacement = false;
            this.reportingRibbonControl.Images = Wnd_UiServices.Instance.GetSmallImageList(this.Resolution);
            this.reportingRibbonControl.ImagesLarge = Wnd_UiServices.Instance.GetSemiLargeImageList(this.Resolution);
            this.reportingRibbonControl.Items.AddRange(new BaseItem[] {
            this.reportingTabItem,
            this.labelPatientDetails,
            this.hideRibonBtn});
            this.reportingRibbonControl.Location = new System.Drawing.Point(0, 0);
            this.reportingRibbonControl.Name = "reportingRibbonControl";
            this.reportingRibbonControl.Size = new System.Drawing.Size(990, 157);
            this.reportingRibbonControl.Style = eDotNetBarStyle.StyleManagerControlled;
            this.reportingRibbonControl.TabIndex = 0;
            this.reportingRibbonControl.Tag = "reporting.ribbon";
            this.reportingRibbonControl.Text = "Reporting";
            // ribbonPanel1
            this.ribbonPanel1.Controls.Add(this.toolsRibbonBar);
            this.ribbonPanel1.Controls.Add(this.playbackRibbonBar);
            this.ribbonPanel1.Controls.Add(this.templatesRibbonBar);
            this.ribbonPanel1.Controls.Add(this.reportRibbonBar);
            this.ribbonPanel1.Dock = DockStyle.Fill;
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.TabIndex = 1;
            // reportingTabItem
            this.reportingTabItem.Checked = true;
            this.reportingTabItem.Name = "reportingTabItem";
            this.reportingTabItem.Panel = this.ribbonPanel1;
            this.reportingTabItem.Text = LanguageSupport.Instance.GetString("reporting_tab_text");
            // labelPatientDetails
            this.labelPatientDetails.Name = "labelPatientDetails";
            this.labelPatientDetails.Visible = false;
            // hideRibonBtn
            this.hideRibonBtn.Name = "hideRibonBtn";
            this.hideRibonBtn.Text = "^";
            this.hideRibonBtn.Visible = false;
            // ReportingRibbon
            this.Controls.Add(this.reportingRibbonControl);
            this.Name = "ReportingRibbon";
            this.Size = new System.Drawing.Size(990, 157);
            this.ribbonPanel1.ResumeLayout(false);
            this.reportingRibbonControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
