namespace REPCORE
{
    using System;
    using System.Collections.Generic;
    using Qualerex.Infra.Log;
    using REPINFRA;
    using REPSTOR;

    public class TemplateManagerBase : BaseHandler, IDisposable
    {
        /// <summary>
        /// The argument tells listeners whether the chosen template came from the report itself.
        /// </summary>
        public delegate void ChooseMasterTemplateHandler(bool bUseReportMasterTemplate);

        protected string m_sCurrUser = string.Empty;
        protected string m_sCurrGroup = string.Empty;
        protected string m_sCurrApp = string.Empty;
        /// <summary>
        /// This is the log context category passed with every template choice entry.
        /// </summary>
        private const int SESSION_LOG_CONTEXT_CATEGORY = 16384;
        private static readonly string CFG_AUTOTEXTS_PATH = @"reports\objects\autotextcontainer";
        private static readonly string CFG_TEMPLATES_PATH = @"reports\objects\templatecontainer";
        private static readonly string CFG_COMMUNITY_AUTOTEXTS_PATH = @"reports\objects\communityautotexttemplatecontainer";
        private static readonly string CFG_COMMUNITY_TEMPLATES_PATH = @"reports\objects\communitydocumenttemplatecontainer";
		private static readonly string CFG_MASTER_TEMPLATES_PATH = @"reports\objects\mastertemplatecontainer";
        private static readonly string CFG_ADDENDUM_MASTER_TEMPLATES_PATH = @"reports\objects\addendumMasterTemplatecontainer";
		private static readonly string CFG_PRELIMINARY_MASTER_TEMPLATES_PATH = @"reports\objects\preliminaryMasterTemplatecontainer";
        private static readonly string CFG_WETREAD_MASTER_TEMPLATES_PATH = @"reports\objects\wetreadMasterTemplatecontainer";
        private static readonly string CFG_REVIEWED_MASTER_TEMPLATES_PATH = @"reports\objects\reviewedMasterTemplatecontainer";
        private static readonly string CFG_APPROVED_MASTER_TEMPLATES_PATH = @"reports\objects\approvedMasterTemplatecontainer";
        private static readonly string CFG_FINAL_MASTER_TEMPLATES_PATH = @"reports\objects\finalMasterTemplatecontainer";

		protected TemplateMatchingContext m_TemplateMatchingContext;
        protected TemplateConditionCFGSerializer m_TemplateConditionCFGSerializer;
        private IAutoTextTemplateContainer m_AutoTextContainer;
        private ICommunityTemplateContainer m_CommunityAutoTextContainer;
        private IDocumentTemplateContainer m_TemplateContainer;
        private ICommunityTemplateContainer m_CommunityTemplateContainer;
        private IMasterTemplateContainer m_MasterTemplateContainer;
        /// <summary>
        /// Every load error starts as ALL_FILES_CORRUPT, so a stage that never loaded is retried on
        /// its first Choose call.
        /// </summary>
        private TemplateError m_MasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IAddendumMasterTemplateContainer m_AddendumMasterTemplateContainer;
        private TemplateError m_AddendumMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IPreliminaryMasterTemplateContainer m_PreliminaryMasterTemplateContainer;
        private TemplateError m_PreliminaryMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IWetreadMasterTemplateContainer m_WetreadMasterTemplateContainer;
        private TemplateError m_WetreadMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IReviewedMasterTemplateContainer m_ReviewedMasterTemplateContainer;
        private TemplateError m_ReviewedMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IApprovedMasterTemplateContainer m_ApprovedMasterTemplateContainer;
        private TemplateError m_ApprovedMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private IFinalMasterTemplateContainer m_FinalMasterTemplateContainer;
        private TemplateError m_FinalMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
        private bool m_bUseReportMasterTemplate;
        private IDocumentTemplate m_CurrentTemplate;
        private IDocumentTemplate m_NormalTemplate;
        private IMasterTemplate m_CurrentMasterTemplate;
        private IAddendumMasterTemplate m_CurrentAddendumMasterTemplate;
        private IPreliminaryMasterTemplate m_CurrentPreliminaryMasterTemplate;
        private IWetreadMasterTemplate m_CurrentWetreadMasterTemplate;
        private IReviewedMasterTemplate m_CurrentReviewedMasterTemplate;
        private IApprovedMasterTemplate m_CurrentApprovedMasterTemplate;
        private IFinalMasterTemplate m_CurrentFinalMasterTemplate;
        private condition_generator m_ConditionGenerator;
        /// <summary>
        /// This holds the GUID of the one virtual template currently in m_TemplateContainer. It is
        /// empty when there is none.
        /// </summary>
        private string m_sVirtualTemplateGuid = string.Empty;

        public event EventHandler AutoTextsContainerLoaded;
        public event EventHandler CommunityAutoTextsContainerLoaded;
        public event EventHandler TemplateContainerLoaded;
        public event EventHandler CommunityTemplateContainerLoaded;
        public event EventHandler CurrentTemplateChanged;
        public event EventHandler MasterTemplateContainerLoaded;
        public event EventHandler MasterTemplateContainerChanged;
        public event EventHandler CurrentMasterTemplateChanged;
        public event ChooseMasterTemplateHandler ChooseMasterTemplateComplete;

        public event EventHandler AddendumMasterTemplateContainerLoaded;
        public event EventHandler AddendumMasterTemplateContainerChanged;
        public event EventHandler CurrentAddendumMasterTemplateChanged;

        public event EventHandler PreliminaryMasterTemplateContainerLoaded;
        public event EventHandler PreliminaryMasterTemplateContainerChanged;
        public event EventHandler CurrentPreliminaryMasterTemplateChanged;

        public event EventHandler WetreadMasterTemplateContainerLoaded;
        public event EventHandler WetreadMasterTemplateContainerChanged;
        public event EventHandler CurrentWetreadMasterTemplateChanged;

        public event EventHandler ReviewedMasterTemplateContainerLoaded;
        public event EventHandler ReviewedMasterTemplateContainerChanged;
        public event EventHandler CurrentReviewedMasterTemplateChanged;

        public event EventHandler ApprovedMasterTemplateContainerLoaded;
        public event EventHandler ApprovedMasterTemplateContainerChanged;
        public event EventHandler CurrentApprovedMasterTemplateChanged;

        public event EventHandler FinalMasterTemplateContainerLoaded;
        public event EventHandler FinalMasterTemplateContainerChanged;
        public event EventHandler CurrentFinalMasterTemplateChanged;

        public IAutoTextTemplateContainer AutoTextContainer
        {
            get { return m_AutoTextContainer; }
        }

        public ICommunityTemplateContainer CommunityAutoTextContainer
        {
            get { return m_CommunityAutoTextContainer; }
        }

        public IDocumentTemplateContainer TemplateContainer
        {
            get { return m_TemplateContainer; }
        }

        public ICommunityTemplateContainer CommunityTemplateContainer
        {
            get { return m_CommunityTemplateContainer; }
        }

        public IMasterTemplateContainer MasterTemplateContainer
        {
            get { return m_MasterTemplateContainer; }
        }

        public IAddendumMasterTemplateContainer AddendumMasterTemplateContainer
        {
            get { return m_AddendumMasterTemplateContainer; }
        }

        public IPreliminaryMasterTemplateContainer PreliminaryMasterTemplateContainer
        {
            get { return m_PreliminaryMasterTemplateContainer; }
        }

        public IWetreadMasterTemplateContainer WetreadMasterTemplateContainer
        {
            get { return m_WetreadMasterTemplateContainer; }
        }

        public IReviewedMasterTemplateContainer ReviewedMasterTemplateContainer
        {
            get { return m_ReviewedMasterTemplateContainer; }
        }

        public IApprovedMasterTemplateContainer ApprovedMasterTemplateContainer
        {
            get { return m_ApprovedMasterTemplateContainer; }
        }

        public IFinalMasterTemplateContainer FinalMasterTemplateContainer
        {
            get { return m_FinalMasterTemplateContainer; }
        }

        public bool UseReportMasterTemplate
        {
            get { return m_bUseReportMasterTemplate; }
        }

        public IDocumentTemplate CurrentTemplate
        {
            get { return m_CurrentTemplate; }
            set
            {
                // The old template is unmarked before the new value is stored, so at most one
                // template carries IsChosen. Setting the same template again unmarks it and then
                // marks it again.
                if (m_CurrentTemplate != null)
                {
                    m_CurrentTemplate.IsChosen = false;
                }

                m_CurrentTemplate = value;

                // Choosing a template other than the virtual one drops the virtual template from
                // the container. Re-selecting the virtual template, or clearing the selection with
                // null, keeps it.
                if (m_CurrentTemplate != null && m_CurrentTemplate.GUID != m_sVirtualTemplateGuid)
                {
                    remove_virtual_template();
                }

                // Setting null clears the selection without logging and without raising
                // CurrentTemplateChanged.
                if (m_CurrentTemplate != null)
                {
					SessionLog.Context("Template", "Choose Template", SESSION_LOG_CONTEXT_CATEGORY, $"Name={m_CurrentTemplate.name} Fitness={m_CurrentTemplate.fitness}");

                    m_CurrentTemplate.IsChosen = true;

                    if (CurrentTemplateChanged != null)
                    {
                        CurrentTemplateChanged(null, null);
                    }
                }
            }
        }

        public IDocumentTemplate NormalTemplate
        {
            get { return m_NormalTemplate; }
            set { m_NormalTemplate = value; }
        }

        public bool IsCurrentTemplateVirtual
        {
            get
            {
                bool bRes = false;

                // With no virtual template recorded, the answer is false without reading
                // m_CurrentTemplate.
                if (!string.IsNullOrEmpty(m_sVirtualTemplateGuid))
                {
                    bRes = m_CurrentTemplate != null && m_CurrentTemplate.GUID == m_sVirtualTemplateGuid;
                }

                return bRes;
            }
        }

        public IMasterTemplate CurrentMasterTemplate
        {
            get { return m_CurrentMasterTemplate; }
            set
            {
                if (m_CurrentMasterTemplate != null)
                {
                    m_CurrentMasterTemplate.IsChosen = false;
                }

                m_CurrentMasterTemplate = value;

                if (m_CurrentMasterTemplate != null)
                {
					SessionLog.Context("MasterTemplate", "Choose Master Template", SESSION_LOG_CONTEXT_CATEGORY, $"Name={m_CurrentMasterTemplate.name}");

                    m_CurrentMasterTemplate.IsChosen = true;

                    if (CurrentMasterTemplateChanged != null)
                    {
                        CurrentMasterTemplateChanged(null, null);
                    }
                }
            }
        }

        public IAddendumMasterTemplate CurrentAddendumMasterTemplate
        {
            get { return m_CurrentAddendumMasterTemplate; }
            set
            {
                if (m_CurrentAddendumMasterTemplate != null)
                {
                    m_CurrentAddendumMasterTemplate.IsChosen = false;
                }

                m_CurrentAddendumMasterTemplate = value;

                if (m_CurrentAddendumMasterTemplate != null)
                {
					SessionLog.Context("AddendumMasterTemplate", "Choose Master Template Addendum", SESSION_LOG_CONTEXT_CATEGORY, $"Name={m_CurrentAddendumMasterTemplate.name}");

                    m_CurrentAddendumMasterTemplate.IsChosen = true;

                    if (CurrentAddendumMasterTemplateChanged != null)
                    {
                        CurrentAddendumMasterTemplateChanged(null, null);
                    }
                }
            }
        }

        public IPreliminaryMasterTemplate CurrentPreliminaryMasterTemplate
        {
            get { return m_CurrentPreliminaryMasterTemplate; }
            set
            {
                if (m_CurrentPreliminaryMasterTemplate != null)
                {
                    m_CurrentPreliminaryMasterTemplate.IsChosen = false;
                }

                m_CurrentPreliminaryMasterTemplate = value;

                if (m_CurrentPreliminaryMasterTemplate != null)
                {
					SessionLog.Context("PreliminaryMasterTemplate", "Choose Master Template Preliminary", SESSION_LOG_CONTEXT_CATEGORY, $"Name={m_CurrentPreliminaryMasterTemplate.name}");

                    m_CurrentPreliminaryMasterTemplate.IsChosen = true;

                    if (CurrentPreliminaryMasterTemplateChanged != null)
                    {
                        CurrentPreliminaryMasterTemplateChanged(null, null);
                    }
                }
            }
        }

        public IWetreadMasterTemplate CurrentWetreadMasterTemplate
        {
            get { return m_CurrentWetreadMasterTemplate; }
            set
            {
                if (m_CurrentWetreadMasterTemplate != null)
                {
                    m_CurrentWetreadMasterTemplate.IsChosen = false;
                }

                m_CurrentWetreadMasterTemplate = value;

                // The wetread, reviewed, approved and final setters share this helper. It logs
                // using the template's own type, so the log entry depends on the object and not on
                // which setter called it.
                fire_current_mastertemplate_changed(m_CurrentWetreadMasterTemplate, CurrentWetreadMasterTemplateChanged);
            }
        }

        public IReviewedMasterTemplate CurrentReviewedMasterTemplate
        {
            get { return m_CurrentReviewedMasterTemplate; }
            set
            {
                if (m_CurrentReviewedMasterTemplate != null)
                {
                    m_CurrentReviewedMasterTemplate.IsChosen = false;
                }

                m_CurrentReviewedMasterTemplate = value;

                fire_current_mastertemplate_changed(m_CurrentReviewedMasterTemplate, CurrentReviewedMasterTemplateChanged);
            }
        }

        public IApprovedMasterTemplate CurrentApprovedMasterTemplate
        {
            get { return m_CurrentApprovedMasterTemplate; }
            set
            {
                if (m_CurrentApprovedMasterTemplate != null)
                {
                    m_CurrentApprovedMasterTemplate.IsChosen = false;
                }

                m_CurrentApprovedMasterTemplate = value;

                fire_current_mastertemplate_changed(m_CurrentApprovedMasterTemplate, CurrentApprovedMasterTemplateChanged);
            }
        }

        public IFinalMasterTemplate CurrentFinalMasterTemplate
        {
            get { return m_CurrentFinalMasterTemplate; }
            set
            {
                if (m_CurrentFinalMasterTemplate != null)
                {
                    m_CurrentFinalMasterTemplate.IsChosen = false;
                }

                m_CurrentFinalMasterTemplate = value;

                fire_current_mastertemplate_changed(m_CurrentFinalMasterTemplate, CurrentFinalMasterTemplateChanged);
            }
        }

        private void fire_current_mastertemplate_changed(IMasterTemplateBase currentMasterTemplate, EventHandler currentMasterTemplateChanged)
        {
            // Null clears the slot silently: no log and no event.
            if (currentMasterTemplate != null)
            {
				SessionLog.Context($"{currentMasterTemplate.type}MasterTemplate", $"Choose Master Template {currentMasterTemplate.type}", SESSION_LOG_CONTEXT_CATEGORY, $"Name={currentMasterTemplate.name}");

                currentMasterTemplate.IsChosen = true;

                if (currentMasterTemplateChanged != null)
                {
                    currentMasterTemplateChanged(null, null);
                }
            }
        }

        /// <summary>
        /// These marker names are fixed strings that layout content is expected to contain;
        /// changing them breaks existing templates.
        /// </summary>
        public static string ReportBodyIdentifier
        {
            get { return "__REPORT_BODY__"; }
        }

        public static string AnalysisIdentifier
        {
            get { return "__ANALYSIS__"; }
        }

        public static string KeyImagesIdentifier
        {
            get { return "__KEY_IMAGES__"; }
        }

        public void Dispose()
        {
            // Containers that are not IDisposable keep their containerLoaded subscription; they
            // are only dropped from this manager.
            IDisposable disposableAutoTextContainer = m_AutoTextContainer as IDisposable;

            if (disposableAutoTextContainer != null)
            {
                m_AutoTextContainer.containerLoaded -= AutoTextContainer_containerLoaded;
                disposableAutoTextContainer.Dispose();
            }
            m_AutoTextContainer = null;

            // The community containers had no handlers attached here, so they are only disposed.
            IDisposable disposableCommunityAutoTextContainer = m_CommunityAutoTextContainer as IDisposable;

            if (disposableCommunityAutoTextContainer != null)
            {
                disposableCommunityAutoTextContainer.Dispose();
            }

            m_CommunityAutoTextContainer = null;

            IDisposable disposableTemplateContainer = m_TemplateContainer as IDisposable;

            if (disposableTemplateContainer != null)
            {
                m_TemplateContainer.containerLoaded -= TemplateContainer_containerLoaded;
                disposableTemplateContainer.Dispose();
            }

            m_TemplateContainer = null;

            IDisposable disposableCommunityTemplateContainer = m_CommunityTemplateContainer as IDisposable;

            if (disposableCommunityTemplateContainer != null)
            {
                disposableCommunityTemplateContainer.Dispose();
            }

            m_CommunityTemplateContainer = null;

            DisposeMasterTemplateContainer(m_MasterTemplateContainer, MasterTemplateContainer_containerLoaded, MasterTemplateContainer_ContainerChanged);
            m_MasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_AddendumMasterTemplateContainer, AddendumMasterTemplateContainer_containerLoaded, AddendumMasterTemplateContainer_ContainerChanged);
            m_AddendumMasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_PreliminaryMasterTemplateContainer, PreliminaryMasterTemplateContainer_containerLoaded, PreliminaryMasterTemplateContainer_ContainerChanged);
            m_PreliminaryMasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_WetreadMasterTemplateContainer, WetreadMasterTemplateContainer_containerLoaded, WetreadMasterTemplateContainer_ContainerChanged);
            m_WetreadMasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_ReviewedMasterTemplateContainer, ReviewedMasterTemplateContainer_containerLoaded, ReviewedMasterTemplateContainer_ContainerChanged);
            m_ReviewedMasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_ApprovedMasterTemplateContainer, ApprovedMasterTemplateContainer_containerLoaded, ApprovedMasterTemplateContainer_ContainerChanged);
            m_ApprovedMasterTemplateContainer = null;

            DisposeMasterTemplateContainer(m_FinalMasterTemplateContainer, FinalMasterTemplateContainer_containerLoaded, FinalMasterTemplateContainer_ContainerChanged);
            m_FinalMasterTemplateContainer = null;
        }

        private void DisposeMasterTemplateContainer(IMasterTemplateContainerBase masterTemplateContainer, Action<object, EventArgs> masterTemplateContainer_containerLoaded, Action<object, EventArgs> masterTemplateContainer_ContainerChanged)
        {
            // Handlers are removed only from disposable containers, mirroring the auto-text and
            // template branches above.
            if (masterTemplateContainer != null)
            {
                IDisposable disposableMasterTemplateContainer = masterTemplateContainer as IDisposable;

                if (disposableMasterTemplateContainer != null)
                {
                    masterTemplateContainer.containerLoaded -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), masterTemplateContainer_containerLoaded.Target, masterTemplateContainer_containerLoaded.Method);
                    masterTemplateContainer.ContainerChanged -= (ContainerChangedEventHandler)Delegate.CreateDelegate(typeof(ContainerChangedEventHandler), masterTemplateContainer_ContainerChanged.Target, masterTemplateContainer_ContainerChanged.Method);
                    disposableMasterTemplateContainer.Dispose();
                }
            }
        }

        public void Init(string application, string user, string group, bool loadOnlyMasterTemplates)
        {
            m_sCurrApp = application;
            m_sCurrUser = user;
            m_sCurrGroup = group;

            // Matching tables must exist before the condition generator is built from them.
            TemplateMatchingTables.Instance.Init();

            m_ConditionGenerator = new condition_generator(
                TemplateMatchingTables.Instance.WeightFunctionsTable,
                TemplateMatchingTables.Instance.SynonymTableContainer);

            m_TemplateConditionCFGSerializer = new TemplateConditionCFGSerializer();

            // The schema is loaded before the containers, because auto-text names are added to it
            // and containers are registered with it while loading.
            SchemaManager.Instance.Load();

            // Master templates are always loaded. Auto-texts, document templates and both
            // community containers are skipped when only master templates are requested, so those
            // properties stay null.
            if (!loadOnlyMasterTemplates)
            {
                // Order matters: each community container is given the plain container created
                // just before it as its TargetContainer.
                initialize_auto_texts();
                initialize_community_autotexts();
                initialize_templates();
                initialize_community_templates();
            }

            initialize_master_templates();
            initialize_addendum_master_templates();
            initialize_preliminary_master_templates();
            initialize_wetread_master_templates();
            initialize_reviewed_master_templates();
            initialize_approved_master_templates();
            initialize_final_master_templates();
        }

        public void NewSession(Infra.IOD_MsgWrapper msg)
        {
			Logger.CreateMessage(Module.TemplateManager).Debug("NewSession started.");

            // The context is rebuilt per study message. The Choose methods and condition
            // generation read it, so they must run after this call.
            m_TemplateMatchingContext = TemplateMatchingTables.Instance.CreateContext(msg);

			Logger.CreateMessage(Module.TemplateManager).Debug("NewSession ended.");
        }

        public void CloseSession()
        {
            Logger.CreateMessage(Module.TemplateManager).Debug($"CloseSession entered");

            // The context is dropped at session end. Choosing or generating before the next
            // NewSession works with a null context.
            m_TemplateMatchingContext = null;

            if (m_AutoTextContainer != null)
            {
                m_AutoTextContainer.CloseSession();
            }

            if (m_CommunityAutoTextContainer != null)
            {
                m_CommunityAutoTextContainer.CloseSession();
            }

            if (m_TemplateContainer != null)
            {
                m_TemplateContainer.CloseSession();
            }

            if (m_CommunityTemplateContainer != null)
            {
                m_CommunityTemplateContainer.CloseSession();
            }

            if (m_MasterTemplateContainer != null)
            {
                m_MasterTemplateContainer.CloseSession();
            }

            if (m_AddendumMasterTemplateContainer != null)
            {
                m_AddendumMasterTemplateContainer.CloseSession();
            }

            if (m_PreliminaryMasterTemplateContainer != null)
            {
                m_PreliminaryMasterTemplateContainer.CloseSession();
            }

            if (m_WetreadMasterTemplateContainer != null)
            {
                m_WetreadMasterTemplateContainer.CloseSession();
            }

            if (m_ReviewedMasterTemplateContainer != null)
            {
                m_ReviewedMasterTemplateContainer.CloseSession();
            }

            if (m_ApprovedMasterTemplateContainer != null)
            {
                m_ApprovedMasterTemplateContainer.CloseSession();
            }

            if (m_FinalMasterTemplateContainer != null)
            {
                m_FinalMasterTemplateContainer.CloseSession();
            }

            Logger.CreateMessage(Module.TemplateManager).Debug("CloseSession ended");
        }

        /// <summary>
        /// Choose a new Master Template or the master template from the report
        /// </summary>
        /// <param name="report">
        /// A report based on which we should choose a new master template.
        /// </param>
        public void ChooseMasterTemplate(Report report)
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            // The flag is reset first so a previous report's choice never carries over into this
            // one.
            m_bUseReportMasterTemplate = false;

            // The load error starts as ALL_FILES_CORRUPT and stays non-OK after a partial load, so
            // SOME_FILES_CORRUPT also triggers a full reload here. The reload replaces the
            // container object before any template is chosen from it.
            if (m_MasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("MasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_master_templates();
            }

            // A template named by the report takes priority over matching.
            // m_bUseReportMasterTemplate becomes true only when that GUID is found in the current
            // container.
            if (!report.HasMasterTemplateGUID)
            {
                Logger.CreateMessage(Module.TemplateManager).Debug("ChooseMasterTemplate report does not contain a master template, choose a new master template.");
                CurrentMasterTemplate = (IMasterTemplate)master_template_chooser.choose_master_template(m_MasterTemplateContainer, m_TemplateMatchingContext);
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Debug("ChooseMasterTemplate use master template from report.");

                string strNotificationMasterTemplateGuid = report.MasterTemplateGUID;

                CurrentMasterTemplate = (IMasterTemplate)m_MasterTemplateContainer.FindByGUID(strNotificationMasterTemplateGuid);

                if (CurrentMasterTemplate != null)
                {
                    m_bUseReportMasterTemplate = true;
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error("ChooseMasterTemplate failed to locate MT by GUID({0})", strNotificationMasterTemplateGuid);
                }
            }

            // Both paths fall back to the container's default: no match from the chooser, or a
            // report GUID that is not in the container. The flag passed to
            // ChooseMasterTemplateComplete then stays false.
            if (CurrentMasterTemplate == null)
            {
                Logger.CreateMessage(Module.TemplateManager).Debug("ChooseMasterTemplate take MT from default MT.");
                CurrentMasterTemplate = m_MasterTemplateContainer.DefaultMasterTemplate;
            }

            if (ChooseMasterTemplateComplete != null)
            {
                ChooseMasterTemplateComplete(m_bUseReportMasterTemplate);
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseMasterTemplate exit.");
        }

        public void ChooseMasterTemplate(IMasterTemplate masterTemplate)
        {
            // Null means "use the default", so callers can reset the choice without looking up the
            // default themselves.
            if (null == masterTemplate)
            {
                masterTemplate = MasterTemplateContainer.DefaultMasterTemplate;
            }

            // The setter runs only when the GUID differs. Re-choosing the current template
            // therefore raises no CurrentMasterTemplateChanged, but ChooseMasterTemplateComplete
            // is still raised. m_bUseReportMasterTemplate keeps whatever the last
            // ChooseMasterTemplate(Report) set.
            if (CurrentMasterTemplate.GUID != masterTemplate.GUID)
            {
                CurrentMasterTemplate = masterTemplate;
            }

            if (ChooseMasterTemplateComplete != null)
            {
                ChooseMasterTemplateComplete(m_bUseReportMasterTemplate);
            }
        }

        public void ChooseAddendumMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseAddendumMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_AddendumMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("AddendumMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_addendum_master_templates();
            }

            // No null check is made on the addendum container after the reload attempt.
            CurrentAddendumMasterTemplate = (IAddendumMasterTemplate)master_template_chooser.choose_master_template(m_AddendumMasterTemplateContainer, m_TemplateMatchingContext);

            if (CurrentAddendumMasterTemplate == null)
            {
                CurrentAddendumMasterTemplate = m_AddendumMasterTemplateContainer.DefaultAddendumMasterTemplate;
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseMasterAddendumTemplate exit.");
        }

        public void ChoosePreliminaryMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChoosePreliminaryMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_PreliminaryMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("PreliminaryMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_preliminary_master_templates();
            }

            // No null check is made on the preliminary container after the reload attempt.
            CurrentPreliminaryMasterTemplate = (IPreliminaryMasterTemplate)master_template_chooser.choose_master_template(
                m_PreliminaryMasterTemplateContainer, m_TemplateMatchingContext);

            if (CurrentPreliminaryMasterTemplate == null)
            {
                CurrentPreliminaryMasterTemplate = m_PreliminaryMasterTemplateContainer.DefaultPreliminaryMasterTemplate;
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseMasterPreliminaryTemplate exit.");
        }

        public void ChooseWetreadMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseWetreadMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_WetreadMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("WetreadMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_wetread_master_templates();
            }

            // Unlike the main, addendum and preliminary stages, this stage checks the container
            // for null after the reload attempt. If it is still missing, the current wetread
            // template is left unchanged.
            if (m_WetreadMasterTemplateContainer != null)
            {
                CurrentWetreadMasterTemplate = (IWetreadMasterTemplate)master_template_chooser.choose_master_template(
                    m_WetreadMasterTemplateContainer, m_TemplateMatchingContext);

                if (CurrentWetreadMasterTemplate == null)
                {
                    CurrentWetreadMasterTemplate = m_WetreadMasterTemplateContainer.DefaultWetreadMasterTemplate;
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("WetreadMasterTemplateContainer was not loaded.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseWetreadMasterTemplate exit.");
        }

        public void ChooseReviewedMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseReviewedMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_ReviewedMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("ReviewedMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_reviewed_master_templates();
            }

            // If the container is still null after the reload attempt, only an error is logged and
            // the current reviewed template keeps its earlier value.
            if (m_ReviewedMasterTemplateContainer != null)
            {
                CurrentReviewedMasterTemplate = (IReviewedMasterTemplate)master_template_chooser.choose_master_template(
                    m_ReviewedMasterTemplateContainer, m_TemplateMatchingContext);

                if (CurrentReviewedMasterTemplate == null)
                {
                    CurrentReviewedMasterTemplate = m_ReviewedMasterTemplateContainer.DefaultReviewedMasterTemplate;
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("ReviewedMasterTemplateContainer was not loaded.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseReviewedMasterTemplate exit.");
        }

		public void ChooseApprovedMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseApprovedMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_ApprovedMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("ApprovedMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_approved_master_templates();
            }

            // If the container is still null after the reload attempt, only an error is logged and
            // the current approved template keeps its earlier value.
            if (m_ApprovedMasterTemplateContainer != null)
            {
                CurrentApprovedMasterTemplate = (IApprovedMasterTemplate)master_template_chooser.choose_master_template(
                    m_ApprovedMasterTemplateContainer, m_TemplateMatchingContext);

                if (CurrentApprovedMasterTemplate == null)
                {
                    CurrentApprovedMasterTemplate = m_ApprovedMasterTemplateContainer.DefaultApprovedMasterTemplate;
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("ApprovedMasterTemplateContainer was not loaded.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseApprovedMasterTemplate exit.");
        }

        public void ChooseFinalMasterTemplate()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseFinalMasterTemplate entered.");

            // If language tag is enabled in configuration, match the master template by the report's language
            SetMasterTemplateFilterByLanguageTags();

            if (m_FinalMasterTemplatesLoadError != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Warning("FinalMasterTemplateContainer was not loaded successfully during system startup, retry loading now.");
                initialize_final_master_templates();
            }

            // If the container is still null after the reload attempt, only an error is logged and
            // the current final template keeps its earlier value.
            if (m_FinalMasterTemplateContainer != null)
            {
                CurrentFinalMasterTemplate = (IFinalMasterTemplate)master_template_chooser.choose_master_template(
                    m_FinalMasterTemplateContainer, m_TemplateMatchingContext);

                if (CurrentFinalMasterTemplate == null)
                {
                    CurrentFinalMasterTemplate = m_FinalMasterTemplateContainer.DefaultFinalMasterTemplate;
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("FinalMasterTemplateContainer was not loaded.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("ChooseFinalMasterTemplate exit.");
        }

        /// <summary>
        /// The new template is added to m_TemplateContainer and remembered as the single virtual
        /// template, replacing any earlier one.
        /// </summary>
        public bool AddVirtualTemplate(Infra.RawData data, string tempalteName, out ITemplate template)
        {
            return add_virtual_template(data, m_TemplateContainer, tempalteName, out template);
        }

        /// <summary>
        /// A created template is not added to any container. When TemplateType.Template is
        /// requested, it gets conditions from the current session context.
        /// </summary>
        public bool GenerateTemplateObj(ITemplateContainer templateContainer, string templateType,
            enSerializeFormat serializeFormat, TemplateType template_type, out ITemplate template)
        {
            return generate_template_obj(templateContainer, templateType, serializeFormat, template_type, out template);
        }

        /// <summary>
        /// The main master template is chosen first, and this is the only stage that raises
        /// ChooseMasterTemplateComplete. Every stage reapplies the language tag and uses the same
        /// matching context built in NewSession.
        /// </summary>
        public void ChooseAllMasterTemplates(Report report)
        {
            ChooseMasterTemplate(report);
            ChoosePreliminaryMasterTemplate();
            ChooseAddendumMasterTemplate();
            ChooseWetreadMasterTemplate();
            ChooseReviewedMasterTemplate();
            ChooseApprovedMasterTemplate();
            ChooseFinalMasterTemplate();
        }

        /// <summary>
        /// This overwrites any earlier value for the tag in the session context. It needs
        /// NewSession to have created the context first.
        /// </summary>
        private void SetContextTag(string tag, List<string> value)
        {
            m_TemplateMatchingContext[tag] = value;
        }

        /// <summary>
        /// The base handler hook is left empty; this manager has no buttons.
        /// </summary>
        protected override void init_button_manager()
        {
        }

        private void initialize_auto_texts()
        {
            m_AutoTextContainer = Infra.ObjectFactory.CreateUP(CFG_AUTOTEXTS_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IAutoTextTemplateContainer;

            if (m_AutoTextContainer != null)
            {
                Logger.CreateMessage(Module.TemplateManager).Debug("initialize_auto_texts after Create.");

                m_AutoTextContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                TemplateError AutoTextsLoadError = m_AutoTextContainer.Init(m_sCurrApp, m_sCurrUser, m_sCurrGroup);

                if (AutoTextsLoadError == TemplateError.SUCCESS)
                {
                    Logger.CreateMessage(Module.TemplateManager).Debug("initialize_auto_texts after Init.");
                    m_AutoTextContainer.containerLoaded += AutoTextContainer_containerLoaded;

                    TemplateError error = m_AutoTextContainer.Load();

                    if (error == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_auto_texts: Some Auto-Texts were not loaded!");
                    }

                    // A partial load still publishes the container and registers names in the
                    // schema. Only ALL_FILES_CORRUPT withholds it and removes the handler.
                    if (error != TemplateError.ALL_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Debug("initialize_auto_texts successfully loaded");

                        foreach (ITemplate template in m_AutoTextContainer)
                        {
                            // A failure to add one name is swallowed so the remaining auto-texts
                            // are still registered.
                            try
                            {
                                SchemaManager.Instance.Add(new SchemaManager.triplet(SchemaNames.AUTO_TEXTS, template.name, template.name));
                            }
                            catch
                            {
                            }
                        }

                        Logger.CreateMessage(Module.TemplateManager).Debug("initialize_auto_texts added auto-text names to schema manager.");

                        SchemaManager.Instance.AutoTextTemplateContainer = m_AutoTextContainer;
                    }
                    else
                    {
                        m_AutoTextContainer.containerLoaded -= AutoTextContainer_containerLoaded;
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_auto_texts: Failed to load entire Auto-Text container!");
                    }
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error("initialize_auto_texts failed to initialize auto-text container.");
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("initialize_auto_texts failed to initialize auto-text container.");
            }
        }

        private void AutoTextContainer_containerLoaded(object sender, EventArgs e)
        {
            if (AutoTextsContainerLoaded != null)
            {
                AutoTextsContainerLoaded(sender, e);
            }
        }

        private void initialize_community_autotexts()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("initialize_community_templates entered.");

            m_CommunityAutoTextContainer = Infra.ObjectFactory.CreateUP(CFG_COMMUNITY_AUTOTEXTS_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as ICommunityTemplateContainer;

            if (m_CommunityAutoTextContainer != null)
            {
                // TargetContainer is taken as it stands; it is null if the auto-text container
                // could not be created.
                m_CommunityAutoTextContainer.TargetContainer = m_AutoTextContainer;
                m_CommunityAutoTextContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;

                // The Loaded event is raised as soon as the community container exists. No Init or
                // Load is called on it here.
                if (CommunityAutoTextsContainerLoaded != null)
                {
                    CommunityAutoTextsContainerLoaded(null, null);
                }

                Logger.CreateMessage(Module.TemplateManager).Debug("initialize_community_autotexts successfully loaded");
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("initialize_community_autotexts failed to initialize community auto-text container.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("initialize_community_templates exit.");
        }

        private void initialize_templates()
        {
            m_TemplateContainer = Infra.ObjectFactory.CreateUP(CFG_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IDocumentTemplateContainer;

            if (m_TemplateContainer != null)
            {
                m_TemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Logger.CreateMessage(Module.TemplateManager).Debug("initialize_templates after Create.");

                if (m_TemplateContainer.Init(
                        m_sCurrApp, m_sCurrUser,
                        m_sCurrGroup) == TemplateError.SUCCESS)
                {
                    Logger.CreateMessage(Module.TemplateManager).Debug("initialize_templates after Init.");

                    m_TemplateContainer.containerLoaded += TemplateContainer_containerLoaded;
                    TemplateError error = m_TemplateContainer.Load();

                    if (error == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_templates: Some templates were not loaded!");
                    }

                    // A partial load is still handed to SchemaManager. A total failure leaves
                    // SchemaManager's document container unset.
                    if (error != TemplateError.ALL_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Debug("initialize_templates successfully loaded");
                        SchemaManager.Instance.DocumentTemplateContainer = m_TemplateContainer;
                    }
                    else
                    {
                        m_TemplateContainer.containerLoaded -= TemplateContainer_containerLoaded;
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_templates Failed to load entire Auto-Text container!");
                    }
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error("initialize_templates failed to initialize auto-text container.");
                }
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("initialize_templates failed to initialize auto-text container.");
            }
        }

        private void TemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (TemplateContainerLoaded != null)
            {
                TemplateContainerLoaded(sender, e);
            }
        }

        private void initialize_community_templates()
        {
            Logger.CreateMessage(Module.TemplateManager).Notice("initialize_community_templates entered.");

            m_CommunityTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_COMMUNITY_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as ICommunityTemplateContainer;

            if (m_CommunityTemplateContainer != null)
            {
                // TargetContainer is null here when template loading was skipped or the factory
                // failed.
                m_CommunityTemplateContainer.TargetContainer = m_TemplateContainer;
                m_CommunityTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;

                // The Loaded event is raised as soon as the container exists; no Init or Load is
                // called on it here.
                if (CommunityTemplateContainerLoaded != null)
                {
                    CommunityTemplateContainerLoaded(null, null);
                }

                Logger.CreateMessage(Module.TemplateManager).Debug("initialize_community_templates successfully loaded");
            }
            else
            {
                Logger.CreateMessage(Module.TemplateManager).Error("initialize_community_templates failed to initialize community templates container.");
            }

            Logger.CreateMessage(Module.TemplateManager).Notice("initialize_community_templates exit.");
        }

        private void initialize_master_templates()
        {
            // The error is set to OK before creation. If the factory returns null, it records
            // ALL_FILES_CORRUPT, as the stage containers do, so ChooseMasterTemplate retries.
            m_MasterTemplatesLoadError = TemplateError.SUCCESS;
            m_MasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IMasterTemplateContainer;
            if (m_MasterTemplateContainer != null)
            {
                m_MasterTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Logger.CreateMessage(Module.TemplateManager).Debug("initialize_master_templates after Create.");

                m_MasterTemplatesLoadError = m_MasterTemplateContainer.Init(m_sCurrApp, m_sCurrUser, m_sCurrGroup);
                if (m_MasterTemplatesLoadError == TemplateError.SUCCESS)
                {
                    Logger.CreateMessage(Module.TemplateManager).Debug("initialize_master_templates after Init.");
                    // containerLoaded is subscribed before Load so the event raised while loading
                    // is forwarded.
                    m_MasterTemplateContainer.containerLoaded += MasterTemplateContainer_containerLoaded;
                    m_MasterTemplatesLoadError = m_MasterTemplateContainer.Load();

                    if (m_MasterTemplatesLoadError == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_master_templates: Some templates were not loaded!");
                    }

                    // SOME_FILES_CORRUPT still counts as loaded. Only a total failure unsubscribes
                    // and skips ContainerChanged.
                    if (m_MasterTemplatesLoadError != TemplateError.ALL_FILES_CORRUPT)
                    {
                        m_MasterTemplateContainer.ContainerChanged += MasterTemplateContainer_ContainerChanged;
                        Logger.CreateMessage(Module.TemplateManager).Debug("initialize_master_templates successfully loaded");
                    }
                    else
                    {
                        m_MasterTemplateContainer.containerLoaded -= MasterTemplateContainer_containerLoaded;
                        Logger.CreateMessage(Module.TemplateManager).Error("initialize_master_templates Failed to load entire master template container!");
                    }
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error("initialize_master_templates failed to initialize master template container.");
                }
            }
            else
            {
                m_MasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
                Logger.CreateMessage(Module.TemplateManager).Error("initialize_master_templates failed to initialize master template container.");
            }
        }

        private void MasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (MasterTemplateContainerLoaded != null)
            {
                MasterTemplateContainerLoaded(sender, e);
            }
        }

        private void MasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (MasterTemplateContainerChanged != null)
            {
                MasterTemplateContainerChanged(sender, e);
            }
        }

        private void initialize_addendum_master_templates()
        {
            // The error is set to OK before creation. initialize_master_template then overwrites
            // it with the real outcome.
            m_AddendumMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_AddendumMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_ADDENDUM_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IAddendumMasterTemplateContainer;

            initialize_master_template(m_AddendumMasterTemplateContainer, ref m_AddendumMasterTemplatesLoadError, TemplateType.Addendum.ToString(),
                AddendumMasterTemplateContainer_containerLoaded, AddendumMasterTemplateContainer_ContainerChanged);
        }

        private void AddendumMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (AddendumMasterTemplateContainerLoaded != null)
            {
                AddendumMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void AddendumMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (AddendumMasterTemplateContainerChanged != null)
            {
                AddendumMasterTemplateContainerChanged(sender, e);
            }
        }

        private void initialize_preliminary_master_templates()
        {
            m_PreliminaryMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_PreliminaryMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_PRELIMINARY_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IPreliminaryMasterTemplateContainer;

            initialize_master_template(m_PreliminaryMasterTemplateContainer, ref m_PreliminaryMasterTemplatesLoadError, TemplateType.Preliminary.ToString(),
                PreliminaryMasterTemplateContainer_containerLoaded, PreliminaryMasterTemplateContainer_ContainerChanged);
        }

        private void PreliminaryMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (PreliminaryMasterTemplateContainerLoaded != null)
            {
                PreliminaryMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void PreliminaryMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (PreliminaryMasterTemplateContainerChanged != null)
            {
                PreliminaryMasterTemplateContainerChanged(sender, e);
            }
		}

        private void initialize_wetread_master_templates()
        {
            m_WetreadMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_WetreadMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_WETREAD_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IWetreadMasterTemplateContainer;

            initialize_master_template(m_WetreadMasterTemplateContainer, ref m_WetreadMasterTemplatesLoadError, TemplateType.Wetread.ToString(),
                WetreadMasterTemplateContainer_containerLoaded, WetreadMasterTemplateContainer_ContainerChanged);
        }

        private void initialize_reviewed_master_templates()
        {
            m_ReviewedMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_ReviewedMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_REVIEWED_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IReviewedMasterTemplateContainer;

            initialize_master_template(m_ReviewedMasterTemplateContainer, ref m_ReviewedMasterTemplatesLoadError, TemplateType.Reviewed.ToString(),
                ReviewedMasterTemplateContainer_containerLoaded, ReviewedMasterTemplateContainer_ContainerChanged);
        }

        private void initialize_approved_master_templates()
        {
            m_ApprovedMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_ApprovedMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_APPROVED_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IApprovedMasterTemplateContainer;

            initialize_master_template(m_ApprovedMasterTemplateContainer, ref m_ApprovedMasterTemplatesLoadError, TemplateType.Approved.ToString(),
                ApprovedMasterTemplateContainer_containerLoaded, ApprovedMasterTemplateContainer_ContainerChanged);
        }

        private void initialize_final_master_templates()
        {
            m_FinalMasterTemplatesLoadError = TemplateError.SUCCESS;
            m_FinalMasterTemplateContainer = Infra.ObjectFactory.CreateUP(CFG_FINAL_MASTER_TEMPLATES_PATH, m_sCurrApp, m_sCurrUser, m_sCurrGroup) as IFinalMasterTemplateContainer;

            initialize_master_template(m_FinalMasterTemplateContainer, ref m_FinalMasterTemplatesLoadError, TemplateType.Final.ToString(),
                FinalMasterTemplateContainer_containerLoaded, FinalMasterTemplateContainer_ContainerChanged);
        }

        /// <summary>
        /// This holds the load sequence shared by the stage containers. The error is passed by ref
        /// so each stage's own field ends as the last result: Init's error, Load's result, or
        /// ALL_FILES_CORRUPT when the factory produced nothing. The transition string is only used
        /// in log text.
        /// </summary>
        private void initialize_master_template(IMasterTemplateContainerBase masterTemplateContainer, ref TemplateError notificationMasterTemplatesLoadError, string transition,
            Action<object, EventArgs> masterTemplateContainer_containerLoaded, Action<object, EventArgs> masterTemplateContainer_ContainerChanged)
        {
            if (masterTemplateContainer != null)
            {
                masterTemplateContainer.TemplateConditionSerializer = m_TemplateConditionCFGSerializer;
                Logger.CreateMessage(Module.TemplateManager).Debug($"initialize_{transition}_master_templates after Create.");

                notificationMasterTemplatesLoadError = masterTemplateContainer.Init(m_sCurrApp, m_sCurrUser, m_sCurrGroup);
                if (notificationMasterTemplatesLoadError == TemplateError.SUCCESS)
                {
                    Logger.CreateMessage(Module.TemplateManager).Debug($"initialize_{transition}_master_templates after Init.");
                    // containerLoaded is subscribed before Load so the event raised during loading
                    // reaches this manager.
                    masterTemplateContainer.containerLoaded += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), masterTemplateContainer_containerLoaded.Target, masterTemplateContainer_containerLoaded.Method);
                    notificationMasterTemplatesLoadError = masterTemplateContainer.Load();

                    if (notificationMasterTemplatesLoadError == TemplateError.SOME_FILES_CORRUPT)
                    {
                        Logger.CreateMessage(Module.TemplateManager).Error($"initialize_{transition}_master_templates: Some templates were not loaded!");
                    }

                    // A partial load still counts as usable and gets ContainerChanged. Only a
                    // total failure unsubscribes containerLoaded again, leaving no handlers on
                    // that container.
                    if (notificationMasterTemplatesLoadError != TemplateError.ALL_FILES_CORRUPT)
                    {
                        masterTemplateContainer.ContainerChanged += (ContainerChangedEventHandler)Delegate.CreateDelegate(typeof(ContainerChangedEventHandler), masterTemplateContainer_ContainerChanged.Target, masterTemplateContainer_ContainerChanged.Method);
                        Logger.CreateMessage(Module.TemplateManager).Debug($"initialize_{transition}_master_templates successfully loaded");
                    }
                    else
                    {
                        masterTemplateContainer.containerLoaded -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), masterTemplateContainer_containerLoaded.Target, masterTemplateContainer_containerLoaded.Method);
                        Logger.CreateMessage(Module.TemplateManager).Error($"initialize_{transition}_master_templates failed to load entire master template container!");
                    }
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error($"initialize_{transition}_master_templates failed to initialize master template container.");
                }
            }
            else
            {
                // A missing container is recorded as ALL_FILES_CORRUPT so the matching Choose
                // method retries loading.
                notificationMasterTemplatesLoadError = TemplateError.ALL_FILES_CORRUPT;
                Logger.CreateMessage(Module.TemplateManager).Error($"initialize_{transition}_master_templates failed to initialize master template container.");
            }
        }

        private void WetreadMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (WetreadMasterTemplateContainerLoaded != null)
            {
                WetreadMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void WetreadMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (WetreadMasterTemplateContainerChanged != null)
            {
                WetreadMasterTemplateContainerChanged(sender, e);
            }
        }

        private void ReviewedMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (ReviewedMasterTemplateContainerLoaded != null)
            {
                ReviewedMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void ReviewedMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (ReviewedMasterTemplateContainerChanged != null)
            {
                ReviewedMasterTemplateContainerChanged(sender, e);
            }
        }

        private void ApprovedMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (ApprovedMasterTemplateContainerLoaded != null)
            {
                ApprovedMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void ApprovedMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (ApprovedMasterTemplateContainerChanged != null)
            {
                ApprovedMasterTemplateContainerChanged(sender, e);
            }
        }

        private void FinalMasterTemplateContainer_containerLoaded(object sender, EventArgs e)
        {
            if (FinalMasterTemplateContainerLoaded != null)
            {
                FinalMasterTemplateContainerLoaded(sender, e);
            }
        }

        private void FinalMasterTemplateContainer_ContainerChanged(object sender, EventArgs e)
        {
            if (FinalMasterTemplateContainerChanged != null)
            {
                FinalMasterTemplateContainerChanged(sender, e);
            }
        }

        private void remove_virtual_template()
        {
            // An empty GUID means no virtual template has been added, or none was ever recorded,
            // so there is nothing to remove.
            if (!string.IsNullOrEmpty(m_sVirtualTemplateGuid))
            {
                ITemplateBase tempTemplate = m_TemplateContainer.FindByGUID(m_sVirtualTemplateGuid);
                if (tempTemplate != null)
                {
                    // The removal goes by name, looked up through Find, rather than by the object
                    // FindByGUID returned. Whatever Find returns for that name is what gets
                    // removed.
                    ITemplateBase tempRemoveTemplate = m_TemplateContainer.Find(tempTemplate.name);
                    m_TemplateContainer.Remove(tempRemoveTemplate);
                }
            }
        }

        private bool add_virtual_template(Infra.RawData data, ITemplateContainer templateContainer, string templateName, out ITemplate template)
        {
            string strTemplateType = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE");

            // The template type string comes from the localized resource rather than the
            // TemplateType value. With VirtualTemplate as the type, no match conditions are
            // generated.
            if (!generate_template_obj(templateContainer, strTemplateType, enSerializeFormat.String, TemplateType.VirtualTemplate, out template))
            {
                Logger.CreateMessage(Module.TemplateManager).Error("add_template failed generate template object.");
                return false;
            }
            // The cast requires the container to create IDocumentTemplate objects. A failed cast
            // lands in the catch, and nothing has been added to the container yet.
            try
            {
                ((IDocumentTemplate)template).data = data;
                template.name = templateName;
            }
            catch (Exception e)
            {
                Logger.CreateMessage(Module.TemplateManager).Error("add_virtual_template failed to apply set template content", e);
                return false;
            }

            // The previous virtual template is removed only after the new one is built and named.
            // If creation or naming fails, the earlier virtual template stays in the container and
            // m_sVirtualTemplateGuid still points at it.
            remove_virtual_template();
            if (templateContainer.Add(template, template.GUID) != TemplateError.SUCCESS)
            {
                Logger.CreateMessage(Module.TemplateManager).Error("add_virtual_template failed to add template to container");
                return false;
            }

            // The GUID is recorded only after Add returns OK. From then on, choosing any template
            // with a different GUID removes this one from the container through the
            // CurrentTemplate setter.
            m_sVirtualTemplateGuid = template.GUID;
            return true;
        }

        private bool generate_template_obj(ITemplateContainer templateContainer, string templateType,
            enSerializeFormat serializeFormat, TemplateType template_type, out ITemplate template)
        {
            // The out value is null whenever false is returned.
            template = null;

            try
            {
                template = templateContainer.Create(serializeFormat) as ITemplate;
            }
            catch (Exception e)
            {
                Logger.CreateMessage(Module.TemplateManager).Error("generate_template_obj Create failed", e);
                template = null;
                return false;
            }

            // Create may return a non-ITemplate, which "as" turns into null; that is reported as a
            // failure just like an exception.
            if (template == null)
            {
                Logger.CreateMessage(Module.TemplateManager).Error("generate_template_obj Create failed");
                return false;
            }

            template.type = template_type;

            // Only ordinary templates get conditions, built from the current session context. A
            // failure there is logged, and the template is still returned as created.
            if (template_type == TemplateType.Template)
            {
                TemplateConditionList condition_list = null;

                try
                {
                    condition_list = m_ConditionGenerator.generate(m_TemplateMatchingContext);
                }
                catch (Exception e)
                {
                   Logger.CreateMessage(Module.TemplateManager).Error("generate_template_obj failed to generate most fit conditions", e);
                }

                if (condition_list != null)
                {
                    template.Conditions = condition_list;
                }
                else
                {
                    Logger.CreateMessage(Module.TemplateManager).Error("generate_template_obj conditions generator returned an empty condition list");
                }
            }

            return true;
        }

        /// <summary>
        /// If language tag is enabled in configuration, match the master template by the report's language
        /// </summary>
        private void SetMasterTemplateFilterByLanguageTags()
        {
			// The language tag is written into the matching context before each stage's choice, so
			// templates are matched against the current dictation culture. When multi-language is
			// off, the context is left as is, including any tag set earlier.
			if (ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableMultiLanguage)
            {
                SetContextTag(ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportMasterTemplateByLanguageTag, new List<string>{ ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.GetCurrentLanguageConfig().Culture });
                Logger.CreateMessage(Module.TemplateManager).Debug("SetContextTag tag = " + ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportMasterTemplateByLanguageTag + ",  value = " + ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.GetCurrentLanguageConfig().Culture);
             }
        }
    }
}
