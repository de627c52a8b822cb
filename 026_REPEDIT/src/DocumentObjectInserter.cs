/*
 * Inserts content into the editor's active document. Auto text, raster layouts and HTML go
 * straight into the document, while whole templates are only announced to OnInsertDocument
 * subscribers, which do the actual insertion. Init must run before any insert method because each
 * one reads the fields it sets. Unknown names are ignored silently; a missing document or range is
 * logged and the call returns.
 */
using Infra;
using REPINFRA;

namespace REPEDIT
{
    class DocumentObjectInserter : IDocumentObjectInserter
    {
        /// <summary>
        /// These three fields are set only by Init and remain null until it runs.
        /// </summary>
        private IEditor m_editor;
        private IAutoTextTemplateContainer m_autoTextContainer;
        private IDocumentTemplateContainer m_templateContainer;

        public void Init(IEditor editor, IAutoTextTemplateContainer autoTextContainer, IDocumentTemplateContainer templateContainer)
        {
            this.m_editor = editor;
            this.m_autoTextContainer = autoTextContainer;
            this.m_templateContainer = templateContainer;
        }

        /// <summary>
        /// An unknown name does nothing and logs nothing; a found entry is cast to
        /// IAutoTextTemplate, so the container must hold that type under the name.
        /// </summary>
        public void InsertAutoText(string name, bool bReplaceTags, bool bApplyColorCoding)
        {
            IDocument document = m_editor.ActiveDocument;
            if (document == null)
            {
                Infra.Log.Error(PackageID.REPEDIT, "InsertAutoText document is null.");
                return;
            }

            if (m_autoTextContainer.ContainsKey(name))
            {
                IAutoTextTemplate autoTextTemplate = (IAutoTextTemplate)m_autoTextContainer.Find(name);
                // The selection is only checked for null; placement is left to the inserter the
                // document provides.
                IRange selection = document.Selection;
                if (selection == null)
                {
                    Infra.Log.Error(PackageID.REPEDIT, "InsertAutoText selection is null.");
                    return;
                }

                IAutoTextInserter inserter = document.GetDefaultInserter(bReplaceTags, bApplyColorCoding);
                autoTextTemplate.InsertAutoText(inserter);
            }
        }

        public void InsertTemplate(string name, bool bReplaceTags, bool bApplyColorCoding)
        {
            // The document is not touched here; if no handler is subscribed, nothing is inserted.
            if (m_templateContainer.ContainsKey(name))
            {
                IDocumentTemplate tmplt = (IDocumentTemplate)m_templateContainer.Find(name);

                //Add OnInsertDocument to ReportingForm so that, if required, the WholeTemplate can be inserted at the current cursor position. Earlier whenever the WholeTemplate was
                //inserted in the report, it was appended at the end of the document.
                fireInsertDocumentEvent(new InsertDocumentArgs(tmplt, bReplaceTags, bApplyColorCoding));
            }
        }               

        /// <summary>
        /// The field location is resolved to a range; a null document or null range logs an error
        /// and returns without inserting.
        /// </summary>
        public void InsertRasterLayout(enDocumentField location, RasterLayout layout)
        {
            IDocument document = m_editor.ActiveDocument;
            if (document == null)
            {
                Infra.Log.Error(PackageID.REPEDIT, "InsertRasterLayout document is null.");
                return;
            }

            IRange range = document.GetRange(location);

            if (range == null)
            {
                Infra.Log.Error(PackageID.REPEDIT, "InsertRasterLayout GetRange returned null range.");
                return;
            }

            range.InsertRasterLayout(layout);
        }

        /// <summary>
        /// Follows the same lookup as InsertRasterLayout, then passes the HTML string to the range
        /// unchanged.
        /// </summary>
        public void InsertHtmlData(enDocumentField location, string data)
        {
            IDocument document = m_editor.ActiveDocument;
            if (document == null)
            {
                Infra.Log.Error(PackageID.REPEDIT, "InsertRasterLayout document is null.");
                return;
            }

            IRange range = document.GetRange(location);

            if (range == null)
            {
                Infra.Log.Error(PackageID.REPEDIT, "InsertRasterLayout GetRange returned null range.");
                return;
            }

            range.InsertHtml(data);
        }
       
        #region IDocumentObjectInserter Members


        public event InsertDocumentEventHandler OnInsertDocument;

        /// <summary>
        /// Handlers run only when at least one is subscribed; with none, the event is a no-op.
        /// </summary>
        protected void fireInsertDocumentEvent(InsertDocumentArgs e)
        {
            if (OnInsertDocument != null)
            {
                // Invokes the delegates. 
                OnInsertDocument(this, e);
            }
        }
        #endregion
    }
}
