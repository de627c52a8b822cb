/*
 * Shows a report as rich or plain text and prints what is shown. The constructor runs
 * InitializeComponent, then the virtual AddControls and SetTexts, which derived previews extend. A
 * caller picks one Prepare method. The exported path shows the data as given and keeps no
 * processing document; the internal paths store the document with its key image, analysis and
 * linked-study inputs, fill the master template list and render through UpdateMasterTemplate.
 * Picking another template either re-renders or hands the choice to OnChangedMasterTemplateEvent
 * subscribers. Printing walks the box's text lines page by page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Infra;
using LNGM;
using REPINFRA;

namespace REPEDIT
{
    /// <summary>
    /// Print preview of a report: the report rendered into the chosen master template (or an
    /// exported report as it is), a tool strip with Print and the master template choice, and
    /// printing of the shown text.
    /// </summary>
    public class ReportPrintPreviewForm : ReportingBaseDialog
    {
        /// <summary>
        /// When a subscriber is attached, a template picked in the list is passed to it and the
        /// preview does not render by itself.
        /// </summary>
        public delegate void OnChangedMasterTemplate(IMasterTemplate selectedMT);
        public event OnChangedMasterTemplate OnChangedMasterTemplateEvent;

        /// <summary>The format the report is rendered into for display.</summary>
        private const string PreviewFormat = "rtf";

        protected ToolStrip toolStrip;
        protected ToolStripButton toolStripButtonPrint;
        protected ToolStripComboBox toolStripComboBoxMT;
        protected RichTextBox richTextBoxPreview;

        private readonly string m_cfgEditorPath;
        private readonly string m_sCurrUser;
        private readonly string m_sCurrGroup;
        private IProcessingDocument m_processingDocument;
        private RawData m_dataKeyImages = RawData.Empty;
        private RawData m_dataAnalysis = RawData.Empty;
        private bool m_bIsLinkedStudy;
        /// <summary>
        /// Stays true while FillMasterTemplates rebuilds the list, so the selection changes that
        /// rebuilding causes are ignored.
        /// </summary>
        private bool m_bFillingMasterTemplates;
        private IntPtr m_showOwnerWindow = IntPtr.Zero;
        private string[] m_printLines;
        /// <summary>
        /// Holds the index of the next line to print; document_PrintPage advances it across pages.
        /// It pairs with m_printLines, a snapshot taken when printing starts.
        /// </summary>
        private int m_iPrintLine;

        public ReportPrintPreviewForm(Form owner, string cfgEditorPath)
            : this(owner, cfgEditorPath, string.Empty, string.Empty)
        {
        }

        public ReportPrintPreviewForm(Form owner, string cfgEditorPath, string sCurrUser, string sCurrGroup)
            : base(owner)
        {
            m_cfgEditorPath = cfgEditorPath;
            m_sCurrUser = sCurrUser;
            m_sCurrGroup = sCurrGroup;
            // Order matters here. The tool strip made in InitializeComponent must exist before
            // AddControls adds items to it, and SetTexts sets texts on the items AddControls
            // created. An override of either runs before a derived constructor's body.
            InitializeComponent();
            AddControls();
            SetTexts();
        }

        /// <summary>True while an exported report (not the edited one) is shown.</summary>
        public bool ExportedReportDisplay { get; set; }

        /// <summary>The text the preview shows (and prints).</summary>
        public string PreviewText
        {
            get { return richTextBoxPreview.Text; }
        }

        /// <summary>The window the preview was shown from.</summary>
        public void SetShowOwnerWindow(IntPtr hWnd)
        {
            m_showOwnerWindow = hWnd;
        }

        /// <summary>Shows a report as exported (by the browser), without a master template choice.</summary>
        public void PrepareExportedReport(RawData data, Form ownerForm)
        {
            // With no processing document, later UpdateMasterTemplate calls return at once, so the
            // exported data stays shown; the list is disabled for the same reason.
            m_processingDocument = null;
            ExportedReportDisplay = true;
            toolStripComboBoxMT.Enabled = false;
            Display(data);
        }

        /// <summary>Shows the edited report rendered into the master template the report keeps.</summary>
        public void PrepareInternalReportNoMTChange(IProcessingDocument processingDocument, object masterTemplateContainerDataSource, RawData masterTemplateData,
            Form ownerForm, bool bHasColorCoding, RawData dataKeyImages, RawData dataAnalysis, bool bIsLinkedStudy)
        {
            Prepare(processingDocument, dataKeyImages, dataAnalysis, bIsLinkedStudy);
            // Passing null as the current template leaves the list with nothing selected.
            FillMasterTemplates(masterTemplateContainerDataSource, null);
            toolStripComboBoxMT.Enabled = false;
            UpdateMasterTemplate(masterTemplateData, true, bHasColorCoding);
        }

        /// <summary>Shows the edited report rendered into the current master template; the user may choose another.</summary>
        public void PrepareInternalReport(IProcessingDocument processingDocument, object masterTemplateContainerDataSource, IMasterTemplate currentMT,
            Form ownerForm, bool bHasColorCoding, RawData dataKeyImages, RawData dataAnalysis, bool bIsLinkedStudy,
            bool bIsMultipleReportForStudy = false, bool bEnableMasterTemplateChoice = true)
        {
            Prepare(processingDocument, dataKeyImages, dataAnalysis, bIsLinkedStudy);
            FillMasterTemplates(masterTemplateContainerDataSource, currentMT);
            toolStripComboBoxMT.Enabled = bEnableMasterTemplateChoice;
            // Without a current template, the report is rendered with empty master template data.
            UpdateMasterTemplate(currentMT == null ? RawData.Empty : currentMT.data, true, bHasColorCoding);
        }

        /// <summary>Renders the report again into the given master template.</summary>
        public void UpdateMasterTemplate(RawData masterTemplateData, bool bRender, bool bHasColorCoding)
        {
            // There is nothing to render for an exported report or after the form closed, since
            // both clear m_processingDocument.
            if (!bRender || m_processingDocument == null)
            {
                return;
            }
            // The render gets the template data, the key images and the analysis, each paired with
            // the identifier TemplateManager gives for its place, plus the linked-study flag; the
            // result is requested as rtf.
            RenderReportParams renderParams = new RenderReportParams(masterTemplateData, TemplateManager.ReportBodyIdentifier,
                m_dataKeyImages, TemplateManager.KeyImagesIdentifier, m_dataAnalysis, TemplateManager.AnalysisIdentifier, m_bIsLinkedStudy);
            Display(m_processingDocument.RenderReport(PreviewFormat, renderParams));
        }

        /// <summary>
        /// Prints the shown report on the default printer (printerSettings null) or the given one.
        /// </summary>
        public void Print(PrinterSettings printerSettings)
        {
            try
            {
                using (PrintDocument document = new PrintDocument())
                {
                    if (printerSettings != null)
                    {
                        // Left unset, PrintDocument prints to the system's default printer.
                        document.PrinterSettings = printerSettings;
                    }
                    document.DocumentName = Text;
                    // Takes the lines of the box's plain text, so the pages carry the words in the
                    // box's font without the rich text formatting.
                    m_printLines = richTextBoxPreview.Lines;
                    m_iPrintLine = 0;
                    document.PrintPage += new PrintPageEventHandler(document_PrintPage);
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Print failed", ex);
                int result = 0;
                // Any failure in setting up or printing is logged and reported in an error message
                // box; the box's result is not read.
                UIHelper.Instance.MessageBox(Text, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_PRINTING_FAILED"), 1, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, ref result);
            }
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Font font = richTextBoxPreview.Font;
            float y = e.MarginBounds.Top;
            float lineHeight = font.GetHeight(e.Graphics);
            // Draws lines from the top margin, one font height apart, and stops before a line
            // would pass the bottom margin. Example: 900 units of margin height at 18 per line
            // gives 50 lines a page, so 120 lines print as 50, 50 and 20.
            while (m_iPrintLine < m_printLines.Length && y + lineHeight <= e.MarginBounds.Bottom)
            {
                e.Graphics.DrawString(m_printLines[m_iPrintLine++], font, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
            }
            // Asks for another page while lines remain; with no lines, a single blank page comes
            // out.
            e.HasMorePages = m_iPrintLine < m_printLines.Length;
        }

        private void Prepare(IProcessingDocument processingDocument, RawData dataKeyImages, RawData dataAnalysis, bool bIsLinkedStudy)
        {
            m_processingDocument = processingDocument;
            // Null inputs become empty data, so RenderReportParams never gets null key images or
            // analysis.
            m_dataKeyImages = dataKeyImages ?? RawData.Empty;
            m_dataAnalysis = dataAnalysis ?? RawData.Empty;
            m_bIsLinkedStudy = bIsLinkedStudy;
            ExportedReportDisplay = false;
        }

        private void FillMasterTemplates(object masterTemplateContainerDataSource, IMasterTemplate currentMT)
        {
            m_bFillingMasterTemplates = true;
            try
            {
                toolStripComboBoxMT.Items.Clear();
                // Items that aren't IMasterTemplate are skipped, and a source that isn't
                // enumerable leaves the list empty.
                IEnumerable templates = masterTemplateContainerDataSource as IEnumerable;
                if (templates != null)
                {
                    foreach (object template in templates)
                    {
                        if (template is IMasterTemplate)
                        {
                            toolStripComboBoxMT.Items.Add(new MasterTemplateItem((IMasterTemplate)template));
                        }
                    }
                }
                // Selects by name, not by reference. With duplicate names the last match is
                // selected, because the loop does not stop; with no match nothing is selected.
                foreach (MasterTemplateItem item in toolStripComboBoxMT.Items)
                {
                    if (currentMT != null && item.MasterTemplate.name == currentMT.name)
                    {
                        toolStripComboBoxMT.SelectedItem = item;
                    }
                }
            }
            finally
            {
                // The finally block clears the flag even if enumerating the source throws, so
                // later user picks are not ignored.
                m_bFillingMasterTemplates = false;
            }
        }

        /// <summary>Shows rendered data: as rich text where it is rich text, else as plain text.</summary>
        private void Display(RawData data)
        {
            // Null or zero-length data shows as empty text.
            string text = (data == null || data.length == 0) ? string.Empty : data.ToString();
            // Text that opens like rich text is loaded as rtf. If the control rejects it as
            // invalid, the catch falls through and the same text is shown as plain characters.
            if (text.StartsWith(@"{\rtf", StringComparison.Ordinal))
            {
                try
                {
                    richTextBoxPreview.Rtf = text;
                    return;
                }
                catch (ArgumentException)
                {
                }
            }
            richTextBoxPreview.Text = text;
        }

        private void toolStripComboBoxMT_SelectedIndexChanged(object sender, EventArgs e)
        {
            MasterTemplateItem item = toolStripComboBoxMT.SelectedItem as MasterTemplateItem;
            // Ignores changes raised while the list is being filled and changes that leave nothing
            // selected.
            if (m_bFillingMasterTemplates || item == null)
            {
                return;
            }
            if (OnChangedMasterTemplateEvent != null)
            {
                OnChangedMasterTemplateEvent(item.MasterTemplate);
            }
            else
            {
                // With no subscribers, the preview re-renders itself with the picked template's
                // data.
                UpdateMasterTemplate(item.MasterTemplate.data, true, false);
            }
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            Print(null);
        }

        /// <summary>Adds the tool strip items; derived previews add theirs after calling this.</summary>
        protected virtual void AddControls()
        {
            toolStripButtonPrint = new ToolStripButton();
            toolStripButtonPrint.Click += new EventHandler(toolStripButtonPrint_Click);
            AddToolStripItem(toolStripButtonPrint);
            toolStripComboBoxMT = new ToolStripComboBox();
            // DropDownList lets the user pick only listed templates, not type a name.
            toolStripComboBoxMT.DropDownStyle = ComboBoxStyle.DropDownList;
            toolStripComboBoxMT.SelectedIndexChanged += new EventHandler(toolStripComboBoxMT_SelectedIndexChanged);
            // Print is added first and the template list after it. Derived classes append after
            // base.AddControls, or use InsertToolStripItem to place items earlier.
            AddToolStripItem(toolStripComboBoxMT);
        }

        protected virtual void SetTexts()
        {
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRINT_PREVIEW_DIALOG_TITLE");
            toolStripButtonPrint.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRINT_PREVIEW_DIALOG_PRINT");
            toolStripComboBoxMT.ToolTipText = LanguageSupport.Instance.GetGeneralString("IDS_REP_PRINT_CHOOSE_MT_DIALOG_TITLE");
        }

        protected void InsertToolStripItem(int index, ToolStripItem item)
        {
            toolStrip.Items.Insert(index, item);
        }

        protected void AddToolStripItem(ToolStripItem item)
        {
            toolStrip.Items.Add(item);
        }

        /// <summary>Runs as the preview closes.</summary>
        protected virtual void CloseForm()
        {
            m_processingDocument = null;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // CloseForm runs before base.OnFormClosed, so overrides finish before any FormClosed
            // handlers run.
            CloseForm();
            base.OnFormClosed(e);
        }

        /// <summary>
        /// richTextBoxPreview is added before the top-docked tool strip, so the strip is docked
        /// first and the Fill box takes the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            toolStrip = new ToolStrip();
            richTextBoxPreview = new RichTextBox();
            SuspendLayout();
            toolStrip.Name = "toolStrip";
            toolStrip.Dock = DockStyle.Top;
            richTextBoxPreview.Dock = DockStyle.Fill;
            richTextBoxPreview.Name = "richTextBoxPreview";
            richTextBoxPreview.ReadOnly = true;
            richTextBoxPreview.BackColor = Color.White;
            ClientSize = new Size(700, 800);
            Controls.Add(richTextBoxPreview);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = "ReportPrintPreviewForm";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>A master template as the choice list shows it.</summary>
        private class MasterTemplateItem
        {
            public readonly IMasterTemplate MasterTemplate;

            public MasterTemplateItem(IMasterTemplate masterTemplate)
            {
                MasterTemplate = masterTemplate;
            }

            /// <summary>
            /// The list shows each template by its name.
            /// </summary>
            public override string ToString()
            {
                return MasterTemplate.name;
            }
        }
    }
}
