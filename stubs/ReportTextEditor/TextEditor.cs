// Stand-in for the report editor component (REPINFRA.IEditor) that the report editor creates from the
// configuration key reports\objects\editor through Infra.ObjectFactory.CreateUP: the outside word
// processor is not available, so documents are Windows Forms RichTextBox documents (TextDocument).
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infra;
using REPINFRA;

namespace ReportTextEditor
{
    public class TextEditor : IEditor, IProcessingDocumentFactory
    {
        private Form m_parentForm;
        private readonly List<TextDocument> m_documents = new List<TextDocument>();
        private Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> m_lateTagReplaceDictionary;
        private readonly Panel m_uiControl = new Panel();
        private bool m_bProtected;

        public string DefaultTemplatePath { get; private set; }

        public void Init(string DefaultTemplatePath, Form ParentForm, bool bBackgroundTask, bool bHandleAppSettingChanges, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> lateTagReplaceDictionary)
        {
            this.DefaultTemplatePath = DefaultTemplatePath;
            m_parentForm = ParentForm;
            m_lateTagReplaceDictionary = lateTagReplaceDictionary;
        }

        public IDocument ActiveDocument { get; set; }

        /// <summary>Opens a text or RTF file as a new document.</summary>
        public IDocument OpenFile(string filename, bool fileEncrypted)
        {
            RawData data = RawData.Load(filename, Path.GetExtension(filename).TrimStart('.'), fileEncrypted);
            return Open(data, new OpenEditorOptions());
        }

        public IDocumentReplaceTags OpenOffline(RawData docContent, bool bCache, Dictionary<TagReplacerType, ITagReplacer> tagReplacers)
        {
            TextDocument doc = new TextDocument(this);
            doc.Init(docContent, bCache, tagReplacers, m_lateTagReplaceDictionary);
            return doc;
        }

        /// <summary>Opens the content as the active document, with the options' tag replacers.</summary>
        public IDocument Open(RawData docContent, OpenEditorOptions openEditorOptions)
        {
            TextDocument doc = new TextDocument(this);
            doc.Init(docContent, false, openEditorOptions == null ? null : openEditorOptions.TagReplacers, m_lateTagReplaceDictionary);
            doc.Protected = m_bProtected;
            m_documents.Add(doc);
            ActiveDocument = doc;
            return doc;
        }

        /// <summary>Reads back a document saved by TextDocument.Serialize: documentName is the saved data file.</summary>
        public IDocument Deserialize(string path, string documentName, Dictionary<TagReplacerType, ITagReplacer> tagReplacers, bool documentEncrypted, bool bUseAccuracyTrainer)
        {
            string file = File.Exists(documentName) ? documentName : Path.Combine(path, TextDocument.SerializedFileName);
            RawData data = RawData.Load(file, Path.GetExtension(file).TrimStart('.'), documentEncrypted);
            return Open(data, new OpenEditorOptions(false, false, tagReplacers, false, bUseAccuracyTrainer, false));
        }

        public void Remove(IDocument document)
        {
            TextDocument doc = document as TextDocument;
            if (doc != null)
            {
                m_documents.Remove(doc);
            }
            if (ActiveDocument == document)
            {
                ActiveDocument = m_documents.Count > 0 ? m_documents[m_documents.Count - 1] : null;
            }
        }

        public void Protect(bool bProtect)
        {
            Protect(bProtect, false);
        }

        public void Protect(bool bProtect, bool bChangeDictationFrame)
        {
            m_bProtected = bProtect;
            foreach (TextDocument doc in m_documents)
            {
                doc.Protected = bProtect;
            }
        }

        public bool IsProtected
        {
            get { return m_bProtected; }
        }

        public Form ProtectionForm
        {
            get { return m_parentForm; }
        }

        public void RestoreFocus()
        {
            TextDocument doc = ActiveDocument as TextDocument;
            if (doc != null)
            {
                doc.Box.Focus();
            }
        }

        public void Cleanup()
        {
            m_documents.Clear();
            ActiveDocument = null;
        }

        /// <summary>A document kept off-screen for background work.</summary>
        public IDocument OpenKeepAliveDoc()
        {
            return new TextDocument(this);
        }

        public Control UiControl
        {
            get { return m_uiControl; }
        }

        /// <summary>The host leaves the keys of the documents' text boxes (EditControlID) to them: they edit.</summary>
        public bool SuppressHostShortcuts
        {
            get { return true; }
        }

        /// <summary>The Tag of every document's text box.</summary>
        public const string TextBoxTag = "RichTextBox";

        public string EditControlID
        {
            get { return TextBoxTag; }
        }

        /// <summary>Documents open at once: nothing is asynchronous.</summary>
        public bool IsAsync
        {
            get { return false; }
        }

        public string RecoveryFileExt
        {
            get { return "rtf"; }
        }

        public int[] GetPossibleZoomValues()
        {
            return new int[] { 50, 75, 100, 125, 150, 200 };
        }

        public int[] GetPossibleFontValues()
        {
            return new int[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 24 };
        }

        public string[] GetSupportedFonts()
        {
            List<string> names = new List<string>();
            foreach (System.Drawing.FontFamily family in System.Drawing.FontFamily.Families)
            {
                names.Add(family.Name);
            }
            return names.ToArray();
        }

        public string[] GetPossibleViewModes()
        {
            return new string[] { "Normal" };
        }

        public IProcessingDocument CreateProcessingDocument(RawData data)
        {
            return CreateProcessingDocument(data, null, null, false);
        }

        public IProcessingDocument CreateProcessingDocument(RawData data, Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter)
        {
            return CreateProcessingDocument(data, ReplaceTagsDictionary, ReplaceTagsFilter, false);
        }

        public IProcessingDocument CreateProcessingDocument(RawData data, Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter, bool bApplyColorCoding)
        {
            TextDocument doc = new TextDocument(this);
            doc.Init(data, false, ReplaceTagsDictionary, ReplaceTagsFilter);
            return doc;
        }

        public IProcessingDocument CreateProcessingDocument(RawData data, IEditorConfiguration editorConfiguration)
        {
            return CreateProcessingDocument(data, null, null, false);
        }

        public IProcessingDocument CreateProcessingDocument(RawData data, Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter, IEditorConfiguration editorConfiguration)
        {
            return CreateProcessingDocument(data, ReplaceTagsDictionary, ReplaceTagsFilter, false);
        }

        public IProcessingDocument CreateProcessingDocument(RawData data, Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary, Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter, bool bApplyColorCoding, IEditorConfiguration editorConfiguration)
        {
            return CreateProcessingDocument(data, ReplaceTagsDictionary, ReplaceTagsFilter, bApplyColorCoding);
        }

        /// <summary>Text and RTF content is valid; an empty packet is valid too.</summary>
        public bool ValidateData(RawData data)
        {
            return true;
        }
    }
}
