using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;
using REPSTOR;
using System;
using System.Collections.Generic;
using System.Text;
using Infra;
using System.Diagnostics;

namespace REPCORE
{
    public class ReportStorageParams
    {
        public Report Report { get; }
        public IOD_MsgWrapper SaveToken { get; }
        public IOD_MsgWrapper UpdateStudyTagsDataUpdateTagsMsg { get; }
        public IOD_MsgWrapper UpdateStudyTagsDataUpdateTagsConditions { get; }
        public IOD_MsgWrapper UpdateImageTagsDataUpdateTagsMsg { get; }
        public IOD_MsgWrapper UpdateImageTagsDataUpdateTagsConditions { get; }

        public ReportStorageParams(Report report, IOD_MsgWrapper saveToken, IOD_MsgWrapper updateStudyTagsDataUpdateTagsMsg, IOD_MsgWrapper updateStudyTagsDataUpdateTagsConditions, IOD_MsgWrapper updateImageTagsDataUpdateTagsMsg, IOD_MsgWrapper updateImageTagsDataUpdateTagsConditions)
        {
            Report = report;
            SaveToken = saveToken;
            UpdateStudyTagsDataUpdateTagsMsg = updateStudyTagsDataUpdateTagsMsg;
            UpdateStudyTagsDataUpdateTagsConditions = updateStudyTagsDataUpdateTagsConditions;
            UpdateImageTagsDataUpdateTagsMsg = updateImageTagsDataUpdateTagsMsg;
            UpdateImageTagsDataUpdateTagsConditions = updateImageTagsDataUpdateTagsConditions;
        }
    }

    public class SaveReportsToStorageParams
    {
        public SessionContextWrapper ContextWrapper { get; }
        public TransitionID TransitionId { get; }
        public EventHandler CompletionHandler { get; }
        public TransitionID HandleReportOperationType { get; }
        public bool ShallEnqueueStore { get; }
        public Stopwatch Stopwatch { get; }
        public List<ReportStorageParams> ReportStorageParamsList { get; }
        public bool IsLinkedStudies { get; }

        public SaveReportsToStorageParams(List<ReportStorageParams> reportStorageParamsList,bool isLinkedStudies,
                                            SessionContextWrapper contextWrapper, TransitionID transitionId, EventHandler completionHandler, 
                                            TransitionID handleReportOperationType, bool shallEnqueueStore, Stopwatch stopwatch = null)
        {
            ContextWrapper = contextWrapper;
            TransitionId = transitionId;
            CompletionHandler = completionHandler;
            HandleReportOperationType = handleReportOperationType;
            ShallEnqueueStore = shallEnqueueStore;
            Stopwatch = stopwatch;
            ReportStorageParamsList = reportStorageParamsList;
            IsLinkedStudies = isLinkedStudies;
        }
    }

    public abstract class ReportReviewManagerBase :
        BaseHandler, IDisposable
    {
        #region members
        private string m_sUserID;
        public Procedure m_currentProcedure;
        private ReviewData m_reviewData;
        public bool AllowReviewInCurrentSession;
        #endregion

        #region virtual abstract methods
        public abstract void RunReviewDialog();
        #endregion

        #region overrides
        protected override void init_button_manager()
        {
        }

        #region resource freeing
        public void Dispose()
        {
        }
        #endregion
        #endregion

        #region ctor

        protected List<ReviewScoreCfgData> m_Scores = new List<ReviewScoreCfgData>();

        public ReportReviewManagerBase()
        {
        }

        public void init(string userID)
        {
            m_sUserID = userID;
        
            CFG_ITree api = new CFG_CFGClass();
            string SCORES_NODE = "imaginet\\system\\applications\\mediprime\\reports\\reports_review\\scores";
            
            try
            {
                // Any exception while reading the score tree, such as a missing node, leaves
                // m_Scores as filled so far and turns review off for the whole editor
                // configuration.
                CFG_ITree scores_root = api.get_SubTree(SCORES_NODE);
                CFG_IIterators score_iter = new CFG_IteratorsClass();
                score_iter.InitTreeIterator(scores_root, "score");

                while (score_iter.IsValid() == 1)//Valid iterator
                {
                    CFG_ITree score = score_iter.ValueTree;

                    // display_text may be null when the key is absent; tag and value have no
                    // default.
                    string display_text = score.get_DefaultValue("display_text", null);
                    string tag = score.get_Value("tag");
                    int enabled = score.get_DefaultIntValue("enabled", 0);
                    string value = score.get_Value("value");

                    // An entry with an empty value or tag is skipped if disabled. If it is
                    // enabled, review is switched off globally and the loop stops, so later
                    // entries are never read.
                    if ((value == "") || (tag == ""))
                    {
                        if (Convert.ToBoolean(enabled))
                        {
                            Logger.CreateMessage(PkgID.REP).Error("ReportReviewManagerBase failed to read score data from cfg - invalid Value.");
                            REPINFRA.ComponentInfra.Instance.IEditorConfiguration.ReviewReportConfiguration.AllowReview = false;
                            // Scores added before this entry stay in m_Scores even though review
                            // is now off.
                            break;
                        }
                    }
                    else
                    {
                        // Disabled but complete entries are still stored, so GetValueByTag can
                        // return their value.
                        m_Scores.Add(new ReviewScoreCfgData(tag, Convert.ToBoolean(enabled), value, display_text));
                    }
                    score_iter.NextVal();
                }
            }
            catch (Exception e)
            {
                Logger.CreateMessage(PkgID.REP).Error("ReportReviewManagerBase failed to read score data from cfg.", e);
                REPINFRA.ComponentInfra.Instance.IEditorConfiguration.ReviewReportConfiguration.AllowReview = false;
            }
        }

        #endregion

        #region messages methods
        public override void InitHandler()
        {
            base.InitHandler();
        }

        // handle button requests and requests from the sessions
        public override void HandleCommand(Object o, BaseEventArgs e)
        {
            switch (e.cmdId)
            {
                // These commands are accepted but do nothing here.
                case "reporting.review":
                    break;
                case ("reporting.review.rate.and.comment"):
                    break;
                case ("reporting.review.important"):
                case ("reporting.review.significant"):
                case ("reporting.review.remarkable"):
                case ("reporting.review.starred"):
                case ("reporting.review.flagged"):
                    // The command id itself is the lookup key, so a configured score tag must
                    // equal one of these command ids to map to a value.
                    RankReport(e.cmdId);
                    break;
                case ("reporting.review.clear"):
                    ClearReviewData();
                    break;
            }
        }

        #endregion

        #region api methods

        public void NewSession(Procedure currentProcedure)
        {
            // A rank given in an earlier session belongs to that session's report.
            m_reviewData = null;
            // Reads the global AllowReview flag at the start of each session, so a flag cleared by
            // init blocks review in every later session too.
            AllowReviewInCurrentSession = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.ReviewReportConfiguration.AllowReview && Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowreview");
            if (AllowReviewInCurrentSession)
            {
                // The procedure is only stored when review is allowed; otherwise
                // m_currentProcedure keeps the previous session's value.
                m_currentProcedure = currentProcedure;
                EnableReviewButtonForCurrentSession();
            }
            else
            {
                Logger.CreateMessage(PkgID.REP).Debug("ReportReview is not allowed.");
            }
        }

        #endregion

        #region internal methods
        protected void CreateReviewData()
        {
            Logger.CreateMessage(PkgID.REP).Notice("CreateReviewData entered.");
            // A set, so reports composed by the same user count once; a report without the tag
            // adds whatever GetTag returns for it.
            HashSet<string> version_creators = new HashSet<string>();
            // Uses m_currentProcedure, which NewSession sets only when review is allowed.
            foreach (Report report in m_currentProcedure.reportList)
            {
                string version_creator = report.GetTag("TAMAR_REPORT_VERSION_COMPOSED_BY");
                version_creators.Add(version_creator);
            }
            m_reviewData = new ReviewData(m_sUserID, version_creators);
            Logger.CreateMessage(PkgID.REP).Notice("CreateReviewData exit.");
        }

        protected void RankReport(string tag)
        {
            Logger.CreateMessage(PkgID.REP).Notice("RankReport entered.");
            // Returns null when no configured score has this tag; that null is passed to SetGrade.
            string value = GetValueByTag(tag);

            // Review data is created lazily on the first rank and reused, so repeated ranks in one
            // session overwrite the grade on the same object.
            if(m_reviewData == null)
            {
                CreateReviewData();
            }

            m_reviewData.SetGrade(value);
            Logger.CreateMessage(PkgID.REP).Notice("RankReport exit.");
        }

        protected void ClearReviewData()
        {
            Logger.CreateMessage(PkgID.REP).Notice("ClearReviewData entered.");
            // Dropping the object means the next rank rebuilds it, re-reading version creators and
            // the user id.
            m_reviewData = null;
            Logger.CreateMessage(PkgID.REP).Notice("ClearReviewData exit.");
        }

        public void PrepareForSign(Report report)
        {
            // Nothing is attached when review is not allowed or no rank was given since the last
            // clear, so the report keeps any ReportReviewData it already had.
            if (AllowReviewInCurrentSession && m_reviewData != null)
            {
                string reviewData = ReviewData.SerializeReviewData(m_reviewData);
                // Encodes and decodes as UTF-8, so characters outside ASCII come out unchanged.
                byte[] utf8Bytes = Encoding.UTF8.GetBytes(reviewData);
                reviewData = Encoding.UTF8.GetString(utf8Bytes);
                RawData reviewDataRawData = new RawData(reviewData, "JSON");
                report.ReportReviewData = reviewDataRawData;
            }
        }

        protected string GetValueByTag(string tag)
        {
            // Linear scan; the first score with a matching tag wins if tags repeat.
            foreach (ReviewScoreCfgData score in this.m_Scores)
            {
                if(score.Tag == tag)
                {
                    return score.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Called only from NewSession when review is allowed; derived classes override it to
        /// enable their button.
        /// </summary>
        protected virtual void EnableReviewButtonForCurrentSession()
        {
        }

        #endregion
    }
}
