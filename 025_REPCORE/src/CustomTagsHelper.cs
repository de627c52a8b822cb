using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infra;
using REPSTOR;
using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// Holds one custom tag key with its type and value so the pair can be serialized together.
    /// </summary>
    [Serializable]
    public struct TagReplacerDataItem
    {
        public String Key;
        public CustomTagTouple Value;

        public TagReplacerDataItem(String key, CustomTagTouple value)
        {
            Key = key;
            Value = value;
        }
    }

    /// <summary>
    /// Pairs a tag's type with its text. Blob entries keep an identifier in Value rather than the
    /// content itself.
    /// </summary>
    [Serializable]
    public struct CustomTagTouple
    {
        public TagType TagType;
        public String Value;

        public CustomTagTouple(TagType inputTagType, String inputTagValue)
        {
            TagType = inputTagType;
            Value = inputTagValue;
        }
    }

    /// <summary>
    ///  Provides custom tag dictionary
    /// </summary>
    public class CustomTagDictionary : Dictionary<string, CustomTagTouple>
    {
        private SECMBManager m_SECMBManager;

        public CustomTagDictionary(SECMBManager secmbManager)
        {
            m_SECMBManager = secmbManager;
        }

        public CustomTagDictionary(SECMBManager secmbManager, Int32 arg)
            : base(arg)
        {
            m_SECMBManager = secmbManager;
        }


       

        /// <summary>
        /// UpdateCustomTagDictionary
        /// </summary>
        /// <param name="sUserId"></param>
        /// <param name="userIdType"></param>
        public void Update(String sUserId, UserIdType userIdType)
        {
            LOG_DEBUG("UpdateCustomTagDictionary- adding data of user type {0} for user \"{1}\"", userIdType, sUserId);

            // Current, and any type without a case below, keeps the empty prefix. Their tags land
            // on bare keys such as "FIRSTNAME".
            String sPrefix = String.Empty;

            switch (userIdType)
            {
                case UserIdType.Preliminary:
                    sPrefix = "PRELIM_";
                    break;
                case UserIdType.Final:
                    sPrefix = "FINAL_";
                    break;
                case UserIdType.Approved:
                    sPrefix = "APPROVED_";
                    break;
                case UserIdType.WetRead:
                    sPrefix = "WET_READ_";
                    break;
                case UserIdType.Dictated:
                    sPrefix = "DICTATED_";
                    break;
                case UserIdType.SentToCorrect:
                    sPrefix = "SENT_TO_CORRECT_";
                    break;
                case UserIdType.Transcribed:
                    sPrefix = "TRANSCRIBED_";
                    break;
                case UserIdType.Corrected:
                    sPrefix = "CORRECTED_";
                    break;
                case UserIdType.Reviewed:
                    sPrefix = "REVIEWED_";
                    break;
                case UserIdType.DigitalSignature:
                    sPrefix = "DIGITALLY_SIGNED_";
                    break;
                case UserIdType.Addendum:
                    sPrefix = "ADDENDUM_";
                    break;
                case UserIdType.Draft:
                    sPrefix = "DRAFT_";
                    break;
                default:
                    break;
            }

            SECM_Bridge.SECMB_UserDetailsInformation user = m_SECMBManager.ActiveSECMB.GetUserDetailsInterfaceById(sUserId);

            if (user != null)
            {
                this[sPrefix + "FIRSTNAME"] = new CustomTagTouple(TagType.String, user.FirstName);
                this[sPrefix + "LASTNAME"] = new CustomTagTouple(TagType.String, user.LastName);
                this[sPrefix + "MIDDLENAME"] = new CustomTagTouple(TagType.String, user.MiddleName);
                this[sPrefix + "TITLE"] = new CustomTagTouple(TagType.String, user.Title);
                this[sPrefix + "EMAIL"] = new CustomTagTouple(TagType.String, user.Email);
                this[sPrefix + "SIGNATURE_TEXT"] = new CustomTagTouple(TagType.String, user.SignatureText);
                // The login name is stored as the Blob value. Whatever renders SIGNATURE_PICTURE
                // resolves the image from that name.
                this[sPrefix + "SIGNATURE_PICTURE"] = new CustomTagTouple(TagType.Blob, user.LoginName);
                // Additional data keys use the same prefix and are written after the fixed fields.
                // A key such as "TITLE" would overwrite the value set just above it, for example
                // "FINAL_TITLE".
                foreach (KeyValuePair<String, String> additionalData in user.AdditionalData)
                {
                    this[sPrefix + additionalData.Key] = new CustomTagTouple(TagType.String, additionalData.Value);
                }
            }
            else
            {
                LOG_WARNING("UpdateCustomTagDictionary failed to locate user details for user {0}", sUserId);
            }
        }

        /// <summary>
        /// EUserIdType
        /// </summary>
        public enum UserIdType
        {
            /// <summary>
            /// Preliminary
            /// </summary>
            Preliminary,
            /// <summary>
            /// Final
            /// </summary>
            Final,
            /// <summary>
            /// Approved
            /// </summary>
            Approved,
            /// <summary>
            /// WetRead
            /// </summary>
            WetRead,
            /// <summary>
            /// Dictated
            /// </summary>
            Dictated,
            /// <summary>
            /// SentToCorrect
            /// </summary>
            SentToCorrect,
            /// <summary>
            /// Transcribed
            /// </summary>
            Transcribed,
            /// <summary>
            /// Corrected
            /// </summary>
            Corrected,
            /// <summary>
            /// Reviewed
            /// </summary>
            Reviewed,
            /// <summary>
            /// DigitalSignature
            /// </summary>
            DigitalSignature,
            /// <summary>
            /// Addendum
            /// </summary>
            Addendum,
            /// <summary>
            /// Current
            /// </summary>
            Current,

            /// <summary>
            /// Draft is appended after Current, so the numeric values of the earlier members are
            /// unchanged.
            /// </summary>
            Draft
        }

        // The class's log lines go to the reporting package.
        private static void LOG_DEBUG(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Debug(format, args); }
        private static void LOG_WARNING(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Warning(format, args); }
    }


    /// <summary>
    /// Builds custom tag dictionaries for reports. These hold per-role user details, the current
    /// date and time, and rendered notifications that list linked or related procedures.
    /// </summary>
    public class CustomTagsHelper
    {
        private SECMBManager m_SECMBManager;
        private IProcessingDocumentFactory m_processingDocumentFactory;

        private String m_sDefaultDateTimeFormat;

        private IEditorConfiguration IEditorConfiguration;

        /// <summary>
        /// The names below are dictionary keys that hold rendered notifications. Templates refer to
        /// them by these exact strings.
        /// </summary>
        public static string LinkedStudiesDictionaryName {
            get { return "linked_studies"; }
        }

        public static string LinkedStudiesForContextPaneDictionaryName
        {
            get { return "linked_for_context"; }
        }

        public static string MultipleReportForStudiesDictionaryName
        {
            get { return "multiple_report"; }
        }

        public static string StudiesDescriptionDictionaryName {
            get { return "studies_description"; }
        }


        /// <summary>
        /// Returns an empty string when there is no active session or no user details, instead of
        /// throwing.
        /// </summary>
        public String UserLoginName
        {
            get
            {
                if (m_SECMBManager != null && m_SECMBManager.ActiveSECMB != null && m_SECMBManager.ActiveSECMB.UserDetails != null)
                {
                    return m_SECMBManager.ActiveSECMB.UserDetails.LoginName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public CustomTagsHelper(SECMBManager secmbManager, IProcessingDocumentFactory processingDocumentFactory, CFG_ITree up_manager, IEditorConfiguration editorConfiguration)
        {
             m_SECMBManager = secmbManager;
            m_processingDocumentFactory = processingDocumentFactory;

            // Falls back to "G" when the setting is absent. Only that exact value selects the long
            // date-time format later on.
            m_sDefaultDateTimeFormat = up_manager.get_DefaultValue(@"reports\editor\datetime_format", "G");
            this.IEditorConfiguration = editorConfiguration;
        }

        /// <summary>
        /// Starts from a fresh dictionary. The overload below does the actual filling.
        /// </summary>
        public CustomTagDictionary BuildCustomTagDictionary(Report report)
        {
            CustomTagDictionary customTagDictionary = new CustomTagDictionary(m_SECMBManager);

            return BuildCustomTagDictionary(customTagDictionary, report);
        }

        /// <summary>
        /// Reuses the given dictionary after clearing it, so no tags from a previous report
        /// survive. With null, a new dictionary is created. Either way, the dictionary that was
        /// filled is returned.
        /// </summary>
        public CustomTagDictionary BuildCustomTagDictionary(CustomTagDictionary customTagDictionary, Report report)
        {
            LOG_DEBUG("Entering BuildCustomTagDictionary");

            if (customTagDictionary != null)
            {
                customTagDictionary.Clear();
            }
            else
            {
                customTagDictionary = new CustomTagDictionary(m_SECMBManager);
            }

            // The current user is added first and unprefixed, so templates always get bare-name
            // tags for whoever is working on the report.
            customTagDictionary.Update(UserLoginName, CustomTagDictionary.UserIdType.Current);

            // Each role below is filled only when its ID is non-empty. An empty ID leaves that
            // prefix with no keys at all.
            String sPreliminarySignedById = report.PerliminarySignedByID;
            if (sPreliminarySignedById != String.Empty)
            {
                customTagDictionary.Update(sPreliminarySignedById, CustomTagDictionary.UserIdType.Preliminary);
            }

            String sSignedById = report.SignedByID;
            if (sSignedById != String.Empty)
            {
                customTagDictionary.Update(sSignedById, CustomTagDictionary.UserIdType.Final);
            }

            String sApprovedById = report.ApprovedByID;
            if (sApprovedById != String.Empty)
            {
                customTagDictionary.Update(sApprovedById, CustomTagDictionary.UserIdType.Approved);
            }

            String sWetReadSignedById = report.WetReadSignedByID;
            if (sWetReadSignedById != String.Empty)
            {
                customTagDictionary.Update(sWetReadSignedById, CustomTagDictionary.UserIdType.WetRead);
            }

            String sDictatedById = report.DictatedByID;
            if (sDictatedById != String.Empty)
            {
                customTagDictionary.Update(sDictatedById, CustomTagDictionary.UserIdType.Dictated);
            }

            String sSentToCorrectById = report.SentToCorrectByID;
            if (sSentToCorrectById != String.Empty)
            {
                customTagDictionary.Update(sSentToCorrectById, CustomTagDictionary.UserIdType.SentToCorrect);
            }

            String sTranscribedById = report.TranscribedByID;
            if (sTranscribedById != String.Empty)
            {
                customTagDictionary.Update(sTranscribedById, CustomTagDictionary.UserIdType.Transcribed);
            }

            String sCorrectedById = report.CorrectedByID;
            if (sCorrectedById != String.Empty)
            {
                customTagDictionary.Update(sCorrectedById, CustomTagDictionary.UserIdType.Corrected);
            }

            String sReviewedById = report.ReviewedByID;
            if (sReviewedById != String.Empty)
            {
                customTagDictionary.Update(sReviewedById, CustomTagDictionary.UserIdType.Reviewed);
            }

            String sDigitallySignedById = report.DigitallySignedByID;
            if (sDigitallySignedById != String.Empty)
            {
                customTagDictionary.Update(sDigitallySignedById, CustomTagDictionary.UserIdType.DigitalSignature);
            }

            if(report.AddendumByID != String.Empty)
            {
                customTagDictionary.Update(report.AddendumByID, CustomTagDictionary.UserIdType.Addendum);
            }

            // The draft author is read from a report tag rather than from a dedicated property.
            String sDraftBy = report.GetTag("TAMAR_REPORT_DRAFT_BY");

            if (sDraftBy != String.Empty)
            {
                customTagDictionary.Update(sDraftBy, CustomTagDictionary.UserIdType.Draft);
            }

            LOG_DEBUG("Leaving BuildCustomTagDictionary");

            return (customTagDictionary);
        }
        /// <summary>
        /// UpdateCustomTags
        /// </summary>
        /// <param name="customTagDictionary"></param>
        /// <param name="workflowEngine"></param>
        /// <param name="bShouldSignDigitally"></param>
        /// <param name="bIsAppendingReport"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="report"></param>
        /// <param name="upManager"></param>
        public void UpdateCustomTagsForSign(CustomTagDictionary customTagDictionary, Workflow.WorkflowEngine workflowEngine, bool bShouldSignDigitally, bool bIsAppendingReport, MultipleAccessionsManagerBase multipleAccessionsManager, Report report, CFGLib.CFG_ITree upManager)
        {
            String sNewState = workflowEngine.GetStateType(workflowEngine.GetNextStatus());
            TransitionID transitionId = workflowEngine.GetCurrentTransitionID();

            bool bIsRegeneration = transitionId == TransitionID.REVERT_TRNS;

            UpdateCustomTagsForSign(customTagDictionary, workflowEngine, sNewState, transitionId,
                bShouldSignDigitally, bIsAppendingReport, bIsRegeneration, multipleAccessionsManager, report, upManager);
        }

        /// <summary>
        /// UpdateCustomTags
        /// </summary>
        /// <param name="customTagDictionary"></param>
        /// <param name="workflowEngine"></param>
        /// <param name="bShouldSignDigitally"></param>
        /// <param name="bIsAppendingReport"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="report"></param>
        /// <param name="upManager"></param>
        public void UpdateCustomTagsForSign(CustomTagDictionary customTagDictionary, Workflow.WorkflowEngine workflowEngine, String sNextState, TransitionID transitionId,
            bool bShouldSignDigitally, bool bIsAppendingReport, bool bIsRegeneratedReport, MultipleAccessionsManagerBase multipleAccessionsManager, Report report, CFGLib.CFG_ITree upManager)
        {
            BuildCustomTagDictionary(customTagDictionary, report);

            UpdateCustomTagsForLinkedStudies(customTagDictionary, multipleAccessionsManager, upManager, report.parentProcedure);

            UpdateCustomTagsForMultipleReportForStudies(customTagDictionary, multipleAccessionsManager, upManager);

            // On regeneration, the addendum and role tags rebuilt from the report are kept as
            // stored.
            if (!bIsRegeneratedReport)
            {
                // The ADDENDUM_ entries just built from the report are dropped. They are either
                // re-added below for the current user or left empty.
                clear_tags_from_custom_tags_dictionary(customTagDictionary, "ADDENDUM_");

                // Outside an addendum, the stored addendum tags are removed from the report
                // itself, not just from the dictionary.
                if (!bIsAppendingReport)
                {
                    report.RemoveTag("TAMAR_REPORT_ADDENDUM_BY");
                    report.RemoveTag("TAMAR_REPORT_ADDENDUM_TEXT_DATA");
                    report.RemoveTag("TAMAR_REPORT_ADDENDUM_TIMESTAMP");
                }

                if (bIsAppendingReport)
                {
                    customTagDictionary.Update(UserLoginName, CustomTagDictionary.UserIdType.Addendum);
                }
                else
                {
                    // Only a state that maps to a role records the current user. Other states add
                    // nothing.
                    UpdateCustomTagsByState(workflowEngine, sNextState, transitionId, customTagDictionary, UserLoginName);
                }
            }

            // Digital-signature tags are always rebuilt. They come back only when signing
            // digitally, and then under the current user.
            clear_tags_from_custom_tags_dictionary(customTagDictionary, "DIGITALLY_SIGNED_");

            if (!bShouldSignDigitally)
            {
                report.RemoveTag("TAMAR_REPORT_DIGITALLY_SIGNED_BY");
                report.RemoveTag("TAMAR_REPORT_DIGITALLY_SIGNED_DATA");
                report.RemoveTag("TAMAR_REPORT_DIGITALLY_SIGNED_DATA_TYPE");
                report.RemoveTag("TAMAR_REPORT_DIGITALLY_SIGNED_TIMESTAMP");
            }

            if (bShouldSignDigitally)
            {
                customTagDictionary.Update(UserLoginName, CustomTagDictionary.UserIdType.DigitalSignature);
            }

            // The local time is taken at signing, so DATETIME reflects when the tags were built,
            // not when the report was created.
            DateTime curTime = DateTime.Now;
            bool bUseLongFormat = (m_sDefaultDateTimeFormat == "G");

            customTagDictionary["DATETIME"] = new CustomTagTouple(TagType.String, TextFormatUtilWrapper.GetDateTimeDisplayValue(curTime, false, bUseLongFormat, false, true));
        }

        /// <summary>
        /// Records sUserLogin under the role that matches sNextState, but only if the workflow says
        /// this transition updates tags. The state is upper-cased before it is compared with the
        /// workflow's state type names. A state with no match adds nothing.
        /// </summary>
        public void UpdateCustomTagsByState(Workflow.WorkflowEngine workflow, String sNextState, TransitionID transitionId, CustomTagDictionary dictionary, String sUserLogin)
        {
            sNextState = sNextState.ToUpperInvariant();

            LOG_DEBUG("UpdateCustomTagsByState started, sNextState={0} TransitionId={1}.", sNextState, transitionId.ToString());

            if (workflow.DoesTransitionRequiresUpdateTags(transitionId))
            {
                CustomTagDictionary.UserIdType? userIdType = null;

                if (sNextState == workflow.StateTypePreliminary)
                {
                    userIdType = CustomTagDictionary.UserIdType.Preliminary;
                }
                else if (sNextState == workflow.StateTypeFinal)
                {
                    userIdType = CustomTagDictionary.UserIdType.Final;
                }
                else if (sNextState == workflow.StateTypeApproved)
                {
                    userIdType = CustomTagDictionary.UserIdType.Approved;
                }
                else if (sNextState == workflow.StateTypeWetRead)
                {
                    userIdType = CustomTagDictionary.UserIdType.WetRead;
                }
                else if (sNextState == workflow.StateTypeDictated)
                {
                    userIdType = CustomTagDictionary.UserIdType.Dictated;
                }
                else if (sNextState == workflow.StateTypeSentToCorrect)
                {
                    userIdType = CustomTagDictionary.UserIdType.SentToCorrect;
                }
                else if (sNextState == workflow.StateTypeTranscribed)
                {
                    userIdType = CustomTagDictionary.UserIdType.Transcribed;
                }
                else if (sNextState == workflow.StateTypeCorrected)
                {
                    userIdType = CustomTagDictionary.UserIdType.Corrected;
                }
                else if (sNextState == workflow.StateTypeReviewed)
                {
                    userIdType = CustomTagDictionary.UserIdType.Reviewed;
                }

                LOG_DEBUG("UpdateCustomTagsByState: userIdType = {0}.", userIdType.HasValue ? userIdType.Value.ToString() : "null");

                if (userIdType.HasValue)
                {
                    dictionary.Update(sUserLogin, userIdType.Value);
                }
            }
            else
            {
                LOG_DEBUG("UpdateCustomTagsByState: transition does not require update tags.");
            }

            LOG_DEBUG("UpdateCustomTagsByState ended.");
        }


        /// <summary>
        /// UpdateCustomTags for the Linked studies notification to be used in the .view.xml template
        /// </summary>
        /// <param name="customTagsDictionary"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="upManager"></param>
        public void UpdateCustomTagsLinkedStudiesForContextPane(CustomTagDictionary customTagsDictionary, MultipleAccessionsManagerBase multipleAccessionsManager, CFGLib.CFG_ITree upManager)
        {
            LOG_INFO("UpdateCustomTagsLinkedStudiesForContextPane entered");
           
            //only single report for linked studies
            if (multipleAccessionsManager != null && multipleAccessionsManager.IsLinkedStudy())
            {

                // Only the body template is used here. The empty header and footer give a bare
                // list of procedures.
                create_multiple_procedure_notification("", IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesForContextPane
                    , "", multipleAccessionsManager.GetLinkedProcedureList(IEditorConfiguration.LinkedStudiesConfiguration.IncludeCurrentProcedure
                                 || IEditorConfiguration.LinkedStudiesConfiguration.AlwaysInsertLinkedStudyNotification), upManager, customTagsDictionary, LinkedStudiesForContextPaneDictionaryName);
               
            }
            else
            {
                customTagsDictionary.Remove(LinkedStudiesForContextPaneDictionaryName);
            }

            LOG_INFO("UpdateCustomTagsLinkedStudiesForContextPane left");
        }

        /// <summary>
        /// UpdateCustomTags for the Linked studies notification to be used in the .view.xml template
        /// </summary>
        /// <param name="customTagsDictionary"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="upManager"></param>
        public void UpdateCustomTagsForLinkedStudies(CustomTagDictionary customTagsDictionary, MultipleAccessionsManagerBase multipleAccessionsManager, CFGLib.CFG_ITree upManager, REPSTOR.Procedure currentProcedure)
        {
            LOG_INFO("UpdateCustomTagsForLinkedStudies entered");

            //Linked Studies notification single\mulitple
            if ((multipleAccessionsManager != null && multipleAccessionsManager.IsLinkedStudy()) || IEditorConfiguration.LinkedStudiesConfiguration.AlwaysInsertLinkedStudyNotification)
            {
                String sTemplateHeader = IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesMaterTemplateHeader;


                // The single-study header is used when the notification is forced for a study that
                // is not linked.
                if (multipleAccessionsManager == null || !multipleAccessionsManager.IsLinkedStudy())
                {
                    sTemplateHeader = IEditorConfiguration.LinkedStudiesConfiguration.SingleLinkedStudiesMaterTemplateHeader;
                }

                
                // Forcing the notification also forces the current procedure into the list, so a
                // study that is not linked still lists at least itself.
                bool bIncludeCurrentProcedure = IEditorConfiguration.LinkedStudiesConfiguration.IncludeCurrentProcedure
                                  || IEditorConfiguration.LinkedStudiesConfiguration.AlwaysInsertLinkedStudyNotification;

                List<REPSTOR.Procedure> procedureList = null;
                if (multipleAccessionsManager != null && multipleAccessionsManager.IsLinkedStudy())
                {
                    procedureList = multipleAccessionsManager.GetLinkedProcedureList(bIncludeCurrentProcedure);
                    LOG_INFO(string.Format("linked studies are avaialble - procedure list containes {0} procedures.", procedureList != null ? procedureList.Count.ToString() : "null"));
                }

                // A null list from the manager is handled the same way as having no linked
                // studies. The list then holds only currentProcedure, or stays empty. An empty
                // list still renders the header and footer.
                if (procedureList == null)
                {
                    procedureList = new List<REPSTOR.Procedure>();

                    if (bIncludeCurrentProcedure && currentProcedure != null)
                    {
                        procedureList.Add(currentProcedure);
                        LOG_INFO("generated empty procedure list with current procedure.");
                    }
                    else
                    {
                        LOG_INFO("generated empty procedure list without current procedure.");
                    }
                }

                create_multiple_procedure_notification(sTemplateHeader, IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesMaterTemplateBody
                    , IEditorConfiguration.LinkedStudiesConfiguration.LinkedStudiesMaterTemplateFooter, procedureList, upManager, customTagsDictionary, LinkedStudiesDictionaryName);
               
            }

            LOG_INFO("UpdateCustomTagsForLinkedStudies left");

        }

        /// <summary>
        ///  UpdateCustomTags for the procedure information  - for Insert Account Number Procedures notification to be used in the .view.xml template
        /// </summary>
        /// <param name="customTagsDictionary"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="upManager"></param>
        public string UpdateCustomTagsForInsertProcedures(CustomTagDictionary customTagsDictionary, MultipleAccessionsManagerBase multipleAccessionsManager, CFGLib.CFG_ITree upManager)
        {
            LOG_INFO("UpdateCustomTagsForInsertProcedures entered");

            List<REPSTOR.Procedure> procedureList = null;

            if (multipleAccessionsManager != null)
            {
                procedureList = multipleAccessionsManager.GetLinkedProcedureList(true);
            }

            // With no manager, or a null list, the notification falls back to the storage's
            // current procedure alone.
            if (procedureList == null)
            {
                procedureList = new List<REPSTOR.Procedure>(1) { REPSTOR.ReportStorage.Instance.currentProcedure };
            }

            string sInsertAccntNumbProchedOutput = create_multiple_procedure_notification(IEditorConfiguration.InsertProceduresConfiguration.ProcedureTemplateHeader
                , IEditorConfiguration.InsertProceduresConfiguration.ProcedureTemplate
                , IEditorConfiguration.InsertProceduresConfiguration.ProcedureTemplateFooter, procedureList, upManager, customTagsDictionary
                , StudiesDescriptionDictionaryName, IEditorConfiguration.InsertProceduresConfiguration.ProcedureTemplateSepataror);


            LOG_INFO("UpdateCustomTagsForInsertProcedures left");

            return sInsertAccntNumbProchedOutput;
        }

        /// <summary>
        /// UpdateCustomTags for the Multiple Report for Studies notification to be used in the .view.xml template
        /// </summary>
        /// <param name="customTagsDictionary"></param>
        /// <param name="multipleAccessionsManager"></param>
        /// <param name="upManager"></param>
        public void UpdateCustomTagsForMultipleReportForStudies(CustomTagDictionary customTagsDictionary, MultipleAccessionsManagerBase multipleAccessionsManager, CFGLib.CFG_ITree upManager)
        {
            LOG_INFO("UpdateCustomTagsForMultipleReportForStudies entered");

            if (multipleAccessionsManager != null && multipleAccessionsManager.IsMultipleReportForStudy)
            {
                create_multiple_procedure_notification(IEditorConfiguration.MultipleReportForStudyConfiguration.MultipleStudiesHeader, IEditorConfiguration.MultipleReportForStudyConfiguration.StudiesBody
                    , IEditorConfiguration.MultipleReportForStudyConfiguration.MultipleStudiesFooter, multipleAccessionsManager.GetMultipleReportPrcedureList(IEditorConfiguration.MultipleReportForStudyConfiguration.IncludeCurrentProcedure), upManager, customTagsDictionary, MultipleReportForStudiesDictionaryName);
            }

            LOG_INFO("UpdateCustomTagsForMultipleReportForStudies left");
        }

        /// <summary>
        /// Renders header, then the body once per procedure, then the footer, and stores the result
        /// under dictionaryName. A null list stores nothing and returns an empty string. An empty
        /// list yields header plus footer.
        /// </summary>
        string create_multiple_procedure_notification(string header, string textBody, string footer, List<REPSTOR.Procedure> procedureList, CFGLib.CFG_ITree upManager, CustomTagDictionary customTagsDictionary, string dictionaryName, string proceduresSparator = "")
        {
            LOG_INFO("create_multiple_procedure_notification entered dictionary name: {0}", dictionaryName);

            // Configured templates carry escapes as literal text. For example, "A\nB" written as
            // backslash and n becomes A, a line break, then B.
            header = ReplaceEsacpeChars(header);
            textBody = ReplaceEsacpeChars(textBody);
            footer = ReplaceEsacpeChars(footer);

            if (procedureList == null)
            {
                LOG_ERROR("procedureList is null");

                return string.Empty;
            }

            // Three replacers are built per procedure: DICOM, RIS and SR. The per-procedure loop
            // below relies on indexes 0 to 2 keeping that order.
            ITagReplacer[][] tagReplacersArray = new ITagReplacer[procedureList.Count][];
            for (int i = 0; i < procedureList.Count; i++)
            {
                tagReplacersArray[i] = new ITagReplacer[3];
                tagReplacersArray[i][0] = new DicomTagReplacer(procedureList[i].IODMsg);
                tagReplacersArray[i][1] = new RISTagReplacer(new REPSTOR.Report(procedureList[i], procedureList[i].IODMsg, REPSTOR.ReportStorage.Instance.Configuration));
                tagReplacersArray[i][2] = new SRTagReplacer(procedureList[i], upManager);
            }

            StringBuilder notification = new StringBuilder();

            notification.Append(header);

            // A single processing document is created once and reused. It reads the dictionary
            // passed here, so filling and clearing that same dictionary switches which procedure
            // is rendered.
            Infra.RawData rawTemplate = new Infra.RawData(textBody, "txt");

            Dictionary<TagReplacerType, ITagReplacer> tagReplacersDictionary = new Dictionary<TagReplacerType, ITagReplacer>();

            IProcessingDocument processingDocument = m_processingDocumentFactory.CreateProcessingDocument(rawTemplate, tagReplacersDictionary,null, this.IEditorConfiguration);

            bool bIntrodceSeparator = !string.IsNullOrEmpty(proceduresSparator);

            for (int i = 0; i < tagReplacersArray.Length; i++)
            {
                var tagReplacers = tagReplacersArray[i];

                // Add throws on duplicate keys. The Clear at the end of each pass is what allows
                // these Adds on the next procedure.
                tagReplacersDictionary.Add(TagReplacerType.DicomTagReplacer, tagReplacers[0]);
                tagReplacersDictionary.Add(TagReplacerType.RISTagReplacer, tagReplacers[1]);
                tagReplacersDictionary.Add(TagReplacerType.SRTagReplacer, tagReplacers[2]);
             
                processingDocument.ReplaceTags();
                
                Infra.RawData replacedTemplate = processingDocument.TrueFormatTextExport();

                notification.Append(replacedTemplate);

                // Separators go only between entries. For example, three procedures get two
                // separators and none after the last.
                if (bIntrodceSeparator && i < tagReplacersArray.Length - 1)
                {
                    notification.Append(proceduresSparator);
                }

                // Replacing tags changes the document's data. Resetting it to the raw template
                // means the next procedure starts from the placeholders again, not from the text
                // already filled in.
                processingDocument.Data = rawTemplate;
                tagReplacersDictionary.Clear();
            }

            if (!string.IsNullOrEmpty(footer))
            {
                notification.Append(footer);
            }

            // The document is disposed only after the last procedure has been exported.
            processingDocument.Dispose();

            customTagsDictionary[dictionaryName] = new CustomTagTouple(TagType.String, notification.ToString());

            LOG_INFO("create_multiple_procedure_notification output is: {0}", notification.ToString());

            return notification.ToString();
        }

        /// <summary>
        /// Turns two-character escape text into control characters. Only \v, \n, \f, \r and \t are
        /// handled; any other backslash sequence is left as it is.
        /// </summary>
        private static string ReplaceEsacpeChars(string original)
        {
            original = original.Replace("\\v", "\v");
            original = original.Replace("\\n", "\n");
            original = original.Replace("\\f", "\f");
            original = original.Replace("\\r", "\r");
            original = original.Replace("\\t", "\t");

            return original;
        }

        /// <summary>
        /// clear_tags_from_custom_tags_dictionary
        /// </summary>
        /// <param name="customTagDictionary"></param>
        /// <param name="tagPrefix"></param>
        void clear_tags_from_custom_tags_dictionary(CustomTagDictionary customTagDictionary, String tagPrefix)
        {
            if (customTagDictionary.ContainsKey(tagPrefix + "FIRSTNAME"))
            {
                customTagDictionary.Remove(tagPrefix + "FIRSTNAME");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "LASTNAME"))
            {
                customTagDictionary.Remove(tagPrefix + "LASTNAME");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "MIDDLENAME"))
            {
                customTagDictionary.Remove(tagPrefix + "MIDDLENAME");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "TITLE"))
            {
                customTagDictionary.Remove(tagPrefix + "TITLE");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "EMAIL"))
            {
                customTagDictionary.Remove(tagPrefix + "EMAIL");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "SIGNATURE_TEXT"))
            {
                customTagDictionary.Remove(tagPrefix + "SIGNATURE_TEXT");
            }

            if (customTagDictionary.ContainsKey(tagPrefix + "SIGNATURE_PICTURE"))
            {
                customTagDictionary.Remove(tagPrefix + "SIGNATURE_PICTURE");
            }

            foreach (String key in customTagDictionary.Keys.Where(k => k.StartsWith(tagPrefix, StringComparison.Ordinal)).ToList())
            {
                customTagDictionary.Remove(key);
            }
        }


        // The class's log lines go to the reporting package.
        private static void LOG_DEBUG(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Debug(format, args); }
        private static void LOG_INFO(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Info(format, args); }
        private static void LOG_WARNING(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Warning(format, args); }
        private static void LOG_ERROR(string format, params object[] args) { Logger.CreateMessage(PkgID.REP).Error(format, args); }
    }
}
