using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters;
using System.Diagnostics;
using System.Threading;
using Microsoft.Web.WebView2.WinForms;

using Infra;
using REPCORE;
using REPINFRA;
using REPSTOR;
using REPUI;
using Qualerex.Infra.LogMinfra.Replacement;
using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;

namespace REPEDIT
{
    public partial class DocumentManager : REPCORE.DocumentManagerBase
    {
        /// <summary>
        /// True only when all four checks pass in order: a manager exists, signing is enabled, the
        /// current transition defines a digital sign, and that sign is available now. Any failed
        /// check logs its reason and returns false.
        /// </summary>
        public override bool ShouldSignDigitally
        {
            get
            {
                bool shouldSignDigitally = false;
                if (m_digitalSignatureManager != null)
                {
                    if(m_digitalSignatureManager.DigitalSignatureEnabled)
                    {
                        if (m_workflowEngine.IsTransitionExistsForDigitalSign(m_workflowEngine.GetCurrentTransitionID()))
                        {
                            if(m_workflowEngine.IsTransitionAvailableForDigitalSign(m_workflowEngine.GetCurrentTransitionID()))
                            {
                                shouldSignDigitally = true;
                                Log.Debug(PackageID.REPEDIT, string.Format("ShouldSignDigitally={0} : Digital signature should be performed.", shouldSignDigitally));
                            }
                            else
                            {
                                Log.Debug(PackageID.REPEDIT, string.Format("ShouldSignDigitally={0} : Digital signature is not allowed for the given transition.", shouldSignDigitally));
                            }
                        }
                        else
                        {
                            Log.Debug(PackageID.REPEDIT, string.Format("ShouldSignDigitally={0} : Digital signature does not exist for the given transition.", shouldSignDigitally));
                        }
                    }
                    else
                    {
                        Log.Debug(PackageID.REPEDIT, string.Format("ShouldSignDigitally={0} : Digital signature is not enabled.", shouldSignDigitally));
                    }
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, string.Format("ShouldSignDigitally={0} : DigitalSignatureManager is null.", shouldSignDigitally));
                }

                return shouldSignDigitally;
            }
        }

        public override bool IsAllowedToSignDigitallyReportsOfOtherUsers
        {
            get
            {
                bool bAllowed = false;

                // Without a signature manager, the per-user check below applies.
                if(m_digitalSignatureManager == null || !m_digitalSignatureManager.AllowDigitalSignatureForOtherUsers)
                {
                    string strCurrentUser = string.Empty;
                    // GetFullUserName runs on the form's thread when called from another thread.
                    // If there is no form, it runs on the calling thread.
                    if(m_form != null && m_form.InvokeRequired)
                    {
                        strCurrentUser = (string)m_form.Invoke(new GetFullUserNameDelegate(GetFullUserName));
                    }
                    else
                    {
                        strCurrentUser = GetFullUserName();
                    }

                    // An empty or missing user name always denies signing, even when the report
                    // has no signer yet.
                    if(string.IsNullOrEmpty(strCurrentUser))
                    {
                        bAllowed = false;
                        PackageID packageID = PackageID.REPEDIT;
                        Log.Debug(packageID, string.Format("IsAllowedToSignDigitallyReportsOfOtherUsers={0} : fail to get current user full name.", bAllowed));
                    }
                    else if(string.IsNullOrEmpty(m_report.DigitallySignedByID))
                    {
                        bAllowed = true;
                        PackageID packageID = PackageID.REPEDIT;
                        Log.Debug(packageID, string.Format("IsAllowedToSignDigitallyReportsOfOtherUsers={0} : the report is not signed digitally.", bAllowed));
                    }
                    else if(m_report.DigitallySignedByID != strCurrentUser)
                    {
                        bAllowed = false;
                        PackageID packageID = PackageID.REPEDIT;
                        Log.Debug(packageID, string.Format("IsAllowedToSignDigitallyReportsOfOtherUsers={0} : the report was digitally signed by {1}, you are not allowd to sign digitally reports of othere users.",
                                                                bAllowed, m_report.DigitallySignedByID));
                    }
                    else
                    {
                        bAllowed = true;
                        PackageID packageID = PackageID.REPEDIT;
                        Log.Debug(packageID, string.Format("IsAllowedToSignDigitallyReportsOfOtherUsers={0} : the report was signed digitally by you.", bAllowed));
                    }
                }
                else
                {
                    bAllowed = true;
                    PackageID packageID = PackageID.REPEDIT;
                    Log.Debug(packageID, string.Format("IsAllowedToSignDigitallyReportsOfOtherUsers={0} : you have permission to sign digitally reports of other users.", bAllowed));
                }

                return bAllowed;
            }
        }

        /// <summary>
        /// A new wrapper object is created on every call, so the full name is looked up again each
        /// time.
        /// </summary>
        private string GetFullUserName()
        {
            UPLib.UP_UMWrapperClass upManager = new UPLib.UP_UMWrapperClass();
            return upManager.get_FullUserName(base.UserLoginName);
        }

        /// <summary>
        /// Returns null when there is no signature manager. Callers must handle null as well as an
        /// empty card ID.
        /// </summary>
        public override string DigitalSignatureCardId
        {
            get
            {
                if(m_digitalSignatureManager != null)
                {
                    return m_digitalSignatureManager.CardID;
                }

                return null;
            }
        }

        /// <summary>
        /// Printing happens only when all of these hold: print-on-sign is enabled, the container is
        /// non-empty, the main report exists, the sign mode matches, and the main report is sealed
        /// and has data. Each failed condition logs its reason and nothing is printed.
        /// </summary>
        public virtual void PrintDocumentOnSign()
        {
            if(ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnablePrintOnSign)
            {
                if(m_RenderedReportContainer != null && m_RenderedReportContainer.Count > 0)
                {
                    if(m_RenderedReportContainer[0].Report != null)
                    {
                        // In AnySign mode every sign prints. In FinalSign mode only a report that
                        // has reached the last workflow state prints.
                        if(ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.PrintOnSignMode == enPrintOnSignMode.ALWAYS ||
                            (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.PrintOnSignMode == enPrintOnSignMode.ACCORDING_TO_LAST_STATE &&
                            Workflow.Workflow.Instance.IsLastStateInWorkflow(m_RenderedReportContainer[0].Report.ReportStatus)))
                        {
                            if(m_RenderedReportContainer[0].Report.IsSealed)
                            {
                                if(m_RenderedReportContainer[0].Report.XmlData != null && m_RenderedReportContainer[0].Report.XmlData != RawData.Empty)
                                {
                                    RenderedReport[] reportsToPrint;
                                    // Linked studies print only when there is more than one
                                    // rendered report and PrintLinkedStudies is set. Otherwise
                                    // only the main report at index 0 prints.
                                    if(m_RenderedReportContainer.Count > 1 && ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.PrintLinkedStudies)
                                    {
                                        Log.Debug(PackageID.REPEDIT, "PrintDocumentOnSign - Print all linked studies reports.");
                                        // The array is copied here on the calling thread, so the
                                        // print thread does not enumerate the container itself.
                                        reportsToPrint = m_RenderedReportContainer.ToArray();
                                    }
                                    else
                                    {
                                        Log.Debug(PackageID.REPEDIT, "PrintDocumentOnSign - print only main rendered report.");
                                        reportsToPrint = new[] { m_RenderedReportContainer[0] };
                                    }

                                    RawData mainRenderedReportData = m_RenderedReportContainer[0].Report.XmlData;
                                    // A single processing document is built from the main report's
                                    // data. PrintReports then reuses it for every report by
                                    // swapping its Data.
                                    IProcessingDocument printDocument = m_document.CreateProcessingDocument(mainRenderedReportData);

                                    // Printing runs on a separate thread so the caller returns
                                    // without waiting. Failures inside that thread are only
                                    // logged, never reported back to the caller.
                                    Thread printThread = new System.Threading.Thread(
                                        delegate ()
                                        {
                                            PrintReports(printDocument, reportsToPrint);
                                        });
                                    printThread.Start();
                                }
                                else
                                {
                                    Log.Error(PackageID.REPEDIT, "PrintDocumentOnSign - Main rendered report XmlData is null or empty.");
                                }
                            }
                            else
                            {
                                Log.Error(PackageID.REPEDIT, "PrintDocumentOnSign - Main rendered report is not sealed.");
                            }
                        }
                        else
                        {
                            Log.Error(PackageID.REPEDIT, "PrintDocumentOnSign - The report status is not the last state.");
                        }
                    }
                    else
                    {
                        Log.Error(PackageID.REPEDIT, "PrintDocumentOnSign - Main rendered report is null.");
                    }
                }
                else
                {
                    Log.Error(PackageID.REPEDIT, "PrintDocumentOnSign - Rendered report container is null or empty.");
                }
            }
            else
            {
                Log.Notice(PackageID.REPEDIT, "PrintDocumentOnSign - EnablePrintOnSign configuration disabled.");
            }
        }

        /// <summary>
        /// Each report is checked again for null, sealed state and data, because a linked report
        /// may fail a check that the main report passed. A failed report is skipped with a log
        /// entry and the loop continues.
        /// </summary>
        private void PrintReports(IProcessingDocument printDocument, RenderedReport[] reportsToPrint)
        {
            try
            {
                //print rendered reports
                foreach (RenderedReport renderedReport in reportsToPrint)
                {
                    if(renderedReport.Report != null)
                    {
                        string accessionNumber = "";
                        try
                        {
                            // If the accession number cannot be read, it stays empty and the
                            // report still prints. The number is used only in log text.
                            accessionNumber = ((IOD_MsgWrapper)renderedReport.Report).GetTag("ACCESSION_NUMBER");
                        }
                        catch(Exception ex)
                        {
                            Log.Error(PackageID.REPEDIT, "PrintReports - failed to receive accession number for report.", ex);
                        }

                        if (renderedReport.Report.IsSealed)
                        {
                            if (renderedReport.Report.XmlData != null && renderedReport.Report.XmlData != RawData.Empty)
                            {
                                printDocument.Data = renderedReport.Report.XmlData;
                                Log.Debug(PackageID.REPEDIT, "PrintReports - print the rendered report of accession number: " + accessionNumber + ".");
                                printDocument.Print();
                            }
                            else
                            {
                                Log.Error(PackageID.REPEDIT, "PrintReports - The rendered report XmlData of accession number: " + accessionNumber + " is null or empty.");
                            }
                        }
                        else
                        {
                            Log.Error(PackageID.REPEDIT, "PrintReports - rendered report of accession number: " + accessionNumber + " is not sealed.");
                        }

                    }
                    else
                    {
                        Log.Error(PackageID.REPEDIT, "PrintReports - The rendered report is null.");
                    }

                }
                // Dispose is inside the try block, so an exception while printing skips it.
                printDocument.Dispose();
            }
            catch(Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "PrintReports failed.", ex);
            }
        }

        public virtual IProcessingDocument CreateProcessingDocumentForPrintPreview()
        {
            // Previews the transition that the workflow buttons treat as leading.
            return CreateProcessingDocumentForPrintPreview(WorkflowButtonManager.LeadingTransition);
        }

        public virtual IProcessingDocument CreateProcessingDocumentForPrintPreview(Infra.TransitionID transition)
        {
            Log.Debug(PackageID.REPEDIT, "CreateProcessingDocumentForPrintPreview started.");            

            // The preview signs a new report object built from the same procedure. The signed
            // result is then rendered from tag replacers bound to that object.
            REPSTOR.Report cloned_report = new REPSTOR.Report(m_report.parentProcedure, ReportStorageConfigurationImp.Instance);
            string strTargetState = string.Empty;
            bool bTransitionRequiresUpdateTags = true;
            // If the transition is unavailable, only an error is logged and the preview still goes
            // ahead. strTargetState then stays empty, so tags are updated by default.
            if (!m_workflowEngine.IsTransitionAvailable(transition, ref strTargetState))
            {
                Log.Error(PackageID.REPEDIT, "CreateProcessingDocumentForPrintPreview: No signing transition is available.");
            }
            // State type and the update-tags flag are read only when a target state was returned.
            if (!string.IsNullOrEmpty(strTargetState))
            {
                strTargetState = m_workflowEngine.GetStateType(strTargetState);
                bTransitionRequiresUpdateTags = m_workflowEngine.DoesTransitionRequiresUpdateTags(transition);
                Log.Debug(PackageID.REPEDIT, "CreateProcessingDocumentForPrintPreview: will preview report to "
                                                            + strTargetState + " state (TransitionRequiresUpdateTags="
                                                            + bTransitionRequiresUpdateTags.ToString() + ").");
            }

            // The digital-sign part applies only when the transition allows it and signing is
            // enabled globally; without a signature manager it does not apply.
            bool bIsTransitionAvailableForDigitalSign = m_workflowEngine.IsTransitionAvailableForDigitalSign(transition) && m_digitalSignatureManager != null && m_digitalSignatureManager.DigitalSignatureEnabled;
            bool bIsSplitTransition = (transition == Infra.TransitionID.enUT_SPLIT);

            // PrepareForSign receives the cloned report and fills it for the target state. The
            // voice-recognition settings are passed so the preview shows the same tags a real sign
            // would write.
            m_report.PrepareForSign( new SignReportParam( base.UserLoginName,
                                                                strTargetState, m_workflowEngine.GetStateType(strTargetState),
                                                                (m_initMode == EditorMode.AppendReport),
                                                                bIsTransitionAvailableForDigitalSign, bIsSplitTransition, false, -1,
                                                                cloned_report, transition, bTransitionRequiresUpdateTags,
                                                                m_workflowEngine.GetCurrentRoleType(), m_workflowEngine.GetPendingIndicator(strTargetState),
                                                                m_bIsSetVoiceUsed, ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedTag,
                                                                ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedValue,
                                                                ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportFirstVoiceRecUsedTimeTag,
                                                                ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableVoiceRecordingUsed,
                                                                ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableFirstTimeTagAfterRecordingUsed
                                                                ) );

            // The clone's version is incremented so the preview shows the version number the
            // signed report would have.
            cloned_report.IncrementVersion();

            //if a digital signature is required we need to increment the DS version
            if (bIsTransitionAvailableForDigitalSign)
            {
                cloned_report.IncrementDigitalSignatureVersion();
            }

            // Custom tags are built for the target state and the clone before the replacers use
            // them. Because of this order, the preview shows the values that signing would
            // produce.
            REPCORE.CustomTagDictionary customTagDictionary = new REPCORE.CustomTagDictionary(m_SECMBManager);
            m_CustomTagHelper.UpdateCustomTagsForSign( customTagDictionary,
                                                        m_workflowEngine, strTargetState, transition, bIsTransitionAvailableForDigitalSign,
                                                        IsAppendingReport, bIsSplitTransition, m_multipleAccessionsManager, cloned_report, m_upManager);

            Dictionary<TagReplacerType, ITagReplacer> tag_replacers = new Dictionary<TagReplacerType, ITagReplacer>();
            Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> dictNewTagsToOldTagsMap = new Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>>();
            initialize_tag_replacers(tag_replacers, cloned_report, m_AutoTextContainer, customTagDictionary);
            
            // The preview is built from the current editor content, with tags replaced from the
            // clone.
            RawData doc_raw_data = m_document.Serialize();
            IProcessingDocument processingDocument = m_processingDocumentFactory.CreateProcessingDocument(doc_raw_data, tag_replacers, dictNewTagsToOldTagsMap,
                                                                                                            m_document.HasColorCoding, ComponentInfra.Instance.IEditorConfiguration);

            // For an addendum, ProcessAddendum builds the corrected document and it replaces the
            // preview data. The master template it returns is discarded.
            if (IsAppendingReport)
            {
                RawData MasterTemplateDataFromReport;
                RawData saveCorrectedDocument;
                ProcessAddendum(processingDocument, out MasterTemplateDataFromReport, out saveCorrectedDocument);
                processingDocument.Data = saveCorrectedDocument;               
            }

            Log.Debug(PackageID.REPEDIT, "CreateProcessingDocumentForPrintPreview ended.");
            return processingDocument;
        }

		/// <summary>
		/// Writes the session, the report, the templates, analysis, key images and this object to
		/// path. The first step that fails throws, so a partial set of files may already exist.
		/// </summary>
		public virtual void Serialize( string path, string studyInstanceUID, LinkedStudiesInfo linkedStudyInfo)
        {
            //Serialize session
            WLLib.WL_ISessionContext sessionManager = new WLLib.WL_ContextManagerClass().SessionContext as WLLib.WL_ISessionContext;

            bool bEncrypt = ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;
            // A report whose study UID differs from the given one is treated as a linked study. If
            // it matches and the work item ID is non-empty, it is the primary study of a linked
            // group.
            bool bIsLinkedStudy = ((IOD_MsgWrapper)m_report).GetTag("STUDY_INSTANCE_UID") != studyInstanceUID;
            bool bIsPrimaryStudy = (!bIsLinkedStudy && !string.IsNullOrEmpty(linkedStudyInfo.WorkItemID));

            Log.Debug(PackageID.REPEDIT, string.Format("Serialize studyInstanceUID={0}, bEncrypt={1}, bIsLinkedStudy={2}, bIsPrimaryStudy={3}", studyInstanceUID, bEncrypt, bIsLinkedStudy, bIsPrimaryStudy));

            if (bIsLinkedStudy)
            {
                // The encryption flag is passed to the COM session as 0 or 1.
                sessionManager.SerializeLinkedStudy(studyInstanceUID, path, Convert.ToInt32(bEncrypt));
            }
            else
            {
                sessionManager.Serialize(path, Convert.ToInt32(bEncrypt));
            }

            // serialize master template
            if (m_report == null)
                throw(new Exception("Serialize report is null."));

            if (bIsLinkedStudy)
            {
                // The linked report is built from this report together with the session's primary
                // study. Failing to create it throws rather than leaving the report unsaved.
                REPSTOR.Report linkedReport = m_multipleAccessionsManager.CreateLinkedReport(studyInstanceUID, linkedStudyInfo.WorkItemID, m_report, sessionManager.PrimaryStudy, false);
                if (linkedReport != null)
                {
                     linkedReport.Serialize(path, bEncrypt);
                }
                else
                {
                    Log.Error(PackageID.REPEDIT, "failed to create linked report.");
                    throw (new Exception("failed to create linked report."));
                }
            }
            else
            {
                if(bIsPrimaryStudy)
                {
                    // The primary report is tagged with the work item ID and its own version.
                    m_multipleAccessionsManager.SetPrimaryReportTags(m_report, linkedStudyInfo.WorkItemID, m_report.Version.ToString());
                }
                else
                {
                    //cleanup linkage tags
                    MultipleAccessionsManagerBase.ClearLinkageTags(m_report);
                }
                m_report.Serialize(path, bEncrypt);
            }

            // Optional parts are written only when they exist. Empty analysis or key-image data is
            // skipped, so Deserialize finds no file and keeps its current value.
            if (m_MasterTemplateData != null)
                m_MasterTemplateData.Save(Path.Combine(path, MasterTemplateFileName));

            if (IsAppendingReport && m_AddendumMasterTemplateData != null)
                m_AddendumMasterTemplateData.Save(Path.Combine(path, AddendumMasterTemplateFileName));

            if (IsPreliminaryReport && m_PreliminaryMasterTemplateData != null)
                m_PreliminaryMasterTemplateData.Save(Path.Combine(path, PreliminaryMasterTemplateFileName));

            if (m_dataAnalysisReport != null && m_dataAnalysisReport != RawData.Empty)
                m_dataAnalysisReport.Save(Path.Combine(path, AnalysisFileName));

            if (m_dataKeyImages != null && m_dataKeyImages != RawData.Empty)
                m_dataKeyImages.Save(Path.Combine(path, KeyImagesFileName));

            // This object is saved last, after all the files that Deserialize reads.
            if (!Infra.SerializationHelper.Serialize(this, Path.Combine(path, "document_manager"), Infra.SerializationMethod.SOAP))
                throw (new Exception("SerializationHelper.Serialize failed."));
        }

        /// <summary>
        /// Reverses Serialize. The report is required. Addendum, preliminary template, analysis and
        /// key images load only when their files exist.
        /// </summary>
        public virtual Status Deserialize(String path, bool bTransactionEncrypted)
        {
            Log.Debug(PackageID.REPEDIT, "iterate_transaction bounce.");

            m_LoadLocalPath = path;
            try
            {
                // deserialize report
                m_report = REPSTOR.Report.Deserialize(path, ReportStorageConfigurationImp.Instance, bTransactionEncrypted);
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Deserialize failed in report.", ex);
                return Status.FAILURE;
            }

            if (m_report == null)
            {
                Log.Error(PackageID.REPEDIT, "Deserialize failed in report.");
                return Status.FAILURE;
            }

            // Initialize managers related to report and procedure information
            {
                // Managers and tag replacers are rebuilt from the restored report before the
                // templates load.
                m_TemplateManager.NewSession(m_report);
                m_tagReplacers = new Dictionary<TagReplacerType, ITagReplacer>();
                initialize_tag_replacers(m_tagReplacers, m_report, m_AutoTextContainer, m_CustomTagDictionary);
                initialize_autotext_tag_replacers(m_report);
            }

            #region Load master template
            {
                // The master template is loaded without an existence check, unlike the optional
                // files.
                m_MasterTemplateData = RawData.Load(Path.Combine(path, MasterTemplateFileName), MasterTemplateFileType, false);
                string AddendumMasterTemplateFullPath = Path.Combine(path, AddendumMasterTemplateFileName);
                if (File.Exists(AddendumMasterTemplateFullPath))
                {
                    m_AddendumMasterTemplateData = RawData.Load(AddendumMasterTemplateFullPath, MasterTemplateFileType, false);
                }
                string PreliminaryTemplatePath = Path.Combine(path, PreliminaryMasterTemplateFileName);
                if (File.Exists(PreliminaryTemplatePath))
                {
                    m_PreliminaryMasterTemplateData = RawData.Load(PreliminaryTemplatePath, MasterTemplateFileType, false);
                }
            }
            #endregion

            #region Load analysis and key images
            var fullPathAnalysis = Path.Combine(path, AnalysisFileName);
            if (File.Exists(fullPathAnalysis))
            {
                m_dataAnalysisReport = RawData.Load(fullPathAnalysis, MasterTemplateFileType, false);
            }

            var fullPathKeyImages = Path.Combine(path, KeyImagesFileName);
            if (File.Exists(fullPathKeyImages))
            {
                m_dataKeyImages = RawData.Load(fullPathKeyImages, MasterTemplateFileType, false);
            }
            #endregion

            return Status.SUCCESS;
        }

        /// <summary>
        /// bIsEncrypted is set to true only when data was actually written and encryption is
        /// enabled. If there is no data, nothing is saved and it stays false.
        /// </summary>
        public virtual void SaveRecoveryDocumentData( string path, out bool bIsEncrypted, RawData recoveryData=null)
        {
            bIsEncrypted = false;

            RawData doc_raw_data = null;
            if(recoveryData == null)
            {
                if (Document != null)
                {
                    // The RecoveryOnUiThread setting picks the invoking serializer, which runs
                    // serialization on the UI thread.
                    if (!ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.RecoveryOnUiThread)
                    {
                        doc_raw_data = Document.SerializeFormatted(RecoveryFileExtension);
                    }
                    else
                    {
                        doc_raw_data = Document.SerializeFormattedInvoke(RecoveryFileExtension);
                    }
                }
                else
                {
                    Log.Error(PackageID.REPEDIT, "The document is not initialized.");
                }
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "using provided recoveryData.");
                doc_raw_data = recoveryData;
            }

            if (doc_raw_data != null && doc_raw_data != RawData.Empty)
            {
                bIsEncrypted = ComponentInfra.Instance.IApplicationConfiguration.EncryptionConfiguration.EnableEncryption;
                if (bIsEncrypted)
                {
                    // The data is encrypted before saving, so the file on disk is never plain text
                    // while encryption is enabled.
                    doc_raw_data = RawData.EncryptRawData(doc_raw_data);
                }
                doc_raw_data.Save(Path.Combine(path, m_recoveryHelper.RecoveryFileName));
            }
            else
            {
                Log.Error(PackageID.REPEDIT, "Failed to serialize document. The document data is null or empty.");
            }
        }

        protected virtual void maintain_saved_state()
        {
        }

        /// <summary>
        /// This is an ordinal string comparison, not a numeric one, so "10" sorts below "9". For
        /// example, major "10" vs "9" compares as less.
        /// </summary>
        private bool IsEqualOrAboveVersion(string majorVersion, string minorVersion)
        {
            return (string.Compare(m_majorVersion, majorVersion) > 0 || (string.Compare(m_majorVersion, majorVersion) == 0 && string.Compare(m_minorVersion, minorVersion) >= 0));
        }

        /// <summary>
        /// The HTML is rendered into a temporary empty document and its data is kept as the
        /// analysis. The document is always disposed, even if the insert throws.
        /// </summary>
        public void CopyAnalysis(string reportData)
        {
            IProcessingDocument doc = m_processingDocumentFactory.CreateProcessingDocument(RawData.Empty, ComponentInfra.Instance.IEditorConfiguration);
            if (doc != null)
            {
                try
                {
                    doc.InsertHtml(reportData);
                    m_dataAnalysisReport = doc.Data;
                }
                finally
                {
                    doc.Dispose();
                }
            }
        }

        public RawData DataAnalysisReport
        {
            get
            {
                return m_dataAnalysisReport;
            }
        }

        /// <summary>
        /// The key-image layout is rendered against the master template and this report's study
        /// UID. Only the resulting data is kept.
        /// </summary>
        public void CopyKeyImages(RasterLayout rasterLayout)
        {
            IProcessingDocument doc = m_processingDocumentFactory.CreateProcessingDocument(RawData.Empty, ComponentInfra.Instance.IEditorConfiguration);
            if (doc != null)
            {
                try
                {
                    doc.InsertRasterLayout(rasterLayout, m_MasterTemplateData, ((IOD_MsgWrapper)m_report).GetTag("STUDY_INSTANCE_UID"));
                    m_dataKeyImages = doc.Data;
                }
                finally
                {
                    doc.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns false instead of throwing, so a failure to mark saving in progress does not stop
        /// the caller.
        /// </summary>
        private bool mark_saving_in_progress(bool bIsGracePeriod, WLLib.WL_IContext sessionContext)
        {
            bool res = true;
            try
            {
                ((WLLib.WL_ISessionContext)sessionContext).MarkSavingInProgress(Convert.ToInt32(true), m_initMode.ToString(), Convert.ToInt32(bIsGracePeriod));
            }

            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "mark_saving_in_progress failed.", ex);
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Focus moves to the initial field only after a successful conversion.
        /// </summary>
        public void SetInitialSelection()
        {
            if (ConversionSucceeded())
            {
                FocusInitialField();
            }
        }

    }
}
