using System.Windows.Forms;
using Infra;
using REPINFRA;

/// <summary>
/// The REPINFRA namespace contains classes, handlers and EventArgs for RepInfra library.
/// </summary>
namespace REPINFRA
{
	/// <summary>
	/// The interface with which an Editor is expected to fit. The interface provides methods to simulate
	/// Microsoft Word commands and perform file manipulation.
	/// </summary>
	public interface IEditor : IProcessingDocument
    {
		/// <summary>
		/// Turns the mouse context menu on or off.
		/// </summary>
		void EnableMouseContetMenu();
		void DisableMouseContextMenu();
        /// <summary>
        /// Stores the current character formatting of structured fields.
        /// </summary>
        void SaveStructuredFieldPropertiesCharacterFormat();
       
        #region additional vvv

        /// <summary>
        /// Returns the editor's raw data packet directly.
        /// </summary>
        Infra.RawData GetRawData();

		#region Sruct Fields Manipulator

		/// <summary>
		/// Replaces a selected structured field to another selected structured field
		/// Note: Accepts only structured fields - structured field brackets will be inserted / deleted automatically
		/// </summary>
		/// <param name="selectedFromStructuredField"></param>
		/// <param name="selectedToStructuredField"></param>
		void ReplaceStructuredField(IStructuredField selectedFromStructuredField, IStructuredField selectedToStructuredField);

		/// <summary>
		/// The flags choose which field is acted on and whether text is found in it or replaced
		/// with it.
		/// </summary>
		void ReplaceTextWrapper(IStructuredField selectedFromStructuredField, IStructuredField selectedToStructuredField,
			bool replaceFromStructuredField, bool findInOrReplaceWith);

		/// <summary>
		/// Appends a field at the current place; the four-argument overload controls position and
		/// cursor movement.
		/// </summary>
		void AppendStructuredField(IStructuredField appendField);

        /// <summary>
        /// Use this function to append a structured field after a given one.
        /// </summary>
        /// <param name="appendField">Append this field</param>
        /// <param name="selectedField">Append this field after the selected field</param>
        /// <param name="goToAppendedField">After insertion move the cursor to appended field</param>
        /// <param name="insertAfterSelectedNotAfterCurrent">When set to true, the appended field is inserted after the selected field, otherwise it's always inserted after current selection (this is mainly used for state reconstruction)</param>
        void AppendStructuredField(IStructuredField appendField, IStructuredField selectedField, bool goToAppendedField, bool insertAfterSelectedNotAfterCurrent);
		#endregion

		/// <summary>
		/// Refreshes the editor after a restore.
		/// </summary>
		void RefreshAfterRestore();
		IEditorMasterTemplate MasterTemplate { get; set; }

		#region Receives text control from Infra
		/// <summary>
		/// Text control adapter passed in from the host.
		/// </summary>
		ICustomTextControlAdapter CustomTextControlAdapter { get; set; }
		#endregion

        #region Factories
        /// <summary>
        /// Use this factory to create and destroy a ExportMedicalReportBuilder
        /// </summary>
        IExportMedicalReportBuilderMediatorFactory ExportMedicalReportBuilderFactory { get; set; }

        /// <summary>
        /// Editor configuration, also passed to the processing document factory.
        /// </summary>
        IEditorConfiguration Configuration { get; set; }

        #endregion
        #endregion

        //For Microsoft Word
        #region methods


        /// <summary>
        /// Allows new document template to be inserted from master template, regardless of the word VB project
        /// Insert a normal template, indicated by newline - 'normal text'.
        /// User should be directed to create new template if cannot find template.
        /// Normal behavior will be to select first template if cannot find template.
        /// </summary>
        /// <param name="sTemplateName">Name of new template to be inserted. Should be at least three to few words.</param>
        void InsertTemplate(string sTemplateName);

        /// <summary>
        /// Allows new document template to be inserted from master template, regardless of the word VB project
        /// Insert a normal template, indicated by newline and template id - 'normal text'.
        /// User should be directed to create new template if cannot find template.
        /// Normal behavior will be to select first template if cannot find template.
        /// </summary>
        /// <param name="sTemplateName">Name of new template to be inserted. Should be at least three to few words.</param>
        /// <param name="sSchemaTemplateID">ID of template to be inserted.</param>
        void InsertTemplate(string sTemplateName, string sSchemaTemplateID);

        /// <summary>
        /// Called after the report was exported to the iview library of medical reports.
        /// </summary>
        void OnReportSent();

        /// <summary>
        /// Notify the Status Bar that a new Transaction has been created.
        /// The transaction state is initialized to HAS_ERRORS.
        /// </summary>
        /// <param name="sLog">The message that describes the transaction progress.
        /// Use it for errors as well.</param>
        void OnExportMedicalRepEvent(string sLog);
        #endregion
    }
}
