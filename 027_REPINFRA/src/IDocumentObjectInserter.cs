using Infra;
using System.Windows.Forms;

namespace REPINFRA
{
    /// <summary>
    /// Implements object for inserting autotexts and templates into the editor document
    /// </summary>
    public interface IDocumentObjectInserter
    {
        // Initializes the object.
        void Init(IEditor editor, IAutoTextTemplateContainer autoTextContainer, IDocumentTemplateContainer templateContainer);

        // Inserts an autotext into the document
        // Parameters:
        // [in] name Name of the autotext template. If the specified template is not found, an exception is thrown.
        void InsertAutoText(string name, bool bReplaceTags, bool bApplyColorCoding);

        // Inserts a template into the document
        // Parameters:
        // [in] name Name of the template. If the specified template is not found, an exception is thrown.
        void InsertTemplate(string name, bool bReplaceTags, bool bApplyColorCoding);

        // Inserts a raster image into the document.
        // Parameters:
        // [in] location where to insert the image
        // [in] layout image collection wrapper object containing image data
        void InsertRasterLayout(enDocumentField location, RasterLayout layout);

		// Inserts html data into specific field in the document.
		// [in] location where to insert the data
		// [in] data html string
		void InsertHtmlData(enDocumentField location, string data);

        // Event raised on template insertion
        event InsertDocumentEventHandler OnInsertDocument;

    }

    /// <summary>
    /// Defines how to get an instance of an inserter associated with a document.
    /// </summary>
    public interface IDocumentObjectInserterFactory
    {
        // Creates and returns an instance of IDocumentObjectInserter, 
        // which will be used for inserting objects into a document before that document is opened in the report editor.
        // 
        // Note: This method must be used responsibly, in most cases an instance of IDocumentObjectInserter can be got 
        // via IEditorCompleteFacility
        IDocumentObjectInserter CreateDocumentObjectInserter();
    }
}
