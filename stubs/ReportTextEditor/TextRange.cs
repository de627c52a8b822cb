// Stand-in for a text range of the report editor component (REPINFRA.IRange): a span of a
// TextDocument's RichTextBox. Serialized as String it is its text; as WordML, the word processor's
// own form, it is its RTF (the document's form) in UTF-8 bytes, and as Base64 those bytes in base64.
using System;
using System.Text;
using Infra;
using REPINFRA;

namespace ReportTextEditor
{
    public class TextRange : IRange
    {
        private readonly TextDocument m_document;

        public TextRange(TextDocument document, int start, int end)
        {
            m_document = document;
            Start = Math.Max(0, Math.Min(start, document.Box.TextLength));
            End = Math.Max(Start, Math.Min(end, document.Box.TextLength));
        }

        public object Core { get { return m_document; } }
        public int Start { get; set; }
        public int End { get; set; }
        public enSerializeFormat serializeFormat { get; set; }

        public string Text
        {
            get { return m_document.Box.Text.Substring(Start, End - Start); }
            set
            {
                m_document.Box.Select(Start, End - Start);
                m_document.Box.SelectedText = value ?? string.Empty;
                End = Start + (value ?? string.Empty).Length;
            }
        }

        public void Select() { m_document.Box.Select(Start, End - Start); }
        public void SelectEnd() { m_document.Box.Select(End, 0); }
        public void InsertAfter(string text) { m_document.Box.Select(End, 0); m_document.Box.SelectedText = text ?? string.Empty; }
        public void InsertParagraph() { InsertAfter("\n"); }
        public void InsertXML(string XML) { Text = XML; }
        public void InsertRtf(string rtf) { m_document.Box.Select(Start, End - Start); m_document.Box.SelectedRtf = rtf; }
        public void InsertHtml(string html) { Text = html; }
        public void Protect() { }
        public void Unprotect() { m_document.UnprotectFields(); } // the document takes typing in its span (its fields, or its whole text)
        public void InsertRasterLayout(RasterLayout rasterLayout) { }
        public void InsertRasterLayout(RasterLayout rasterLayout, RawData masterTemplateData, string studyInstanceUID) { }
        public object Serialize(enSerializeFormat serializeFormat)
        {
            if (serializeFormat == enSerializeFormat.String)
            {
                return Text;
            }
            int start = m_document.Box.SelectionStart, length = m_document.Box.SelectionLength;
            m_document.Box.Select(Start, End - Start);
            byte[] rtf = Encoding.UTF8.GetBytes(m_document.Box.SelectedRtf);
            m_document.Box.Select(start, length);
            return serializeFormat == enSerializeFormat.WordML ? (object)rtf : Convert.ToBase64String(rtf);
        }

        /// <summary>Finds the text inside the range (from its start, or back from its end) and selects it; -1 when absent.</summary>
        public int FindText(string text, enDirection direction)
        {
            if (string.IsNullOrEmpty(text))
            {
                return -1;
            }
            int at = direction == enDirection.Reverse
                ? Text.LastIndexOf(text, StringComparison.OrdinalIgnoreCase)
                : Text.IndexOf(text, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
            {
                return -1;
            }
            m_document.Box.Select(Start + at, text.Length);
            return Start + at;
        }
        public void Capitalize() { if (End > Start) Text = char.ToUpper(Text[0]) + Text.Substring(1); }
        public void CapitalizeAll() { Text = Text.ToUpper(); }
        public void BeforeInsertAutoText() { }
        public void AfterInsertAutoText() { }
    }
}
