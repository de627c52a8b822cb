// Stand-in for a document of the report editor component (REPINFRA.IDocument, IProcessingDocument):
// the outside word processor's document is not available, so the document is a Windows Forms
// RichTextBox. Content is kept as RTF or plain text; replace tags are tagged text "<#name#>" that
// ReplaceTags hands to the configured tag replacers; structured fields are spans of the text (TextStructuredFields.cs).
// Keys edit through the document (InsertText, Backspace): a protected document takes them only inside its fields
// once UnprotectFields has opened them (a document without fields is one field, its whole text).
// Headers, sections, speech and images of the word processor are absent (their members answer "none").
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infra;
using REPINFRA;
using Talredex;

namespace ReportTextEditor
{
    public class TextDocument : IDocument, IProcessingDocument
    {
        /// <summary>The file Serialize(path) writes into the folder it is given.</summary>
        public const string SerializedFileName = "text_document.rtf";
        public const string LeftTagDelimiter = "<#";
        public const string RightTagDelimiter = "#>";

        private readonly TextEditor m_editor;
        private readonly RichTextBox m_box = new RichTextBox();
        private readonly WND_BaseUserControl m_parent = new WND_BaseUserControl();
        private Dictionary<TagReplacerType, ITagReplacer> m_tagReplacers;
        private Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> m_replaceTagsFilter;
        private string m_frozenText = string.Empty;
        private bool m_bDataChanged;
        private bool m_bProtected;
        private bool m_bFieldsUnprotected;
        private bool m_bReadOnly;
        private TextStructuredFieldManager m_fieldManager;

        public TextDocument(TextEditor editor)
        {
            m_editor = editor;
            m_box.Dock = DockStyle.Fill;
            m_box.HideSelection = false;
            m_box.Tag = TextEditor.TextBoxTag;
            // The box itself takes no keys: the document edits for them (Box_KeyDown, Box_KeyPress).
            m_box.ReadOnly = true;
            m_box.BackColor = System.Drawing.SystemColors.Window;
            m_box.KeyDown += Box_KeyDown;
            m_box.KeyPress += Box_KeyPress;
            m_parent.Controls.Add(m_box);
        }

        /// <summary>Backspace, Delete and a paste (Ctrl+V) edit through the document.</summary>
        private void Box_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
                Backspace();
            else if (e.KeyCode == Keys.Delete)
                Edit(m_box.SelectionStart, m_box.SelectionLength == 0 && m_box.SelectionStart < m_box.TextLength ? 1 : m_box.SelectionLength, string.Empty);
            else if (e.KeyData == (Keys.Control | Keys.V) && Clipboard.ContainsText())
                InsertText(Clipboard.GetText());
            else
                return;
            e.Handled = e.SuppressKeyPress = true;
        }

        /// <summary>A typed character (Enter a new line) is inserted through the document.</summary>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
            if (e.KeyChar == '\r' || !char.IsControl(e.KeyChar))
                InsertText(e.KeyChar == '\r' ? "\n" : e.KeyChar.ToString());
        }

        /// <summary>
        /// Text put in place of the span where it may change: the document is not read-only and the span not
        /// protected; the field holding the span takes the text.
        /// </summary>
        private void Edit(int start, int length, string text)
        {
            if (!m_bReadOnly && !IsProtected(start, length))
                ((TextStructuredFieldManager)StructuredFieldManager).Replace(start, length, text);
        }

        /// <summary>A protected document protects its text outside its opened fields (all of it until UnprotectFields).</summary>
        private bool IsProtected(int start, int length)
        {
            if (!m_bProtected)
                return false;
            List<IStructuredField> fields = StructuredFieldManager.GetStructuredFieldCollection();
            return !m_bFieldsUnprotected || (fields.Count > 0 && !fields.Exists(f => start >= f.Start && start + length <= f.Start + f.Length));
        }

        /// <summary>The text box holding the document.</summary>
        public RichTextBox Box
        {
            get { return m_box; }
        }

        #region content

        public void Init(RawData docContent, bool bCache, Dictionary<TagReplacerType, ITagReplacer> tagReplacers, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter)
        {
            m_tagReplacers = tagReplacers;
            m_replaceTagsFilter = ReplaceTagsFilter;
            Data = docContent;
            FreezeUnchangedData();
            IsInitialized = true;
        }

        public void Init(string XML)
        {
            m_box.Text = XML ?? string.Empty;
        }

        /// <summary>RTF of the document; setting it loads RTF ("{\rtf") or plain text.</summary>
        public RawData Data
        {
            get { return new RawData(m_box.Rtf, "rtf"); }
            set
            {
                string content = (value == null || value.length == 0) ? string.Empty : value.ToString();
                if (content.StartsWith("{\\rtf", StringComparison.Ordinal))
                {
                    m_box.Rtf = content;
                    // The RTF the text box writes closes its last paragraph, which reads back as
                    // one more line end: drop it so that saving and loading keep the text.
                    if (m_box.Text.EndsWith("\n", StringComparison.Ordinal))
                    {
                        m_box.Select(m_box.TextLength - 1, 1);
                        m_box.SelectedText = string.Empty;
                        m_box.Select(0, 0);
                    }
                }
                else
                {
                    m_box.Text = content;
                }
            }
        }

        public RawData DocContents
        {
            get { return Data; }
        }

        public string Text
        {
            get { return m_box.Text; }
            set { m_box.Text = value ?? string.Empty; }
        }

        public int Start
        {
            get { return 0; }
        }

        public int End
        {
            get { return m_box.TextLength; }
        }

        public IRange Selection
        {
            get { return new TextRange(this, m_box.SelectionStart, m_box.SelectionStart + m_box.SelectionLength); }
        }

        public IRange GetRange(int start, int end)
        {
            return new TextRange(this, start, end);
        }

        /// <summary>The document's addendum is its whole text (an addendum session's document holds the addendum alone); it has no other named parts (focus field, key images).</summary>
        public IRange GetRange(enDocumentField location)
        {
            return location == enDocumentField.Addendum ? GetReportBody() : null;
        }

        public IRange GetReportBody()
        {
            return new TextRange(this, 0, m_box.TextLength);
        }

        public IRange GetHeader() { return null; }
        public IRange GetFooter() { return null; }
        public IRange GetAddendum() { return null; }

        public void InsertText(string text)
        {
            Edit(m_box.SelectionStart, m_box.SelectionLength, text ?? string.Empty);
        }

        public void InsertHtml(string html)
        {
            InsertText(html);
        }

        public IRange InsertXML(string s)
        {
            int start = m_box.SelectionStart;
            InsertText(s);
            return new TextRange(this, start, m_box.SelectionStart);
        }

        public void Clear()
        {
            m_box.Clear();
        }

        public void SelectAll() { m_box.SelectAll(); }
        public void SelectStart() { m_box.Select(0, 0); }
        public void SelectEnd() { m_box.Select(m_box.TextLength, 0); }
        public void DeleteSelection() { InsertText(string.Empty); }
        public void Undo() { m_box.Undo(); }
        public void Redo() { m_box.Redo(); }
        public void NewLine() { InsertText("\n"); }
        public void NewParagraph() { InsertText("\n"); }

        public void Backspace()
        {
            int start = m_box.SelectionStart, length = m_box.SelectionLength;
            if (length == 0 && start > 0)
            {
                start--;
                length = 1;
            }
            Edit(start, length, string.Empty);
        }

        public void Bold() { ToggleStyle(System.Drawing.FontStyle.Bold); }
        public void Italic() { ToggleStyle(System.Drawing.FontStyle.Italic); }
        public void Underline() { ToggleStyle(System.Drawing.FontStyle.Underline); }

        private void ToggleStyle(System.Drawing.FontStyle style)
        {
            System.Drawing.Font font = m_box.SelectionFont ?? m_box.Font;
            m_box.SelectionFont = new System.Drawing.Font(font, font.Style ^ style);
        }

        public void FindText(string text, enDirection direction)
        {
            int at = m_box.Find(text ?? string.Empty, m_box.SelectionStart + m_box.SelectionLength, RichTextBoxFinds.None);
            if (at >= 0)
            {
                m_box.Select(at, text.Length);
            }
        }

        #endregion

        #region tags

        /// <summary>
        /// Each "&lt;#tag#&gt;" is handed to the tag replacers in turn; the first that takes it
        /// replaces the tag with what it inserts. Tags no replacer takes stay in the text.
        /// </summary>
        public void ReplaceTags()
        {
            if (m_tagReplacers == null || m_tagReplacers.Count == 0)
            {
                return;
            }
            string text = m_box.Text;
            StringBuilder result = new StringBuilder();
            int pos = 0;
            bool changed = false;
            while (true)
            {
                int left = text.IndexOf(LeftTagDelimiter, pos, StringComparison.Ordinal);
                int right = left < 0 ? -1 : text.IndexOf(RightTagDelimiter, left + LeftTagDelimiter.Length, StringComparison.Ordinal);
                if (left < 0 || right < 0)
                {
                    break;
                }
                result.Append(text, pos, left - pos);
                string tag = text.Substring(left + LeftTagDelimiter.Length, right - left - LeftTagDelimiter.Length);
                TagInserter inserter = new TagInserter();
                bool replaced = false;
                foreach (ITagReplacer replacer in m_tagReplacers.Values)
                {
                    if (replacer != null && replacer.Replace(tag, tag, inserter))
                    {
                        replaced = true;
                        break;
                    }
                }
                if (replaced)
                {
                    result.Append(inserter.Text);
                    changed = true;
                }
                else
                {
                    result.Append(text, left, right + RightTagDelimiter.Length - left);
                }
                pos = right + RightTagDelimiter.Length;
            }
            if (changed)
            {
                result.Append(text, pos, text.Length - pos);
                m_box.Text = result.ToString();
            }
        }

        public void FilteredReplaceTags()
        {
            ReplaceTags();
        }

        public void ReplaceAddendumTags(Dictionary<TagReplacerType, ITagReplacer> tagReplacers, bool mergeAddendumToStart)
        {
            Dictionary<TagReplacerType, ITagReplacer> saved = m_tagReplacers;
            m_tagReplacers = tagReplacers;
            ReplaceTags();
            m_tagReplacers = saved;
        }

        public Dictionary<TagReplacerType, ITagReplacer> AutoTextTagReplacers
        {
            set { m_tagReplacers = value; }
        }

        /// <summary>Removes the tags inside the range.</summary>
        public void DeleteTags(IRange rng)
        {
            string text = rng.Text;
            int left;
            while ((left = text.IndexOf(LeftTagDelimiter, StringComparison.Ordinal)) >= 0)
            {
                int right = text.IndexOf(RightTagDelimiter, left, StringComparison.Ordinal);
                if (right < 0)
                {
                    break;
                }
                text = text.Remove(left, right + RightTagDelimiter.Length - left);
            }
            rng.Text = text;
        }

        /// <summary>Collects what a tag replacer inserts for one tag.</summary>
        private class TagInserter : ITagReplaceInserter
        {
            private readonly StringBuilder m_text = new StringBuilder();

            public string Text
            {
                get { return m_text.ToString(); }
            }

            public void InsertText(string s)
            {
                m_text.Append(s);
            }

            public IAutoTextInserter AutoTextInserter
            {
                get { return null; }
            }

            public IAutoTextInserter CustomTagInserter
            {
                get { return null; }
            }

            public void DeleteTag()
            {
                m_text.Length = 0;
            }
        }

        /// <summary>Puts an auto text in at the selection as typed text (RTF content as its text).</summary>
        private class SelectionInserter : IAutoTextInserter
        {
            private readonly TextDocument m_document;

            public SelectionInserter(TextDocument document)
            {
                m_document = document;
            }

            public void Insert(string s)
            {
                m_document.InsertText(s);
            }

            public void Insert(byte[] raw_data, byte[] meta_data)
            {
                m_document.InsertText(PlainTextOf(new RawData(raw_data, raw_data.Length)));
            }

            public void InsertXML(string XML, bool isBlockContent)
            {
                m_document.InsertXML(XML);
            }
        }

        #endregion

        #region changes, protection, serialization

        public void FreezeUnchangedData()
        {
            m_frozenText = m_box.Text;
            m_bDataChanged = false;
            ForceDataChanged = false;
        }

        public bool IsUnchangedData()
        {
            return !ForceDataChanged && !m_bDataChanged && m_box.Text == m_frozenText;
        }

        public void SetDataChanged()
        {
            m_bDataChanged = true;
        }

        public bool ForceDataChanged { get; set; }

        /// <summary>Protecting (or unprotecting) closes the fields again: UnprotectFields follows a Protect.</summary>
        public bool Protected
        {
            get { return m_bProtected; }
            set { m_bProtected = value; m_bFieldsUnprotected = false; }
        }

        public bool ReadOnly
        {
            get { return m_bReadOnly; }
            set { m_bReadOnly = value; }
        }

        public bool ReadOnlyDocument
        {
            set { m_bReadOnly = value; }
        }

        public void Protect() { Protected = true; }
        public void Unprotect() { Protected = false; }
        public void ToggleProtection() { Protected = !Protected; }
        public void ProtectFields() { m_bFieldsUnprotected = false; }
        public void UnprotectFields() { m_bFieldsUnprotected = true; }

        public bool IsSelectionEditable
        {
            get { return !IsProtected(m_box.SelectionStart, m_box.SelectionLength); }
        }

        public RawData Serialize()
        {
            return Data;
        }

        /// <summary>Writes the document's RTF into the folder path.</summary>
        public Status Serialize(string path)
        {
            try
            {
                File.WriteAllText(Path.Combine(path, SerializedFileName), m_box.Rtf);
                return Status.SUCCESS;
            }
            catch (IOException)
            {
                return Status.FAILURE;
            }
        }

        /// <summary>The document's content in the given format (see Export).</summary>
        public RawData SerializeFormatted(string format)
        {
            return Export(format);
        }

        /// <summary>SerializeFormatted run on the text box's UI thread.</summary>
        public RawData SerializeFormattedInvoke(string format)
        {
            if (m_box.InvokeRequired)
            {
                return (RawData)m_box.Invoke(new Func<string, RawData>(SerializeFormatted), format);
            }
            return SerializeFormatted(format);
        }

        public void StartSerialization() { }
        public void EndSerialization() { }
        public void PrepareForSave() { }

        /// <summary>Closing is immediate: the closed event follows at once.</summary>
        public void Close()
        {
            Close(false);
        }

        public void Close(bool bReplaceTemplate)
        {
            IsInitialized = false;
            ClosedHandler handler = closedEvent;
            if (handler != null)
            {
                handler(this, new ReadyEventArgs(false));
            }
        }

        public void Dispose()
        {
            m_box.Dispose();
            m_parent.Dispose();
        }

        #endregion

        #region export

        public RawData Export(string format)
        {
            return Export(format, default(ExportMode));
        }

        /// <summary>"txt"/"text" gives the plain text, "htm"/"html"/"mht" a plain HTML page, any other format the RTF.</summary>
        public RawData Export(string format, ExportMode exportMode)
        {
            string f = (format ?? string.Empty).TrimStart('.').ToLowerInvariant();
            if (f == "txt" || f == "text")
            {
                return new RawData(m_box.Text, f);
            }
            if (f == "htm" || f == "html" || f == "mht")
            {
                string body = System.Net.WebUtility.HtmlEncode(m_box.Text).Replace("\n", "<br/>");
                return new RawData("<html><body>" + body + "</body></html>", f);
            }
            return new RawData(m_box.Rtf, string.IsNullOrEmpty(f) ? "rtf" : f);
        }

        public RawData TrueFormatTextExport() { return Export("rtf"); }
        public RawData PlainTextExport(string format) { return new RawData(m_box.Text, string.IsNullOrEmpty(format) ? "txt" : format); }
        public RawData RenderReport(string format, RenderReportParams RenderReportParams) { return Export(format); }
        public RawData RenderReport(string format, RenderReportParams RenderReportParams, RenderReportSpecificOptions renderReportSpecificOptions) { return Export(format); }
        public RawData RenderReportWithCache(string format, RenderReportParams RenderReportParams, RenderReportSpecificOptions renderReportSpecificOptions) { return Export(format); }
        public RawData ExportStructuredFieldsXml() { return new RawData("<structured_fields/>", "xml"); }

        /// <summary>The main text's text with the addendum's text above or below it, as plain text.</summary>
        public RawData AppendData(string format, RawData addendum, RawData mainText, TextLocationOption location)
        {
            string main = PlainTextOf(mainText);
            string add = PlainTextOf(addendum);
            string joined = location == TextLocationOption.AboveBody ? add + "\n" + main : main + "\n" + add;
            return new RawData(joined, "txt");
        }

        private static string PlainTextOf(RawData data)
        {
            if (data == null || data.length == 0)
            {
                return string.Empty;
            }
            string content = data.ToString();
            if (!content.StartsWith("{\\rtf", StringComparison.Ordinal))
            {
                return content;
            }
            using (RichTextBox box = new RichTextBox())
            {
                box.Rtf = content;
                return box.Text;
            }
        }

        public Status ImpressionTextExport(string format, string impressionSectionIdentifier, out RawData impressionTextData, out RawData bodyWithoutImpressionTextData)
        {
            string text = m_box.Text;
            int at = string.IsNullOrEmpty(impressionSectionIdentifier) ? -1 : text.IndexOf(impressionSectionIdentifier, StringComparison.OrdinalIgnoreCase);
            impressionTextData = new RawData(at < 0 ? string.Empty : text.Substring(at), "txt");
            bodyWithoutImpressionTextData = new RawData(at < 0 ? text : text.Substring(0, at), "txt");
            return Status.SUCCESS;
        }

        public IProcessingDocument CreateProcessingDocument()
        {
            return CreateProcessingDocument(Data);
        }

        public IProcessingDocument CreateProcessingDocument(RawData data)
        {
            return m_editor.CreateProcessingDocument(data, m_tagReplacers, m_replaceTagsFilter);
        }

        public void Print(PrintDocument printDoc)
        {
        }

        /// <summary>Prints the document's text on the default printer, page by page.</summary>
        public void Print()
        {
            using (PrintDocument printDoc = new PrintDocument())
            {
                string rest = m_box.Text;
                printDoc.DocumentName = "Report";
                printDoc.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    int chars, lines;
                    e.Graphics.MeasureString(rest, m_box.Font, e.MarginBounds.Size, System.Drawing.StringFormat.GenericTypographic, out chars, out lines);
                    e.Graphics.DrawString(rest.Substring(0, chars), m_box.Font, System.Drawing.Brushes.Black, e.MarginBounds, System.Drawing.StringFormat.GenericTypographic);
                    rest = rest.Substring(chars);
                    e.HasMorePages = chars > 0 && rest.Length > 0;
                };
                printDoc.Print();
            }
        }

        #endregion

        #region view

        public bool IsInitialized { get; private set; }
        public object Core { get { return m_box; } }
        public WND_BaseUserControl ParentControl { get { return m_parent; } }
        public bool WaitForShown { get { return false; } }
        public void OnShown() { }
        public void AdjustView() { }
        public void ScrollIntoView() { m_box.ScrollToCaret(); }
        public bool ScreenUpdating { set { } }
        public bool BlockNavigationEvents { set { } }
        public bool UseContextMenu { set { } }
        public bool EnableContextMenu { set { } }
        public bool ShowToolbars { set { } }
        public string ViewMode { set { } }
        public bool UseAlternativeCursor { set { } }
        public bool ShowGridLines { set { } }
        public int Pages { get { return 1; } }
        public void GotoPage(int pageNum) { }
        public int ChangeZoom(int newZoomFactor) { m_box.ZoomFactor = newZoomFactor / 100f; return newZoomFactor; }
        public bool HeaderVisible { get; set; }
        public bool FooterVisible { get; set; }
        public void ToggleHeaderVisibility() { HeaderVisible = !HeaderVisible; }
        public void ToggleFooterVisibility() { FooterVisible = !FooterVisible; }
        public bool HasColorCoding { get { return false; } }
        public void RestoreOriginalColors() { }
        public void RestoreOriginalColors(bool bForceRestore = false, bool bIncludeNonColorCodingUsers = false, bool turnOffColorCoding = true) { }
        public void ClearSpecialWordsMarks() { }
        public void ClearSelectionRestoreMarks() { }
        public RawData RtfFromClipboard { get { return Clipboard.ContainsText(TextDataFormat.Rtf) ? new RawData(Clipboard.GetText(TextDataFormat.Rtf), "rtf") : null; } }
        public string GetSelectedTextForCRN() { return m_box.SelectedText; }
        public void PerformCommand(string cmd) { }
        public IDocumentCompatibleText CompatibleText { get { return null; } }
        public ISpeechDocument SpeechDocument { set { } }
        public void RecordingStarted() { }
        public void RecordingFinished() { }

        #endregion

        public IStructuredFieldManager StructuredFieldManager { get { return m_fieldManager ?? (m_fieldManager = new TextStructuredFieldManager(this)); } }

        /// <summary>Every mandatory field holds text (SatisfiedMandatory): the check of CheckValidForDistribution.</summary>
        public bool CheckMandatoryFields()
        {
            string missing = null;
            return CheckValidForDistribution(ref missing);
        }

        /// <summary>Every field that has a default value still holds text.</summary>
        public bool CheckDefaultFields()
        {
            return StructuredFieldManager.GetStructuredFieldCollection().TrueForAll(f => string.IsNullOrEmpty(f.Properties.DefaultValue) || !f.Properties.IsEmpty);
        }

        /// <summary>The document has no sections: its mandatory parts are its mandatory fields; the first without text is named.</summary>
        public bool CheckValidForDistribution(ref string missingSections)
        {
            IStructuredField missing = StructuredFieldManager.GetStructuredFieldCollection().Find(f => !f.Properties.SatisfiedMandatory);
            if (missing == null)
            {
                return true;
            }
            missingSections = missing.Name;
            return false;
        }

        #region word processor parts absent here: fields, sections, images

        public List<PhoneticTranscription> gotoFieldNames { get { return new List<PhoneticTranscription>(); } }
        public void FieldStart() { }
        public void FieldEnd() { }
        public bool HyperlinkToLoadedPriors() { return false; }
        public void AddMeasurement() { }
        public void SelectNextWord() { }
        public void SelectPreviousWord() { }
        public void PreBackspaceSelection() { }
        public void RemoveAllStructuredFields() { }
        public StructuredConverterResult ConvertToStructured(bool duringDocumentInitialization) { return null; }
        public void SelectTextError(StructuredConverterResult conversionResult) { }
        public IRange AddField(enDocumentField location) { return null; }
        public void RemoveField(enDocumentField location) { }
        public IField GetField(IRange rng) { return null; }
        public void CreateField(IRange rng, bool isBlockLevel, IDictionary<string, string> fieldProperties, string placeHolderText) { }
        public void ClearFields() { }
        public ISection CreateSection(string sectionTitle, string sectionName, bool bIsMandatory, bool bIsRemoveIfEmpty, string sectionStyle, string titleStyle, bool bBreakTitle) { return null; }
        public ISection GetSection(IRange rng) { return null; }
        public void CreateHeader() { }
        public void CreateFooter() { }
        public void CreateReport() { }
        public void CreateReportBody() { }
        public bool HasSchemaElement(string elementName) { return false; }
        public void ProcessDefaultFields() { }
        public IRange CheckValidDocumentStructure() { return null; }
        public IAutoTextInserter GetDefaultInserter(bool IsReplaceTags, bool IsApplyColorCoding) { return new SelectionInserter(this); }
        public void FocusInitialDocumentField() { m_box.Focus(); }
        public void NextField() { }
        public void PreviousField() { }
        public void GoToBeginningOfLine() { m_box.Select(m_box.GetFirstCharIndexOfCurrentLine(), 0); }
        public void GoToEndOfLine() { }
        public void GoToBeginningOfSentence() { }
        public void GoToEndOfSentence() { }
        public void GotoField(string fieldName) { }
        public void HighlightField() { }
        public void ApplyBulletList() { m_box.SelectionBullet = !m_box.SelectionBullet; }
        public void ApplyNumberList() { }
        public void RemoveKeyImages() { }
        public void RemoveAnalysisReport() { }
        public void PrepareStructuredFieldsOnOpening() { }
        public void PrepareStructuredFieldsOnClosing() { }
        public void InsertRasterLayout(RasterLayout rasterLayout) { }
        /// <summary>The text box holds no images: the key images are not inserted.</summary>
        public void InsertRasterLayout(RasterLayout rasterLayout, RawData masterTemplateData, string studyInstanceUID) { }
        public bool IsFormBased { get { return false; } }

        #endregion

        #region events

        public event PriorlinkEventHandler PriorlinkEvent;
        public event SemanticSearchHandler SemanticSearchEvent;
        public event StructuredFieldEnteredEventHandler StructuredFieldEnteredEvent;
        public event EventHandler UpdateHyperlinksEvent;
        public event EventHandler fieldPropertyAdded;
        public event EventHandler fieldPropertyChanged;
        public event EventHandler fieldPropertyRemoved;
        public event ReportingEventHandler keyboardEvent;
        public event SchemaElementChangedHandler schemaElementChangedEvent;
        public event InitializedHandler initializedEvent;
        public event ClosedHandler closedEvent;
        public event PrintPreviewShortcutHandler PrintPreviewEvent;
        public event HyperlinkEventHandler HyperlinkEvent;
        public event AccuracyTrainerCalledHandler AccuracyTrainerCalled;
        public event AddReportingCrnHandler AddReportingCrnEvent;

        #endregion
    }
}
