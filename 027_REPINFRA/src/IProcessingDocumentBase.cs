using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
	/// <summary>
	/// Internal interface for document manipulation based on received 'raw data' packet
	/// </summary>
	public interface IProcessingDocumentBase
	{
		/// <summary>
		/// Replaces tags.
		/// </summary>
		void ReplaceTags();
		/// <summary>
		/// Processes the default fields.
		/// </summary>
		void ProcessDefaultFields();
		/// <summary>
		/// Generates 'raw data' packet from the edited document.
		/// Used to update query application.
		/// </summary>
		/// <returns>Raw data object.</returns>
		RawData Serialize();
		/// <summary>
		/// Restores the original formatting prior to color coding, should only be called when a user is closed out of the application.
		/// </summary>
		/// <param name="bForceRestore">if set to <c>true</c> [b force restore].</param>
		/// <param name="bIncludeNonColorCodingUsers">if set to <c>true</c> [b include non color coding users].</param>
		void RestoreOriginalColors(bool bForceRestore = false, bool bIncludeNonColorCodingUsers = false, bool turnOffColorCoding = true);
		/// <summary>
		/// Restores some default properities of fields.
		/// </summary>
		void PrepareStructuredFieldsOnOpening();
		/// <summary>
		/// Restores some properities of fields that were changed on opening.
		/// </summary>
		void PrepareStructuredFieldsOnClosing();
		/// <summary>
		/// Clears the special words marks.
		/// </summary>
		void ClearSpecialWordsMarks();
		/// <summary>
		/// Clears the selection marks.
		/// </summary>
		void ClearSelectionRestoreMarks();
	}
}
