using System;
using Infra;

namespace REPSTOR
{
    /// <summary>
    /// The members of Report whose native half is absent. A report's content lives in tags of its
    /// message: data blobs as base64 with their file type in "&lt;tag&gt;_TYPE", user ids and
    /// flags as text.
    /// </summary>
    public partial class Report
    {
        internal const string SAVE_TOKEN_TAG = "TAMAR_REPORT_HAS_SAVE_TOKEN";

        public unsafe Report(IOD_Msg* pMsg, ReportStorageConfiguration cfg)
            : base(pMsg, CopyFlag.COPY)
        {
            m_cfg = cfg;
        }

        /// <summary>A report over a copy of the message at pMsg (a study's message from the session context).</summary>
        public unsafe Report(IntPtr pMsg, ReportStorageConfiguration cfg)
            : this((IOD_Msg*)pMsg, cfg)
        {
        }

        public unsafe Report(Procedure procedure, IOD_Msg* pMsg, ReportStorageConfiguration cfg)
            : base(pMsg, CopyFlag.COPY)
        {
            m_parentProcedure = procedure;
            m_cfg = cfg;
        }

        /// <summary>A report of the procedure over a copy of msg (a study's or another report's message).</summary>
        public unsafe Report(Procedure procedure, IOD_MsgWrapper msg, ReportStorageConfiguration cfg)
            : this(procedure, msg.GetMsg(), cfg)
        {
        }

        /// <summary>A new version of this report: a copy with a new report UID, without the tags that exclude names (when given).</summary>
        public unsafe Report CreateNewVersion(IOD_MsgWrapper exclude, ReportStorageConfiguration cfg)
        {
            Report report = new Report(m_parentProcedure, GetMsg(), cfg);
            if (exclude != null)
                foreach (string tag in exclude.TagNames)
                    report.RemoveTag(tag);
            report.ReportUID = Guid.NewGuid().ToString("N");
            report.m_bIsNewVersion = true;
            return report;
        }

        /// <summary>
        /// Loads a report that Serialize(path, bEncrypt) wrote, with its procedure (which gets the
        /// configuration and a report list holding the report); null when a part is missing.
        /// </summary>
        public static Report Deserialize(string path, ReportStorageConfiguration cfg, bool bEncrypt)
        {
            Procedure procedure = Procedure.Deserialize(path, bEncrypt);
            if (procedure == null)
                return null;
            using (IOD_MsgWrapper msg = IOD_MsgWrapper.Deserialize(System.IO.Path.Combine(path, "report"), bEncrypt))
            {
                if (msg == null)
                    return null;
                procedure.Attach(cfg);
                Report report = new Report(procedure, msg, cfg);
                procedure.reportList.Add(report);
                return report;
            }
        }

        public unsafe bool IsDictationReport
        {
            get { return Module1.is_dictation((IOD_Msg*)GetMsg()); }
        }

        private RawData get_data(string tag)
        {
            string value = GetTag(tag);
            if (value.Length == 0)
                return null;
            string type = GetTag(tag + "_TYPE");
            return new RawData(Convert.FromBase64String(value), type.Length == 0 ? null : type);
        }

        private void set_data(string tag, RawData data)
        {
            SetTag(tag, data == null ? string.Empty : Convert.ToBase64String(data.GetBytes()));
            SetTag(tag + "_TYPE", data == null || data.FileType == null ? string.Empty : data.FileType);
        }

        /// <summary>Whether the editor data is in the given format (a report without editor data matches any).</summary>
        public bool IsDataTypeMatch(string format)
        {
            RawData data = EditorData;
            return data == null || string.Equals(data.FileType, format, StringComparison.OrdinalIgnoreCase);
        }

        private bool get_flag(string tag)
        {
            return GetTag(tag).Equals("y", StringComparison.OrdinalIgnoreCase);
        }

        public void RemoveTag(string tagName)
        {
            SetTag(tagName, string.Empty);
        }

        public string ReportUID
        {
            get { return GetTag("TAMAR_REPORT_UID"); }
            set { SetTag("TAMAR_REPORT_UID", value); }
        }

        #region Report data
        public RawData TextData { get { return get_data("TAMAR_REPORT_TEXT_DATA"); } set { set_data("TAMAR_REPORT_TEXT_DATA", value); } }
        public RawData EditorData { get { return get_data("TAMAR_REPORT_EDITOR_DATA"); } set { set_data("TAMAR_REPORT_EDITOR_DATA", value); } }
        public RawData XmlData { get { return get_data("TAMAR_REPORT_XML_DATA"); } set { set_data("TAMAR_REPORT_XML_DATA", value); } }
        public RawData HtmlData { get { return get_data("TAMAR_REPORT_HTML_DATA"); } set { set_data("TAMAR_REPORT_HTML_DATA", value); } }
        public RawData PlainTextData { get { return get_data("TAMAR_REPORT_PLAIN_TEXT_DATA"); } set { set_data("TAMAR_REPORT_PLAIN_TEXT_DATA", value); } }
        public RawData BodyTextData { get { return get_data("TAMAR_REPORT_BODY_TEXT_DATA"); } set { set_data("TAMAR_REPORT_BODY_TEXT_DATA", value); } }
        public RawData ImpressionTextData { get { return get_data("TAMAR_REPORT_IMPRESSION_TEXT_DATA"); } set { set_data("TAMAR_REPORT_IMPRESSION_TEXT_DATA", value); } }
        public RawData BodyWithoutImpressionTextData { get { return get_data("TAMAR_REPORT_BODY_WITHOUT_IMPRESSION_DATA"); } set { set_data("TAMAR_REPORT_BODY_WITHOUT_IMPRESSION_DATA", value); } }
        public RawData AddendumTextData { get { return get_data("TAMAR_REPORT_ADDENDUM_TEXT_DATA"); } set { set_data("TAMAR_REPORT_ADDENDUM_TEXT_DATA", value); } }
        public RawData AllAddendumsTextData { get { return get_data("TAMAR_REPORT_ALL_ADDENDUMS_TEXT_DATA"); } set { set_data("TAMAR_REPORT_ALL_ADDENDUMS_TEXT_DATA", value); } }
        public RawData RenderedPDFData { get { return get_data("TAMAR_REPORT_RENDERED_PDF_DATA"); } set { set_data("TAMAR_REPORT_RENDERED_PDF_DATA", value); } }
        public RawData RenderedRTFData { get { return get_data("TAMAR_REPORT_RENDERED_RTF_DATA"); } set { set_data("TAMAR_REPORT_RENDERED_RTF_DATA", value); } }
        public RawData ExportedTextData { get { return get_data("TAMAR_REPORT_EXPORTED_TEXT_DATA"); } set { set_data("TAMAR_REPORT_EXPORTED_TEXT_DATA", value); } }
        public RawData ExportedHTMLData { get { return get_data("TAMAR_REPORT_EXPORTED_HTML_DATA"); } set { set_data("TAMAR_REPORT_EXPORTED_HTML_DATA", value); } }
        /// <summary>The dictation's audio; RawData.Empty when the report has none.</summary>
        public RawData AudioData { get { return get_data("TAMAR_REPORT_AUDIO_DATA") ?? RawData.Empty; } set { set_data("TAMAR_REPORT_AUDIO_DATA", value); } }
        /// <summary>The synchronisation of the dictation's audio with the text.</summary>
        public RawData SyncData { get { return get_data("TAMAR_REPORT_SYNC_DATA"); } set { set_data("TAMAR_REPORT_SYNC_DATA", value); } }
        /// <summary>The speech engine's data about the dictation.</summary>
        public RawData SpeechMetaData { get { return get_data("TAMAR_REPORT_SPEECH_META_DATA"); } set { set_data("TAMAR_REPORT_SPEECH_META_DATA", value); } }
        public RawData ExportedAudioData { get { return get_data("TAMAR_REPORT_EXPORTED_AUDIO_DATA"); } set { set_data("TAMAR_REPORT_EXPORTED_AUDIO_DATA", value); } }
        public RawData ReportReviewData { get { return get_data("TAMAR_REPORT_REVIEW_DATA"); } set { set_data("TAMAR_REPORT_REVIEW_DATA", value); } }
        public RawData LinkedStudiesNotification { get { return get_data("TAMAR_REPORT_LINKED_STUDIES_NOTIFICATION"); } set { set_data("TAMAR_REPORT_LINKED_STUDIES_NOTIFICATION", value); } }
        public RawData MasterTemplate { get { return get_data("TAMAR_REPORT_MASTER_TEMPLATE"); } set { set_data("TAMAR_REPORT_MASTER_TEMPLATE", value); } }
        #endregion

        #region Report attributes
        public string MasterTemplateGUID { get { return GetTag("TAMAR_REPORT_MASTER_TEMPLATE_GUID"); } set { SetTag("TAMAR_REPORT_MASTER_TEMPLATE_GUID", value); } }
        public bool HasMasterTemplateGUID { get { return MasterTemplateGUID.Length > 0; } }
        public string DigitalSignCardID { get { return GetTag("TAMAR_REPORT_DIGITAL_SIGN_CARD_ID"); } set { SetTag("TAMAR_REPORT_DIGITAL_SIGN_CARD_ID", value); } }
        /// <summary>The signer's output for the report's signed tags, and the signed container, each with its type.</summary>
        public RawData DigitallySignedReportData { get { return get_data("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_DATA"); } set { set_data("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_DATA", value); } }
        public string DigitallySignedReportDataType { get { return GetTag("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_DATA_TYPE_NAME"); } set { SetTag("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_DATA_TYPE_NAME", value); } }
        public RawData DigitallySignedReportContainer { get { return get_data("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_CONTAINER"); } set { set_data("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_CONTAINER", value); } }
        public string DigitallySignedReportContainerType { get { return GetTag("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_CONTAINER_TYPE_NAME"); } set { SetTag("TAMAR_REPORT_DIGITALLY_SIGNED_REPORT_CONTAINER_TYPE_NAME", value); } }

        /// <summary>Marks the report as carrying a digital signature.</summary>
        public void SetHasDigitalSignature()
        {
            SetTag("TAMAR_REPORT_HAS_DIGITAL_SIGNATURE", "y");
        }

        /// <summary>Whether the tag holds a data blob (the report's "..._DATA" tags) rather than text.</summary>
        public bool IsOBTag(string tagName)
        {
            return tagName.EndsWith("_DATA", StringComparison.Ordinal);
        }

        /// <summary>The blob of a data tag; RawData.Empty when the tag is empty.</summary>
        public RawData GetDicomOBTagData(string tagName)
        {
            return get_data(tagName) ?? RawData.Empty;
        }
        public string PlainTextDataVersion { get { return GetTag("TAMAR_REPORT_PLAIN_TEXT_VERSION"); } set { SetTag("TAMAR_REPORT_PLAIN_TEXT_VERSION", value); } }

        public string DraftByID { get { return GetTag("TAMAR_REPORT_DRAFT_BY"); } }
        public string DictatedByID { get { return GetTag("TAMAR_REPORT_DICTATED_BY"); } }
        public string TranscribedByID { get { return GetTag("TAMAR_REPORT_TRANSCRIBED_BY"); } }
        public string SentToCorrectByID { get { return GetTag("TAMAR_REPORT_SENT_TO_CORRECT_BY"); } }
        public string CorrectedByID { get { return GetTag("TAMAR_REPORT_CORRECTED_BY"); } }
        public string WetReadSignedByID { get { return GetTag("TAMAR_REPORT_WETREAD_SIGNED_BY"); } }
        public string PerliminarySignedByID { get { return GetTag("TAMAR_REPORT_PRELIMINARY_SIGNED_BY"); } }
        public string ReviewedByID { get { return GetTag("TAMAR_REPORT_REVIEWED_BY"); } }
        public string ApprovedByID { get { return GetTag("TAMAR_REPORT_APPROVED_BY"); } }
        public string SignedByID { get { return GetTag("TAMAR_REPORT_SIGNED_BY"); } }
        public string DigitallySignedByID { get { return GetTag("TAMAR_REPORT_DIGITALLY_SIGNED_BY"); } }
        public string AddendumByID { get { return GetTag("TAMAR_REPORT_ADDENDUM_BY"); } }

        public int Version
        {
            get { int v; return int.TryParse(GetTag("TAMAR_REPORT_VERSION"), out v) ? v : 0; }
        }

        public void IncrementVersion()
        {
            SetTag("TAMAR_REPORT_VERSION", (Version + 1).ToString());
        }

        public void IncrementDigitalSignatureVersion()
        {
            int v;
            int.TryParse(GetTag("TAMAR_REPORT_DIGITAL_SIGNATURE_VERSION"), out v);
            SetTag("TAMAR_REPORT_DIGITAL_SIGNATURE_VERSION", (v + 1).ToString());
        }

        /// <summary>A signed report (final, or with an addendum) is sealed: it is edited only by addendum.</summary>
        public bool IsSealed
        {
            get { return SignedByID.Length > 0 || AddendumByID.Length > 0; }
        }

        /// <summary>A report that refers to no imaging study.</summary>
        public bool IsEmptyStudy
        {
            get { return GetTag("TAMAR_REFERENCED_IMAGING_STUDY").Equals("n", StringComparison.OrdinalIgnoreCase); }
        }

        public bool IsInServerGracePeriod
        {
            get { return get_flag("TAMAR_REPORT_IN_GRACE_PERIOD"); }
        }

        public bool IsContainingSaveToken()
        {
            return get_flag(SAVE_TOKEN_TAG);
        }
        #endregion

        #region Additional details (XML the worklist gives with the study), read as streams
        private System.IO.StreamReader get_stream(string tag)
        {
            RawData data = get_data(tag);
            return data == null ? null : data.GetStream();
        }

        public System.IO.StreamReader OrderAdditionalDetails { get { return get_stream("TAMAR_ORDER_ADDITIONAL_DETAILS"); } }
        public System.IO.StreamReader PatientAdditionalDetails { get { return get_stream("TAMAR_PATIENT_ADDITIONAL_DETAILS"); } }
        public System.IO.StreamReader VisitAdditionalDetails { get { return get_stream("TAMAR_VISIT_ADDITIONAL_DETAILS"); } }
        public System.IO.StreamReader ReportAdditionalDetails { get { return get_stream("TAMAR_REPORT_ADDITIONAL_DETAILS"); } }
        public RawData ReportStructuredFieldsAdditionalDetails { get { return get_data("TAMAR_REPORT_STRUCTURED_FIELDS_DETAILS"); } set { set_data("TAMAR_REPORT_STRUCTURED_FIELDS_DETAILS", value); } }

        /// <summary>The rendered modality structured report (SR) of the study, when it has one.</summary>
        public System.IO.StreamReader ModalitySR
        {
            get { return m_RenderedModalitySR == null ? null : m_RenderedModalitySR.GetStream(); }
        }
        #endregion

        /// <summary>Records the procedures (linked studies) the report covers: their study UIDs and accessions.</summary>
        public Status AddProcedures(System.Collections.Generic.List<Procedure> procedures)
        {
            System.Collections.Generic.List<string> uids = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> accessions = new System.Collections.Generic.List<string>();
            foreach (Procedure procedure in procedures)
            {
                if (procedure == null)
                    continue;
                uids.Add(procedure.StudyInstanceUID);
                accessions.Add(procedure.Accession);
            }
            SetTag("TAMAR_LINKED_STUDY_INSTANCE_UIDS", string.Join("\\", uids));
            SetTag("TAMAR_LINKED_ACCESSION_NUMBERS", string.Join("\\", accessions));
            return Status.SUCCESS;
        }

        /// <summary>
        /// A report stored without an imaging study: its status, its author, no referenced study, and
        /// a study instance UID of its own (under the UUID root) where it has none, by which it is stored.
        /// </summary>
        public Status PrepareForStoreReportWithoutStudy(string user, string status, Report report)
        {
            if (report.GetTag("STUDY_INSTANCE_UID").Length == 0)
            {
                byte[] uuid = Guid.NewGuid().ToByteArray();
                report.SetTag("STUDY_INSTANCE_UID", "2.25." + BitConverter.ToUInt64(uuid, 0) + BitConverter.ToUInt64(uuid, 8));
            }
            report.SetTag("TAMAR_STUDY_STATUS", status);
            report.SetTag("TAMAR_REPORT_DRAFT_BY", user);
            report.SetTag("TAMAR_REFERENCED_IMAGING_STUDY", "N");
            return Status.SUCCESS;
        }

        /// <summary>The workflow status the report is in.</summary>
        public string ReportStatus
        {
            get { return GetTag("TAMAR_STUDY_STATUS"); }
        }

        /// <summary>A report this session made that is not stored yet (a new version).</summary>
        public bool IsNewReport
        {
            get { return m_bIsNewVersion; }
        }

        /// <summary>A drafted report that nobody signed yet.</summary>
        public bool IsModified
        {
            get { return !string.IsNullOrEmpty(GetTag("TAMAR_REPORT_DRAFT_BY")) && string.IsNullOrEmpty(GetTag("TAMAR_REPORT_SIGNED_BY")); }
        }

        /// <summary>
        /// The older form: outReport becomes a copy of this report (unless it is this report), in
        /// nextStatus and drafted by user.
        /// </summary>
        public Status PrepareForSave(string user, string firstName, string lastName, string nextStatus, Report outReport)
        {
            if (outReport != this)
            {
                CopyTo(outReport);
            }
            outReport.SetTag("TAMAR_STUDY_STATUS", nextStatus);
            outReport.SetTag("TAMAR_REPORT_DRAFT_BY", user);
            outReport.set_own_status(nextStatus);
            return Status.SUCCESS;
        }

        /// <summary>
        /// A report that this client stores is its dictation report, in the status it is stored in: the report's own
        /// status is that status's display name, as the archive's reports hold it.
        /// </summary>
        private void set_own_status(string status)
        {
            SetTag(Module1.REPORT_TYPE_TAG, "DICTATION");
            SetTag("TAMAR_REPORT_VERSION_STATUS", Workflow.Workflow.Instance.GetDisplayName(status));
        }

        /// <summary>outReport becomes a copy of this report (the copy is owned by outReport).</summary>
        private unsafe Report CopyTo(Report outReport)
        {
            outReport.SetMsg(new IOD_MsgWrapper(GetMsg(), CopyFlag.COPY, OwnerFlag.NOT_OWNER).GetMsg());
            return outReport;
        }

        /// <summary>The older form: PrepareForSave, then user signs outReport now.</summary>
        public Status PrepareForSign(string user, string firstName, string lastName, string nextStatus, Report outReport)
        {
            PrepareForSave(user, firstName, lastName, nextStatus, outReport);
            outReport.SetTag("TAMAR_REPORT_SIGNED_BY", user);
            outReport.SetTag("TAMAR_REPORT_SIGNED_DATE_TIME", DateTime.Now.ToString("yyyyMMddHHmmss"));
            return Status.SUCCESS;
        }

        #region Save and sign

        /// <summary>
        /// Sets the status the report is saved in, who drafted it (or, in a transcription state,
        /// transcribed it), the pending indicator and the voice-recognition tags; on param.ResultMsg,
        /// made a copy of this report, where it is another report.
        /// </summary>
        public int PrepareForSave(SaveReportParam param)
        {
            if (param.ResultMsg is Report && param.ResultMsg != this)
                return CopyTo((Report)param.ResultMsg).PrepareForSave(param);
            SetTag("TAMAR_STUDY_STATUS", param.Status);
            SetTag("TAMAR_REPORT_STATUS_TYPE", param.StatusType);
            set_own_status(param.Status);
            SetTag(string.Equals(param.StatusType, "TRANSCRIBED", StringComparison.OrdinalIgnoreCase) ? "TAMAR_REPORT_TRANSCRIBED_BY" : "TAMAR_REPORT_DRAFT_BY", param.UserId);
            if (param.PendingIndicator != null)
                SetTag("TAMAR_REPORT_PENDING_INDICATOR", param.PendingIndicator);
            if (param.IsSetVoiceUsed && !string.IsNullOrEmpty(param.VoiceRecTag))
                SetTag(param.VoiceRecTag, param.VoiceRecVal);
            if (param.EnableFirstRecTime && !string.IsNullOrEmpty(param.FirstRecTimeTag) && GetTag(param.FirstRecTimeTag).Length == 0)
                SetTag(param.FirstRecTimeTag, DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (m_cfg != null && m_bSetAssignedToOnSave)
                SetTag("TAMAR_STUDY_ASSIGNED_TO", param.UserId);
            return (int)Status.SUCCESS;
        }

        /// <summary>
        /// PrepareForSave, then the signer: the addendum author for an addendum, else the signing
        /// user (and the digital signer when signed digitally), with the signing time.
        /// </summary>
        public int PrepareForSign(SignReportParam param)
        {
            if (param.ResultMsg is Report && param.ResultMsg != this)
                return CopyTo((Report)param.ResultMsg).PrepareForSign(param);
            PrepareForSave(param);
            SetTag(param.IsAddendum ? "TAMAR_REPORT_ADDENDUM_BY" : "TAMAR_REPORT_SIGNED_BY", param.UserId);
            if (param.SignDigitally)
                SetTag("TAMAR_REPORT_DIGITALLY_SIGNED_BY", param.UserId);
            SetTag("TAMAR_REPORT_SIGNED_DATE_TIME", DateTime.Now.ToString("yyyyMMddHHmmss"));
            SetTag("TAMAR_REPORT_IN_GRACE_PERIOD", param.IsGracePeriod ? "Y" : "N");
            if (m_bResetAssignedToOnSign)
                SetTag("TAMAR_STUDY_ASSIGNED_TO", string.Empty);
            return (int)Status.SUCCESS;
        }

        #endregion
    }
}
