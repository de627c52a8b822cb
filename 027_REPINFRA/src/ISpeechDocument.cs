using Infra;
using System.Collections.Generic;


namespace REPINFRA
{
	/// <summary>
	/// Interface functionality of an IDocument with Speech features attached.
	/// </summary>
	public interface ISpeechDocument
	{
		#region Operations

		/// <summary>
		/// Returns the field for a specified Id.
		/// </summary>
		/// <param name="fieldId">Id of the field in the document to find.</param>
		/// <returns>Field with the specified Id in the document.</returns>
		ISpeechField GetField(int fieldId);

		/// <summary>
		/// Adds a field to the document after the current field.
		/// </summary>
		/// <returns>Field added to the document.</returns>
		ISpeechField AddField();

		/// <summary>
		/// Adds a field at any specified location in the document.
		/// </summary>
		/// <param name="pos">Location in the document for adding the field.</param>
		/// <returns>Field added to the document at the specified location.</returns>
		ISpeechField AddField(int pos);

		/// <summary>
		/// Removes a field from the document by its Id.
		/// </summary>
		/// <param name="fieldId">Field Id of the field in the document to be removed.</param>
		void DeleteField(int fieldId);

        /// <summary>
        /// Delete the currently selected text
        /// </summary>
        void DeleteSelection();

		/// <summary>
		/// Register the speech document associated with the WAV data in the adaptation cache.
		/// </summary>
		/// <remarks>RegisterForAdaptation command adds files and authorization information to the speech adaptation cache. The command returns immediately, but a separate speech recognition thread completes the registration.</remarks>
		void RegisterForAdaptation();

		/// <summary>
		/// Serializes a document and player in one file.
		/// </summary>
		/// <param name="path">Full qualified path of the destination file</param>
		void Serialize(string path);

        // debug support - open nina files
        void Serialize(List<string> paths);

		/// <summary>
		/// Serializes the document to binary data.
		/// </summary>
		/// <param name="audioData">Serialized WAV data of the document</param>
		/// <param name="syncData">Serialized synchronization data of the document</param>
		/// <param name="textData">Serialized text data of the document</param>
		/// <param name="metaData">Serialized meta data of the document</param>
		void Serialize(out RawData textData, out RawData audioData, out RawData syncData, out RawData metaData);


/// <summary>
		/// Prepare the document for export
		/// </summary>
		void PrepareForExport();
		/// <summary>
		/// Save the document locally onto disk
		/// </summary>
		/// <param name="fileName">Name of the file</param>
		void SaveLocal(string fileName);
		#region Properties

		/// <summary>
		/// Document Id.
		/// </summary>
		string ID { get;	}
		#endregion

		/// <summary>
		/// Close releases the document; Remove also takes it out of the speech engine.
		/// </summary>
		void Close();
		void Remove();

		/// <summary>
		/// Exports the document as a template.
		/// </summary>
		void ExportTemplate();
        #endregion
	}
}
