/*
 * Loads and saves a report's text document alongside the data handled by DocumentManagerBase. The
 * constructors and serialization members only forward to the base class. On load, the document
 * comes either from a given local folder or from the base initializer. Deserialize first restores
 * the base state and then reloads the document file if it exists. On save,
 * CompleteSpoolTransaction writes the serialized document into each spool folder before the base
 * completes the transaction, and serialize_report copies raw data onto a Report. m_document is the
 * shared state that the load paths set and the save paths read.
 */
namespace REPEDIT
{
    using System;
    using System.Windows.Forms;
    using System.IO;



    using REPINFRA;
    using REPSTOR;
    using WLLib;



    using System.Runtime.Serialization;
    using DevExpress.XtraGrid;
    using UILib;

    
    
    /// <summary>
    /// Marked serializable, with the protected constructor and GetObjectData below supporting
    /// custom serialization through the base class.
    /// </summary>
    [Serializable]
    class DocumentTyping : DocumentManagerBase
    {
        #region CTor
        /// <summary>
        /// Every argument is passed unchanged to the base constructor; this class adds no state of
        /// its own.
        /// </summary>
        public DocumentTyping(REPINFRA.EditorMode initMode,
                            IEditor    editor,
                            Report     report,
                            ReportingForm form,
                            REPINFRA.IAutoTextTemplateContainer autoTextContainer,
                            string LoadLocalPath,
                            RecoveryHelper recoveryHelper,
                            MultipleAccessionsManager multipleAccessionsManager,
                            IMasterTemplate masterTemplate,
                            IAddendumMasterTemplate addendumMasterTemplate,
                            IPreliminaryMasterTemplate preliminaryMasterTemplate,
                            IMasterTemplateContainer MasterTemplateContainer,
                            enReportingApplicationType applicationType)
            : base(initMode,
            editor,
            report,
            form,
            autoTextContainer,
            LoadLocalPath,
            recoveryHelper,
            multipleAccessionsManager,
            masterTemplate,
            addendumMasterTemplate,
            preliminaryMasterTemplate,
            MasterTemplateContainer,
            applicationType)
        { }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// Adds no fields, so all restored state comes from the base deserialization constructor.
        /// </summary>
        protected DocumentTyping(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        { }

        //-------------------------------------------------------------------
        public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Only delegates. A field added to this class would need to be written here and read
            // back in the protected constructor.
            base.GetObjectData(info, ctxt);
        }
        #endregion

        #region Init Document
        //---------------------------------------------------------------------
        /// <summary>
        /// Synchronous!!!
        /// </summary>
        protected override void init_text_document(OpenEditorOptions openEditorOptions, bool bDocumentEncrypted)
        {
            // A non-empty m_LoadLocalPath means the document is read from that folder, using the
            // file named by SerializedTextDocumentName.
            if (m_LoadLocalPath != string.Empty)
            {
                m_document = m_editor.Deserialize(m_LoadLocalPath,
                                                Path.Combine(m_LoadLocalPath, DocumentTyping.SerializedTextDocumentName),
                                                m_tagReplacers,
                                                bDocumentEncrypted,
                                                false);
            }
            else
            { 
                // With no local path, the base class builds the document.
                base.init_text_document(openEditorOptions, bDocumentEncrypted);                        
            }
        }
        #endregion

        #region Document Id
        //---------------------------------------------------------------------
        /// <summary>
        /// Word...
        /// </summary>
        public static string SerializedTextDocumentName
        {
            get
            {
                // The same fixed name is used for loading, deserializing and saving, so changing
                // it would stop previously saved folders from being found.
                return "text_document.docx";
            }
        }
        #endregion

        #region DeSerialize
        //---------------------------------------------------------------------
        /// <summary>
        /// Deserialize method for the document manager components.
        /// </summary>
        /// <param name="path">
        /// The path where the document should be deserialized to.
        /// </param>
        public override Infra.Status Deserialize(string path, bool bTransactionEncrypted)
        {
            // If the base state fails to restore, the method returns before the text document is
            // touched.
            if (base.Deserialize(path, bTransactionEncrypted) != Infra.Status.SUCCESS)
                return Infra.Status.FAILURE;

            try
            {
                string text_doc_path = Path.Combine(path, DocumentTyping.SerializedTextDocumentName);

                //if for some reason the document does not exist  
                if (File.Exists(text_doc_path))
                {
                    // When the file is absent, m_document keeps its previous value and the method
                    // still reports SUCCESS.
                    m_document = m_editor.Deserialize(path,
                                                  text_doc_path,
                                                  m_tagReplacers,
                                                  bTransactionEncrypted,
                                                  false);

                }
            }
            catch (Exception exc)
            {
                // Exceptions from building the path or from the editor are logged and turned into
                // FAILURE, so callers see a status rather than an exception.
                Infra.Log.Error(Infra.PackageID.REPEDIT, "Deserialize failed to deserialize document", exc);
                return Infra.Status.FAILURE;
            }

            return Infra.Status.SUCCESS;
        }
        #endregion

        #region Serialize
        //---------------------------------------------------------------------
        protected override Infra.Status CompleteSpoolTransaction(SpoolTransaction spool_transaction, out string ErrorMessage, bool bIsFinalized)
        {
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "CompleteSpoolTransaction started.");

            // Set because it is an out parameter and the early FAILURE return must leave it
            // assigned; on success the base call assigns it again.
            ErrorMessage = String.Empty;


            Infra.RawData text_doc_raw;
            try
            {
                if (m_document != null)
                {
                    Infra.Log.Debug(Infra.PackageID.REPEDIT, "CompleteSpoolTransaction serializing text document");
                    // The document is serialized once, and the same raw data, encrypted when
                    // configuration enables it, is reused for every target path.
                    text_doc_raw = m_document.Serialize();
                    if (ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption)
                        text_doc_raw = Infra.RawData.EncryptRawData( text_doc_raw);

                    // For a transaction with multiple studies, each path in MultiplePaths receives
                    // its own copy; otherwise only spool_transaction.Path does.
                    if (spool_transaction.IsMultipleStudies)
                    {
                        foreach (string path in spool_transaction.MultiplePaths)
                            save_document(text_doc_raw, path);
                    }
                    else
                        save_document(text_doc_raw, spool_transaction.Path);

                    // Only a non-finalized save stores the raw data, possibly encrypted, back into
                    // the report's TextData.
                    if (!bIsFinalized)
                        m_report.TextData = text_doc_raw;


                }
                else
                {
                    // With no document nothing is written here, but the base transaction still
                    // completes below.
                    Infra.Log.Debug(Infra.PackageID.REPEDIT, "CompleteSpoolTransaction no word document");
                }
            }
            catch (Exception exc)
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "CompleteSpoolTransaction failed serializing word document", exc);
                // Any failure returns before the base call, so the base part of the transaction is
                // skipped.
                return Infra.Status.FAILURE;
            }


            // Reached only when the document step succeeded or there was no document to save.
            return base.CompleteSpoolTransaction(spool_transaction, out ErrorMessage, bIsFinalized);
        }

        //---------------------------------------------------------------------
        private void save_document(Infra.RawData textData, string path)
        {
            // Writes the raw data to the fixed file name inside the folder, then has the document
            // serialize itself into the same folder.
            textData.Save(Path.Combine(path, DocumentTyping.SerializedTextDocumentName));
            m_document.Serialize(path);

        }

        //---------------------------------------------------------------------
        protected override void serialize_report(Report report)
        {
            Infra.Log.Notice(Infra.PackageID.REPEDIT, "serialize_report started.");

            try
            {
                // All four values start empty, so any that are not produced here reach
                // FinalizeData as empty data.
                Infra.RawData textDataRaw = Infra.RawData.Empty;
                Infra.RawData audioDataRaw = Infra.RawData.Empty;
                Infra.RawData syncDataRaw = Infra.RawData.Empty;
                Infra.RawData xmlDataRaw = Infra.RawData.Empty;

                if (m_document != null)
                {
                    textDataRaw = m_document.Serialize();
                }
                // FinalizeData receives all four values by reference and may replace any of them;
                // whatever it leaves is what the report gets.
                FinalizeData(ref textDataRaw, 
                             ref audioDataRaw, 
                             ref syncDataRaw, 
                             ref xmlDataRaw);
                
                report.AudioData = audioDataRaw;
                report.TextData = textDataRaw;
                report.SyncData = syncDataRaw;
                report.XmlData = xmlDataRaw;
            }
            catch (Exception exc)
            {
                // On an exception the error is logged and the exit notice is skipped. The report
                // keeps any fields already assigned before the failure.
                Infra.Log.Error(Infra.PackageID.REPEDIT, "serialize_report failed.", exc);
                return;
            }


            Infra.Log.Notice(Infra.PackageID.REPEDIT, "serialize_report exit.");
        }
        #endregion
    }
}
