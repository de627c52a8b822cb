/*
 * Holds the editor's settings as one object made of per-area sections, and gives most areas a
 * subclass that can write a changed value back to the configuration store. EditorConfiguration
 * receives sections built elsewhere, rebuilds most of them through EditorConfigurationBuilder in
 * ResetToSystem, and fills the REPCORE-built sections only when BuildCoreSections is called. Every
 * class whose name ends in Imp first has its base built by REPCORE.EditorConfigurationBuilder from
 * EditorConfigurationBuilder.CoreHelper(helper), then overwrites that base with the values passed
 * to its constructor. Most Write methods turn a relative key into a path through the shared
 * EditorConfigurationHelper's TranslatePath, write the value there, and then update the matching
 * property in memory, so readers of the section see the new value without a reload.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using SECMCOMLib;
using CFGLib;
using UPLib;

using REPINFRA;
using System.Text;


namespace REPEDIT
{
    /// <summary>
    /// Implements IEditorConfiguration.
    /// This class is a collection of configuration objects for Editor.
    /// </summary>
    public class EditorConfiguration : IEditorConfiguration
    {
        #region members
        /// <summary>
        /// Set from the constructor argument and recomputed by ResetToSystem from the
        /// editor\two_new_lines_on_new_paragraph integer; exposed read-only through
        /// DoubleNewLineOnNewParagraph.
        /// </summary>
        private bool m_bDoubleNewLineOnNewParagraph;
        /// <summary>
        /// Section fields are assigned only in the constructor and, for some of them, in
        /// ResetToSystem; no accessor has a setter, so no other code path swaps a section object
        /// here.
        /// </summary>
        private SmartSelectionConfiguration m_SmartSelectionConfiguration;
        private CapitalizationConfiguration m_CapitalizationConfiguration;
        private FormatterConfiguration m_FormatterConfiguration;
        private CFG_ITree m_UPManager;
        private MSWordConfiguration m_MSWordConfiguration;
        private ScrollConfiguration m_ScrollConfiguration;
        private FieldConfiguration m_FieldConfiguration;
        private WorkflowConfiguration m_WorkflowConfiguration;
        /// <summary>
        /// Kept for ResetToSystem, which clears application settings through it, passes it to each
        /// section builder, and reads the double-newline flag through its CFG.
        /// </summary>
        private EditorConfigurationHelper m_helper;
        private AppearanceConfiguration m_AppearanceConfiguration;
        private DictationConfiguration m_DictationConfiguration;
        private ObjectInsertionConfiguration m_ObjectInsertionConfiguration;
        private KeyboardShortcutsConfiguration m_KeyboardShortcutsConfiguration;
        private PageSetupConfiguration m_PageSetupConfiguration;
        private AlternativeCursorConfiguration m_alternativeCursorConfiguration;
        private CharactersMappingConfiguration m_charactersMappingConfiguration;
        private ExportConfiguration m_ExportConfiguration;
        /// <summary>
        /// Starts as the constructor's value and is replaced by LocalSetFileDirectory only after
        /// that method has written and saved the path in the local tree.
        /// </summary>
        private string m_sLocalFileDirectory;
        private SpellerConfiguration m_SpellerConfiguration;
        private ColorCodingConfiguration m_ColorCodingConfiguration;
        private LinkedStudiesConfiguration m_linkedStudiesConfiguration;

        /// <summary>
        /// Root of the local configuration tree, taken from m_UpLocal.CfgTree in the constructor;
        /// LocalSetFileDirectory writes under a per-login key here.
        /// </summary>
        private CFG_ITree m_LocalRootTree;
        /// <summary>
        /// Owner of m_LocalRootTree; its UpdateFile is called right after LocalSetFileDirectory
        /// writes to that tree.
        /// </summary>
        private UP_ILocalCfg m_UpLocal;

        /// <summary>
        /// Queried for the current user's details; LocalSetFileDirectory needs the login name from
        /// it to build its key.
        /// </summary>
        private IComSecurityManager m_secm_if;

        #endregion members

        #region Constructors

        /// <summary>
        /// Only stores the given sections and creates the COM objects the class needs; nothing is
        /// validated or rebuilt here, so a null section stays null unless ResetToSystem rebuilds
        /// that section, and the seven REPCORE sections stay unset until BuildCoreSections runs.
        /// </summary>
        public EditorConfiguration(CapitalizationConfiguration capitalizationConfiguration,
                                   FormatterConfiguration formatterConfiguration,
                                   SpellerConfiguration spellerConfiguration,
                                   string sLocalFileDirectory,
                                   bool bDoubleNewLineOnNewParagraph,
                                   SmartSelectionConfiguration SmartSelectionConfiguration,
                                   MSWordConfiguration MSWordConfiguration,
                                   ScrollConfiguration scrollConfiguration,
                                   FieldConfiguration fieldConfiguration,
                                   WorkflowConfiguration workflowConfiguration,
                                   AppearanceConfiguration appearanceConfiguration,
                                   DictationConfiguration dictationConfiguration,
                                   ObjectInsertionConfiguration objectInsertionConfiguration,
                                   KeyboardShortcutsConfiguration KeyboardShortcutsConfiguration,
                                   PageSetupConfiguration PageSetupConfiguration,
                                   AlternativeCursorConfiguration alternativeCursorConfiguration,
                                   CharactersMappingConfiguration charactersMappingConfiguration,
                                   ExportConfiguration ExportConfiguration,
                                   ColorCodingConfiguration ColorCodingConfiguration,
                                   LinkedStudiesConfiguration linkedStudiesConfiguration,
                                   EditorConfigurationHelper helper
            )
        {
            // Sections are kept by reference, so Write calls made later on a section object a
            // caller still holds are seen through these accessors until ResetToSystem replaces
            // that object.
            m_CapitalizationConfiguration = capitalizationConfiguration;
            m_FormatterConfiguration = formatterConfiguration;
            m_bDoubleNewLineOnNewParagraph = bDoubleNewLineOnNewParagraph;
            m_SmartSelectionConfiguration = SmartSelectionConfiguration;
            m_MSWordConfiguration = MSWordConfiguration;
            m_ScrollConfiguration = scrollConfiguration;
            m_FieldConfiguration = fieldConfiguration;
            m_WorkflowConfiguration = workflowConfiguration;
            m_AppearanceConfiguration = appearanceConfiguration;
            m_DictationConfiguration = dictationConfiguration;
            m_ObjectInsertionConfiguration = objectInsertionConfiguration;
            m_KeyboardShortcutsConfiguration = KeyboardShortcutsConfiguration;
            m_PageSetupConfiguration = PageSetupConfiguration;
            m_sLocalFileDirectory = sLocalFileDirectory;
            m_SpellerConfiguration = spellerConfiguration;
            m_alternativeCursorConfiguration = alternativeCursorConfiguration;
            m_charactersMappingConfiguration = charactersMappingConfiguration;
            m_ExportConfiguration = ExportConfiguration;
            m_ColorCodingConfiguration = ColorCodingConfiguration;
            m_linkedStudiesConfiguration = linkedStudiesConfiguration;
            m_helper = helper;
            

            // Each EditorConfiguration creates its own instances of these COM classes; if any of
            // them cannot be created, the constructor throws and no object is returned.
            m_UPManager = new UP_ManagerClass();

            m_secm_if = new CComSecurityManagerClass();

            m_UpLocal = new UP_LocalCfgClass();
            // The local tree is read from the UP_LocalCfgClass instance created just above, so
            // these two steps must stay in this order.
            m_LocalRootTree = m_UpLocal.CfgTree;
        }
        #endregion

        /// <summary>
        /// Stores sPath as the last directory entered for the current login, saves the local
        /// configuration file, and only then updates LocalFileDirectory. For login user1 and path
        /// C:\Reports, the text C:\Reports goes to user1\reports\files\last_directory_entered. If
        /// any step throws, the in-memory directory keeps its old value.
        /// </summary>
        public void LocalSetFileDirectory(string sPath)
        {
            // The object from GetUserDetails is cast to IUserDetails; an object that does not
            // implement it throws InvalidCastException here, before anything is written.
            string sLogin = ((IUserDetails)m_secm_if.GetUserDetails()).LoginName();
            m_LocalRootTree.set_Value(sLogin + "\\reports\\files\\last_directory_entered", sPath);
            
            // Called after set_Value so that the file is updated with the value just placed in the
            // tree.
            m_UpLocal.UpdateFile();

            m_sLocalFileDirectory = sPath;
        }

        /// <summary>
        /// Output is the header line EditorConfiguration: followed by whatever text
        /// ComponentInfra.PropertiesToString produces for this object.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("EditorConfiguration:\n");
            builder.Append(ComponentInfra.PropertiesToString(this));
            return builder.ToString();

        }

        /// <summary>
        /// Clears the application settings through the helper first, so each builder below reads
        /// the configuration as that cleanup left it. Rebuilds capitalization, formatter, MSWord,
        /// scroll, field, workflow, appearance, dictation, object insertion, keyboard shortcuts and
        /// page setup, and rereads the double-newline flag. Smart selection, speller, alternative
        /// cursor, character mapping, export, color coding, linked studies, the local file
        /// directory and the REPCORE sections keep their current objects. Sections are replaced
        /// rather than updated, so a caller holding an old section object keeps seeing its old
        /// values.
        /// </summary>
        public void ResetToSystem()
        {
            m_helper.CleanApplicationSettingsInCFG();

            m_CapitalizationConfiguration = EditorConfigurationBuilder.BuildCapitalizationConfiguration(m_helper);
            m_FormatterConfiguration = EditorConfigurationBuilder.BuildFormatterConfiguration(m_helper);
            // The integer read from editor\two_new_lines_on_new_paragraph becomes a bool through
            // Convert.ToBoolean: 0 gives false, and any other value, such as 1 or 2, gives true.
            m_bDoubleNewLineOnNewParagraph = Convert.ToBoolean(m_helper.CFG.get_DefaultIntValue("editor\\two_new_lines_on_new_paragraph", 1));
            m_MSWordConfiguration = EditorConfigurationBuilder.BuildMSWordConfiguration(m_helper);
            m_ScrollConfiguration = EditorConfigurationBuilder.BuildScrollConfiguration(m_helper);
            m_FieldConfiguration = EditorConfigurationBuilder.BuildFieldConfiguration(m_helper);
            m_WorkflowConfiguration = EditorConfigurationBuilder.BuildWorkflowConfiguration(m_helper);
            m_AppearanceConfiguration = EditorConfigurationBuilder.BuildAppearanceConfiguration(m_helper);
            m_DictationConfiguration = EditorConfigurationBuilder.BuildDictationConfiguration(m_helper);
            m_ObjectInsertionConfiguration = EditorConfigurationBuilder.BuildObjectInsertionConfiguration(m_helper);
            m_KeyboardShortcutsConfiguration = EditorConfigurationBuilder.BuildKeyboardShortcutsConfiguration(m_helper);
            m_PageSetupConfiguration = EditorConfigurationBuilder.BuildPageSetupConfiguration(m_helper);
        }

        #region Accessors
        /// <summary>
        /// The accessors below only return fields. Section contents change through each section's
        /// own Write methods, and the section objects themselves change only through the
        /// constructor or ResetToSystem.
        /// </summary>
        public CapitalizationConfiguration CapitalizationConfiguration
        {
            get { return m_CapitalizationConfiguration; }
        }

        public SmartSelectionConfiguration SmartSelectionConfiguration
        {
            get { return m_SmartSelectionConfiguration; }
        }

        public SpellerConfiguration SpellerConfiguration
        {
            get { return m_SpellerConfiguration; }
        }

        public FormatterConfiguration FormatterConfiguration
        {
            get { return m_FormatterConfiguration; }
        }

        public MSWordConfiguration MSWordConfiguration
        {
            get { return m_MSWordConfiguration; }
        }

        public ScrollConfiguration ScrollConfiguration
        {
            get { return m_ScrollConfiguration; }
        }

        public FieldConfiguration FieldConfiguration
        {
            get { return m_FieldConfiguration; }
        }

        public WorkflowConfiguration WorkflowConfiguration
        {
            get { return m_WorkflowConfiguration; }
        }

        public AppearanceConfiguration AppearanceConfiguration
        {
            get { return m_AppearanceConfiguration; }
        }

        public DictationConfiguration DictationConfiguration
        {
            get { return m_DictationConfiguration; }
        }

        public ObjectInsertionConfiguration ObjectInsertionConfiguration
        {
            get { return m_ObjectInsertionConfiguration; }
        }

        public KeyboardShortcutsConfiguration KeyboardShortcutsConfiguration
        {
            get { return m_KeyboardShortcutsConfiguration; }
        }

        public PageSetupConfiguration PageSetupConfiguration
        {
            get { return m_PageSetupConfiguration; }
        }


        public AlternativeCursorConfiguration AlternativeCursorConfiguration
        {
            get { return m_alternativeCursorConfiguration; }
        }

        public CharactersMappingConfiguration CharactersMappingConfiguration
        {
            get { return m_charactersMappingConfiguration; }
        }

        public ExportConfiguration ExportConfiguration
        {
            get { return m_ExportConfiguration; }
        }

        public bool DoubleNewLineOnNewParagraph
        {
            get { return m_bDoubleNewLineOnNewParagraph; }
        }

        /// <summary>
        /// Returns the directory last set through LocalSetFileDirectory, or the constructor's value
        /// if that method has not run; it is not reread from the local tree on each call.
        /// </summary>
        public string LocalFileDirectory
        {
            get { return m_sLocalFileDirectory; }
        }

        public ColorCodingConfiguration ColorCodingConfiguration
        {
            get { return m_ColorCodingConfiguration; }
        }

        public LinkedStudiesConfiguration LinkedStudiesConfiguration
        {
            get { return m_linkedStudiesConfiguration; }
        }

        /// <summary>
        /// These seven sections have private setters and are assigned only in BuildCoreSections, so
        /// they hold their default values until that method runs; ResetToSystem does not touch
        /// them.
        /// </summary>
        public StructuredFieldsConfiguration StructuredFieldsConfiguration { get; private set; }
        public ReviewReportConfiguration ReviewReportConfiguration { get; private set; }
        public MultipleReportForStudyConfiguration MultipleReportForStudyConfiguration { get; private set; }
        public InsertProceduresConfiguration InsertProceduresConfiguration { get; private set; }
        public ContextPaneConfiguration ContextPaneConfiguration { get; private set; }
        public WorkflowButtonsConfiguration WorkflowButtonsConfiguration { get; private set; }
        public HyperlinksConfiguration HyperlinksConfiguration { get; private set; }

        /// <summary>
        /// Builds the sections of the newer configuration through REPCORE's builder.
        /// </summary>
        internal void BuildCoreSections(REPCORE.EditorConfigurationBuilderHelper helper)
        {
            // Each section is built independently from the same helper, and calling this again
            // replaces all seven. If a builder throws, the sections assigned before it keep their
            // new objects and the rest keep their old ones.
            StructuredFieldsConfiguration = REPCORE.EditorConfigurationBuilder.BuildStructuredFieldsConfiguration(helper);
            ReviewReportConfiguration = REPCORE.EditorConfigurationBuilder.BuildReviewReportConfiguration(helper);
            MultipleReportForStudyConfiguration = REPCORE.EditorConfigurationBuilder.BuildMultipleReportForStudyConfiguration(helper);
            InsertProceduresConfiguration = REPCORE.EditorConfigurationBuilder.BuildInsertProceduresConfiguration(helper);
            ContextPaneConfiguration = REPCORE.EditorConfigurationBuilder.BuildContextPaneConfiguration(helper);
            WorkflowButtonsConfiguration = REPCORE.EditorConfigurationBuilder.BuildWorkflowButtonsConfiguration(helper);
            HyperlinksConfiguration = REPCORE.EditorConfigurationBuilder.BuildHyperlinksConfiguration(helper);
        }
        #endregion Accessors
    }


    /// <summary>
    /// Workflow section whose base is built by REPCORE and then overwritten with the fourteen
    /// values passed in. Properties with no constructor parameter, such as SelectFirstEmptyField,
    /// ShowTransactionsAlerts or FastSigningMode, keep what REPCORE built until their Write methods
    /// run.
    /// </summary>
    public class WorkflowConfigurationImp : WorkflowConfiguration
    {
        /// <summary>
        /// Private CFG object created in the constructor. Each Write method in this class writes
        /// through it before updating the property, so if the write throws, the property keeps its
        /// old value and memory never gets ahead of the store.
        /// </summary>
        private CFG_ITree m_cfg;
        /// <summary>
        /// Supplies TranslatePath, which turns each relative key into the path that is written.
        /// </summary>
        private EditorConfigurationHelper m_helper;

        /// <summary>
        /// The base constructor runs before this body, so CoreHelper and REPCORE's builder read the
        /// configuration first; any exception they raise stops construction before these
        /// assignments.
        /// </summary>
        public WorkflowConfigurationImp(
            bool bSignConfirmPassword,
            bool bAlertReplaceTemplate,
            bool bAlertSignTemplate,
            bool bPromptOnDismiss,
            bool bSelectFirstField,
            bool[] bPerformTemplateMatching,
            int iRecoveryTimeInterval,
            bool bActivateRecovery,
            int iMaxControlPoolSize,
            bool bUseControlPooling,
            int iGracePeriod,
            bool bIgnoreGracePeriodInShutdown,
            EditorConfigurationHelper helper,
            bool enableReportingCRN,
            bool bIgnoreErrorsInWAVSerialization)
            : base(REPCORE.EditorConfigurationBuilder.BuildWorkflowConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            SignConfirmPassword = bSignConfirmPassword;
            AlertReplaceTemplate = bAlertReplaceTemplate;
            AlertSignTemplate = bAlertSignTemplate;
            PromptOnDismiss = bPromptOnDismiss;
            SelectFirstField = bSelectFirstField;
            PerformTemplateMatching = bPerformTemplateMatching;
            RecoveryTimerInterval = iRecoveryTimeInterval;
            ActivateRecovery = bActivateRecovery;
            MaxControlPoolSize = iMaxControlPoolSize;
            UseControlPooling = bUseControlPooling;
            GracePeriod = iGracePeriod;
            IgnoreGracePeriodInShutdown = bIgnoreGracePeriodInShutdown;
            EnableReportingCRN = enableReportingCRN;
            IgnoreErrorsInWAVSerialization = bIgnoreErrorsInWAVSerialization;

            m_helper = helper;

            m_cfg = new CFGLib.CFG_CFGClass();
        }

        /// <summary>
        /// Unlike the other flag writes in this class, this one stores the text true or false
        /// through set_Value, and its key sign_confirm_password has no editor folder prefix.
        /// </summary>
        public void WriteConfirmPassword(bool val)
        {                        
            string sVal = val ? "true" : "false";

            m_cfg.set_Value(m_helper.TranslatePath("sign_confirm_password"), sVal);
            SignConfirmPassword = val;
        }

        public override void WriteAlertReplaceTemplate(bool val)
        {                        
            // Convert.ToInt32 on a bool gives 1 for true and 0 for false; every flag written with
            // set_IntValue in these classes uses that 1 or 0 form.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\confirm_replace_template_text_modified"), Convert.ToInt32(val));
            AlertReplaceTemplate = val;
        }

        public override void WriteAlertSignTemplate(bool val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\confirm_sign_unchanged_template"), Convert.ToInt32(val));
            AlertSignTemplate = val;
        }

        public override void WritePromptOnDismiss(bool val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\confirm_save_before_dismiss"), Convert.ToInt32(val));
            PromptOnDismiss = val;
        }

        public override void WriteSelectFirstField(bool val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\focus_initial_field"), Convert.ToInt32(val));
            SelectFirstField = val;
        }

        public override void WritePerformTemplateMatching(enReportingApplicationType application_type,bool val)
        {            
            // The key is the folder templates\template_choosing\ followed by the enum member's
            // name, because string.Concat converts application_type with ToString. Each
            // application type therefore has its own key, and SetPerformTemplateMatching updates
            // only the matching entry in memory.
            m_cfg.set_IntValue(m_helper.TranslatePath(string.Concat("templates\\template_choosing\\",application_type)), Convert.ToInt32(val));
            SetPerformTemplateMatching(application_type, val);
        }

        public override void WriteRecoveryTimerInterval(int val)
        {            
            // val is already an int, so Convert.ToInt32 returns it unchanged; no range check is
            // applied, so zero or negative intervals are stored as given.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\recovery\\recovery_timer_interval"), Convert.ToInt32(val));
            RecoveryTimerInterval = val; 
        }

        public override void WriteActivateRecovery(bool val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\recovery\\activate_write_recovery_timer"), Convert.ToInt32(val));
            ActivateRecovery = val; 
        }
       
        public override void WriteGracePeriod(int val)
        {                        
            // Stored under the spooler folder rather than editor; the value is written as given,
            // with no bounds applied.
            m_cfg.set_IntValue(m_helper.TranslatePath("spooler\\grace_period"), Convert.ToInt32(val));
            GracePeriod = val;
        }
        
        public override void WriteIgnoreGracePeriodInShutdown(bool bVal)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("spooler\\ignore_grace_period_in_shutdown"), Convert.ToInt32(bVal));
            IgnoreGracePeriodInShutdown = bVal;
        }

        public override void WriteSelectFirstEmptyField(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\focus_initial_empty_field"), Convert.ToInt32(val));
            SelectFirstEmptyField = val;
        }

        public override void WriteShowTransactionsAlerts(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("spooler\\show_transactions_alerts"), Convert.ToInt32(val));
            ShowTransactionsAlerts = val;
        }

        public override void WriteShowAddendumConfirmationAlerts(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\addendum_confirmation_message"), Convert.ToInt32(val));
            ShowAddendumConfirmationAlerts = val;
        }

        public override void WriteTransactionsAlertsMode(enTransactionsAlertsMode val)
        {
            // Enum settings in this class are stored as the member's name, not its number, so
            // renaming a member of enTransactionsAlertsMode changes the text written.
            m_cfg.set_Value(m_helper.TranslatePath("spooler\\transactions_alerts_mode"), val.ToString());
            TransactionsAlertsMode = val;
        }

        public override void WriteUseAbbreviations(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\use_abbreviatios"), Convert.ToInt32(val));
            UseAbbreviations = val;
        }

        public override void WriteSupportsCorrectionSyncPlayback(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\supports_correction_sync_playback"), Convert.ToInt32(val));
            SupportsCorrectionSyncPlayback = val;
        }

        /// <summary>
        /// The fast and slow signing modes live under spooler\fast and spooler\slow and are written
        /// by name, like the other enums.
        /// </summary>
        public override void WriteFastSigningMode(enSigningMode val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("spooler\\fast\\signing_mode"), val.ToString());
            FastSigningMode = val;
        }

        public override void WriteSlowSigningMode(enSigningMode val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("spooler\\slow\\signing_mode"), val.ToString());
            SlowSigningMode = val;
        }
    }

    /// <summary>
    /// Field section: REPCORE builds the base, and the fifteen constructor values overwrite it.
    /// EnableAutomaticInsertPriors and EnableAutomaticInsertProcedures have no constructor
    /// parameter, so they keep REPCORE's values until they are written.
    /// </summary>
    public class FieldConfigurationImp : FieldConfiguration
    {
        private CFG_ITree m_cfg;
        private EditorConfigurationHelper m_helper;

        /// <summary>
        /// Delimiters, replace-tag delimiters and the recursion count are stored exactly as passed
        /// in; this constructor neither checks nor transforms them.
        /// </summary>
        public FieldConfigurationImp(
            bool bCheckMandatoryTextFields,
            bool bShouldStoreImpressionSection,
            int iNumberOfRecursions,
            string cLeftFieldDelimiter,
            string cRightFieldDelimiter,
            string cDefaultLeftFieldDelimiter,
            string cDefaultRightFieldDelimiter,
            string sLeftTagReplaceDelimiter,
            string sRightTagReplaceDelimiter,
            string sLeftTagReplaceReadonlyDelimiter,
            string sRightTagReplaceReadonlyDelimiter,
            string sImpressionSectionIdentifier,
            string sAdditionalMandatorySections,
            bool bAdditionalMandatorySectionsCaseSensitive,
            FieldOption eFieldOption,
            EditorConfigurationHelper helper
            )
            : base(REPCORE.EditorConfigurationBuilder.BuildFieldConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            CheckMandatoryTextFields = bCheckMandatoryTextFields;
            ShouldStoreImpressionSection = bShouldStoreImpressionSection;
            NumberOfTagReplacementRecursions = iNumberOfRecursions;
            LeftFieldDelimiter = cLeftFieldDelimiter;
            RightFieldDelimiter = cRightFieldDelimiter;
            DefaultLeftFieldDelimiter = cDefaultLeftFieldDelimiter;
            DefaultRightFieldDelimiter = cDefaultRightFieldDelimiter;
            ReplaceTagLeftDelimiter = sLeftTagReplaceDelimiter;
            ReplaceTagRightDelimiter = sRightTagReplaceDelimiter;
            ReplaceTagLeftReadOnlyDelimiter = sLeftTagReplaceReadonlyDelimiter;
            ReplaceTagRightReadOnlyDelimiter = sRightTagReplaceReadonlyDelimiter;
            ImpressionSectionIdentifier = sImpressionSectionIdentifier;
            AdditionalMandatorySections = sAdditionalMandatorySections;
            AdditionalMandatorySectionsCaseSensitive = bAdditionalMandatorySectionsCaseSensitive;
            FieldOption = eFieldOption;

            m_helper = helper;

            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteFieldOption(FieldOption value)
        {                
            // The option is stored by enum name; base.FieldOption is set only after the write, so
            // a throwing write leaves the in-memory option unchanged.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\fields\\field_option"), value.ToString());
            base.FieldOption = value;            
        }

        public override void WriteCheckMandatoryTextFields(bool value)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\check_mandatory_text_fields"), Convert.ToInt32(value));
            CheckMandatoryTextFields = value;
        }

        public override void WriteEnableAutomaticInsertPriors(bool value)
        {
            // Both automatic-insert flags sit under editor\fields and are written as 1 or 0.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\fields\\enable_automatic_insert_priors"), Convert.ToInt32(value));
            EnableAutomaticInsertPriors = value;
        }

        public override void WriteEnableAutomaticInsertProcedures(bool value)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\fields\\enable_automatic_insert_procedures"), Convert.ToInt32(value));
            EnableAutomaticInsertProcedures = value;
        }
    }

    /// <summary>
    /// Speller section built the same way as the others. Its two blob writers, UpdateOptions and
    /// UpdateUserDictionary, go through Infra.CFGHelperImp rather than m_cfg and change no property
    /// of this object.
    /// </summary>
    public class SpellerConfigurationImp : SpellerConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        public SpellerConfigurationImp(
            string sLanguageCode,
            string sUserDictionaryFileName,
            bool bEnableSpeller,
            bool bShowSuggestions,
            string sDictionaryPath,
            List<string> OpenOfficeDictionaries,
            List<string> CustomUserDictionaries,
            string sMedicalSuffix,
            string sIgnoreCaseOptions,
            string sIgnoreWordOptions,
            enDictionaryOption enDictionaryOption,
            EditorConfigurationHelper helper,
            string sDictionaryName
            )
            : base(REPCORE.EditorConfigurationBuilder.BuildSpellerConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            LanguageCode = sLanguageCode;
            UserDictionaryFileName = sUserDictionaryFileName;
            EnableSpeller = bEnableSpeller;
            ShowSuggestions = bShowSuggestions;
            DictionaryPath = sDictionaryPath;
            // this. is needed because the parameters share the property names; without it, each
            // parameter would be assigned to itself and the properties would keep REPCORE's lists.
            this.OpenOfficeDictionaries = OpenOfficeDictionaries;
            this.CustomUserDictionaries = CustomUserDictionaries;
            MedicalSuffix = sMedicalSuffix;
            IgnoreCaseOptions = sIgnoreCaseOptions;
            IgnoreWordOptions = sIgnoreWordOptions;
            DictionaryOption = enDictionaryOption;
            DictionaryName = sDictionaryName;

            m_helper = helper;
            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteShowSuggestions(bool bShowSuggestions)
        {
            // The flag is converted to 1 or 0 first; the in-memory property is set through base
            // only after the write.
            int val = Convert.ToInt32(bShowSuggestions);
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\spell_checker\\show_suggestions"), val);
            base.ShowSuggestions = bShowSuggestions;            
        }

        public override void WriteEnableSpellChecker(bool bEnableSpellChecker)
        {
            int val = Convert.ToInt32(bEnableSpellChecker);
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\spell_checker\\enable"), val);
            base.EnableSpeller = bEnableSpellChecker;
        }

        public override void WriteRunBeforeSign(bool bRunBeforeSign)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\spell_checker\\run_before_sign"), Convert.ToInt32(bRunBeforeSign));
            RunBeforeSign = bRunBeforeSign;
        }

        /// <summary>
        /// The option string is stored verbatim; no format is imposed on it here.
        /// </summary>
        public override void WriteIgnoreCaseOptions(string sIgnoreCaseOptions)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\spell_checker\\ignore_case_options"), sIgnoreCaseOptions);
            IgnoreCaseOptions = sIgnoreCaseOptions;
        }

        public override void WriteIgnoreWordOptions(string sIgnoreWordOptions)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\spell_checker\\ignore_word_options"), sIgnoreWordOptions);
            IgnoreWordOptions = sIgnoreWordOptions;
        }

        public override void WriteGrammerDisclaimerWasShown(bool wasShown)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\spell_checker\\grammer_disclaimer_was_shown"), Convert.ToInt32(wasShown));
            GrammerDisclaimerWasShown = wasShown;
        }

        /// <summary>
        /// The options blob goes to the helper's level; a failed write is only logged.
        /// </summary>
        public override void UpdateOptions(byte[] options)
        {
            if (!Infra.CFGHelperImp.WriteBlobFromData(m_helper.TranslatePath("editor\\spell_checker\\options_new"), options))
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "UpdateOptions failed to update options.");
            }
        }

        /// <summary>
        /// The words are joined with "~@" and stored as a UTF-8 blob at the helper's level.
        /// </summary>
        public override void UpdateUserDictionary(string[] userDictionary, ConfigurationLevel configurationLevel = default)
        {
            // For the words alpha and beta, the joined text is alpha~@beta, and its UTF-8 bytes
            // are written. An empty array gives an empty string and zero bytes; a null array makes
            // string.Join throw ArgumentNullException before any write.
            byte[] dictionaryData = Encoding.UTF8.GetBytes(string.Join("~@", userDictionary));
            if (!Infra.CFGHelperImp.WriteBlobFromData(m_helper.TranslatePath("editor\\spell_checker\\dictionary_data_new"), dictionaryData))
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "UpdateUserDictionary failed to update the user dictionary.");
            }
        }
    }

    /// <summary>
    /// Formatter section: thirteen constructor values overwrite the REPCORE base, and each Write
    /// method stores one setting under editor\formatting.
    /// </summary>
    public class FormatterConfigurationImp : FormatterConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        /// <summary>
        /// Sizes and zooms are stored independently as given; nothing here relates a default to its
        /// minimum or maximum.
        /// </summary>
        public FormatterConfigurationImp(
        int iMinFontSize,
        int iMaxFontSize,
        int iDefaultFontSize,
        int iMinZoom,
        int iMaxZoom,
        int iDefaultZoom,
        bool bShowWhiteSpaceCharacters,
        Color HighLightColor,
        Color PenColor,
        Color ForeColor,
        Color BackColor,
        string sDefaultFont,
        string sTextPrecursorInList,
        EditorConfigurationHelper helper
        )
            : base(REPCORE.EditorConfigurationBuilder.BuildFormatterConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            MinFontSize = iMinFontSize;
            MaxFontSize = iMaxFontSize;
            DefaultFontSize = iDefaultFontSize;
            MinZoom = iMinZoom;
            MaxZoom = iMaxZoom;
            DefaultZoom = iDefaultZoom;
            ShowWhiteSpaceCharacters = bShowWhiteSpaceCharacters;
            // this. separates the color properties from parameters of the same name; without it,
            // the parameters would be assigned to themselves.
            this.HighLightColor = HighLightColor;
            this.PenColor = PenColor;
            this.ForeColor = ForeColor;
            this.BackColor = BackColor;
            DefaultFont = sDefaultFont;
            TextPrecursorInList = sTextPrecursorInList;

            m_cfg = new CFGLib.CFG_CFGClass();
            m_helper = helper;
        }

        public override void WriteDefaultZoom(int iZoomValue)
        {
            // The zoom is written as the given integer; MinZoom and MaxZoom are not applied here.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\formatting\\default_zoom"), iZoomValue);
            base.DefaultZoom = iZoomValue;
        }

        public override void WriteShowWhiteSpaceCharacters(bool bShow)
        {
            int val = Convert.ToInt32(bShow);
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\formatting\\show_whitespace_chars"), val);
            base.ShowWhiteSpaceCharacters = bShow;
        }

        public override void WriteHighlightColor(System.Drawing.Color HighlightColor)
        {
            // Color.Name gives the known name for a named color and the eight-digit ARGB hex
            // otherwise, so Color.FromArgb(255, 16, 32, 48) is stored as ff102030.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\formatting\\highlight_color"), HighlightColor.Name);
            base.HighLightColor = HighlightColor;
        }

        public override void WritePenColor(System.Drawing.Color penColor)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\formatting\\pen_color"), penColor.Name);
            base.PenColor = penColor;
        }

        public override void WriteBackColor(System.Drawing.Color backColor)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\formatting\\back_color"), backColor.Name);
            base.BackColor = backColor;
        }

        public override void WriteDefaultFont(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\formatting\\default_font"), val);
            base.DefaultFont = val;
        }

        public override void WriteDefaultFontSize(int val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\formatting\\default_font_size"), val);
            base.DefaultFontSize = val;
        }

        public override void WriteDefaultWritingDirection(bool isLeftToRight)
        {
            // Written as 1 for true and 0 otherwise, the same encoding Convert.ToInt32 gives the
            // other flags.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\formatting\\writing_direction_left_to_right"), isLeftToRight ? 1 : 0);
            WritingDirectionLeftToRight = isLeftToRight;
        }
    }

    /// <summary>
    /// Appearance section; some settings are kept per application type under keys that contain the
    /// enum member's name, and the layout write is gated on EnableLimitedView.
    /// </summary>
    public class AppearanceConfigurationImp : AppearanceConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        /// <summary>
        /// PlaybackControlVisible and LayoutType take whole arrays here, while the Write methods
        /// change one application type's entry at a time through SetPlaybackControlVisible and
        /// SetLayoutType.
        /// </summary>
        public AppearanceConfigurationImp(string sViewMode, bool[] bPlaybackControlVisible, enLayoutType[] layoutType,
            EditorConfigurationHelper helper, int iIndentationSize, bool bEnableIndentation, bool bEnableContextMenuParagraphFormat,
            bool bEnableContextMenuPageSetup, bool bEnableContextMenuPageBreak, bool bEnableLimitedView, bool bKeepPasteFormat,
            int iNormalViewLeftPadding, int iNormalViewTopPadding, enTemplateViewMode templateViewMode, enTemplateViewMode autotextViewMode)
            : base(REPCORE.EditorConfigurationBuilder.BuildAppearanceConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            ViewMode = sViewMode;
            PlaybackControlVisible = bPlaybackControlVisible;
            LayoutType = layoutType;
            IndentationSize = iIndentationSize;
            EnableIndentation = bEnableIndentation;
            EnableContextMenuParagraphFormat = bEnableContextMenuParagraphFormat;
            EnableContextMenuPageSetup = bEnableContextMenuPageSetup;
            EnableContextMenuPageBreak = bEnableContextMenuPageBreak;
            EnableLimitedView = bEnableLimitedView;
            KeepPasteFormat = bKeepPasteFormat;
            NormalViewLeftPadding = iNormalViewLeftPadding;
            NormalViewTopPadding = iNormalViewTopPadding;
            TemplateViewMode = templateViewMode;
            AutotextViewMode = autotextViewMode;

            m_helper = helper;
            
            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteViewMode(string val)
        {            
            m_cfg.set_Value(m_helper.TranslatePath("editor\\tx\\view_mode"), val);
            ViewMode = val;
        }

        public override void WritePlaybackControlVisible(enReportingApplicationType application_type, bool val)
        {
            // string.Format puts the enum member's name between layout\ and
            // \show_playback_controls, so each application type has its own flag.
            m_cfg.set_IntValue(m_helper.TranslatePath(string.Format("layout\\{0}\\show_playback_controls", application_type)), Convert.ToInt32(val));
            SetPlaybackControlVisible(application_type, val);
        }

        public override void WriteLayoutType(enReportingApplicationType application_type, enLayoutType val)
        {
            // When EnableLimitedView is false, the call does nothing: neither the stored view type
            // nor LayoutType changes, and no error is raised.
            if (EnableLimitedView)
            {
                m_cfg.set_Value(m_helper.TranslatePath(string.Format("layout\\{0}\\default_view_type", application_type)), val.ToString());
                SetLayoutType(application_type, val);
            }
        }

        public override void WriteTemplateViewMode(enTemplateViewMode templateViewMode)
        {                        
            // Template and autotext view modes are stored by enum name under
            // editor\appearance\template_view.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\appearance\\template_view\\template_view_mode"), templateViewMode.ToString());
            TemplateViewMode = templateViewMode;
        }

        public override void WriteAutotextViewMode(enTemplateViewMode autotextViewMode)
        {                        
            m_cfg.set_Value(m_helper.TranslatePath("editor\\appearance\\template_view\\autotext_view_mode"), autotextViewMode.ToString());
            AutotextViewMode = autotextViewMode;
        }

        public override void WriteAllowDragAndDrop(bool bAllowDragAndDrop)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\tx\\allow_drag_and_drop"), Convert.ToInt32(bAllowDragAndDrop));
            AllowDragAndDrop = bAllowDragAndDrop;
        }
    }

    /// <summary>
    /// Dictation section: sync settings are split between a slow tree and a fast tree, device types
    /// are stored by the name MicrophoneTypeHelper gives them, and notification sounds are written
    /// as blobs.
    /// </summary>
    public class DictationConfigurationImp : DictationConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        /// <summary>
        /// Thirteen values overwrite the REPCORE base; SyncOnLogin and SynchronizationMinInterval
        /// take whole arrays, which are later changed one entry at a time through SetSyncOnLogin
        /// and SetSyncMinInterval.
        /// </summary>
        public DictationConfigurationImp(bool bSynchronousPlayback, bool bAcousticFeedback, bool bEnableAutoPunctuation, VoiceProfileOfflineSyncMode enOfflineSyncMode, bool[] bSyncOnLogin, int[] iSynchronizationMinInterval, string sContext, int iLanguageId, RecordingMode enRecordingMode, int iAutoBackspaceInterval, enMicrophoneType microphone_type, enMicrophoneType foot_pedal_type, enMicrophoneType dictation_pedal_type, EditorConfigurationHelper helper)
            : base(REPCORE.EditorConfigurationBuilder.BuildDictationConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            SynchronousPlayback = bSynchronousPlayback;
            AcousticFeedback = bAcousticFeedback;
            EnableAutoPunctuation = bEnableAutoPunctuation;
            OfflineSyncMode = enOfflineSyncMode;
            SyncOnLogin = bSyncOnLogin;
            SynchronizationMinInterval = iSynchronizationMinInterval;
            ConText = sContext;
            LanguageID = iLanguageId;
            RecordingMode = enRecordingMode;
            AutoBackspaceInterval = iAutoBackspaceInterval;
            MicrophoneType = microphone_type;
            FootPedalType = foot_pedal_type;
            DictationMicrophoneType = dictation_pedal_type;
            
            m_helper = helper;

            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteSynchronousPlayback(bool val)
        {            
            // Playback and acoustic feedback flags are written as 1 or 0 directly under speech.
            m_cfg.set_IntValue(m_helper.TranslatePath("speech\\sync_playback"), Convert.ToInt32(val));
            SynchronousPlayback = val;            
        }

        public override void WriteAcousticFeedback(bool val)
        {            
            m_cfg.set_IntValue(m_helper.TranslatePath("speech\\acoustic_feedback"), Convert.ToInt32(val));
            AcousticFeedback = val;            
        }

        public override void WriteEnableAutoPunctuation(bool val)
        {            
            // This flag is stored as text through set_Value, and bool.ToString gives True or False
            // with a capital letter, unlike the 1 or 0 of the set_IntValue flags.
            m_cfg.set_Value(m_helper.TranslatePath("speech\\recognizers\\dictation\\auto_punctuation"), val.ToString());
            EnableAutoPunctuation = val;

        }

        public override void WriteOfflineSyncMode(VoiceProfileOfflineSyncMode val)
        {                        
            m_cfg.set_Value(m_helper.TranslatePath("speech\\streaming_sync_mode"), val.ToString());
            base.OfflineSyncMode = val;            
        }

        public override void WriteSyncOnLogin(bool bIsStreaming,bool val)
        {
            // bIsStreaming selects the folder: true writes under speech\slow, false under
            // speech\fast. For example, a streaming write of true sets
            // speech\slow\synchronize_on_login to 1.
            string tree_format = bIsStreaming ? "slow" : "fast";
            m_cfg.set_IntValue(m_helper.TranslatePath(string.Format("speech\\{0}\\synchronize_on_login", tree_format)), Convert.ToInt32(val));
            SetSyncOnLogin(bIsStreaming, val);
        }

        public override void WriteSyncMinInterval(bool bIsStreaming, int val)
        {
            string tree_format = bIsStreaming ? "slow" : "fast";
            // Uses the same folder choice as WriteSyncOnLogin; Convert.ToInt32 on an int returns
            // it unchanged.
            m_cfg.set_IntValue(m_helper.TranslatePath(string.Format("speech\\{0}\\synchronization_min_interval", tree_format)), Convert.ToInt32(val));
            SetSyncMinInterval(bIsStreaming, val);
        }

        public override void WriteConText(string val)
        {            
            m_cfg.set_Value(m_helper.TranslatePath("speech\\context"), val);
            ConText = val;
        }

        public override void WriteLanguageID(int val)
        {            
            // GetCurrentLanguageConfig looks up the language by this ID on each call, so changing
            // LanguageID also changes what that method returns.
            m_cfg.set_IntValue(m_helper.TranslatePath("speech\\language_id"), val);
            LanguageID = val;
        }

        public override void WriteRecordingMode(RecordingMode val)
        {            
            // The recording mode is stored by enum name.
            m_cfg.set_Value(m_helper.TranslatePath("speech\\default_recording_mode"), val.ToString());
            RecordingMode = val;
        }

        public override void WriteAutoBackspaceInterval(int val)
        {            
            // Unlike LanguageID, this integer is stored as text: 250 is written as the string 250
            // under speech\auto_backspace_interval.
            m_cfg.set_Value(m_helper.TranslatePath("speech\\auto_backspace_interval"), val.ToString());
            AutoBackspaceInterval = val;
        }

        public override void WriteMicrophoneType(enMicrophoneType val)
        {
            // The enum is turned into the name MicrophoneTypeHelper.FromType returns, and that
            // name is stored; the property keeps the enum value.
            string microphoneName = MicrophoneTypeHelper.FromType(val);
            m_cfg.set_Value(m_helper.TranslatePath("speech\\mic_model"), microphoneName);
            MicrophoneType = val;
        }

        public override void WriteFootPedalType(enMicrophoneType val)
        {
            string microphoneName = MicrophoneTypeHelper.FromType(val);
            m_cfg.set_Value(m_helper.TranslatePath("speech\\foot_pedal_model"), microphoneName);
            FootPedalType = val;
        }

        public override void WriteDictationMicrophoneType(enMicrophoneType val)
        {
            string microphoneName = MicrophoneTypeHelper.FromType(val);
            m_cfg.set_Value(m_helper.TranslatePath("speech\\dictation_mic_model"), microphoneName);
            DictationMicrophoneType = val;
        }

        public override void WritePlayRecordingNotificationSounds(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("speech\\recording_notification\\enable_notification_sounds"), Convert.ToInt32(val));
            PlayRecordingNotificationSounds = val;
        }

        public override void WriteStartRecordingOnEditorOpening(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("speech\\start_record_on_editor_opening\\enabled"), Convert.ToInt32(val));
            StartRecordOnEditorOpening = val;
        }

        public override void WriteRecordingStartSound(byte[] val)
        {
            // WriteBlobFromData reports failure by returning false; the failure is logged, and
            // RecordingStartSound is set whether or not the write succeeded.
            if (!Infra.CFGHelperImp.WriteBlobFromData(m_helper.TranslatePath("speech\\recording_notification\\start_sound\\contents"), val))
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "WriteRecordingStartSound failed.");
            }
            RecordingStartSound = val;
        }

        public override void WriteRecordingEndSound(byte[] val)
        {
            // Same handling as the start sound, under end_sound\contents.
            if (!Infra.CFGHelperImp.WriteBlobFromData(m_helper.TranslatePath("speech\\recording_notification\\end_sound\\contents"), val))
            {
                Infra.Log.Error(Infra.PackageID.REPEDIT, "WriteRecordingEndSound failed.");
            }
            RecordingEndSound = val;
        }

        public override LanguageConfig GetCurrentLanguageConfig()
        {
            // A null AllLanguages gives null; otherwise Find looks for an entry whose ID equals
            // LanguageID.
            return AllLanguages == null ? null : AllLanguages.Find(item => (item.ID == LanguageID));
        }
    }

    /// <summary>
    /// Object insertion section: five constructor values overwrite the REPCORE base, and
    /// TableDisplayFactor and InsertPageBreakBeforeKeyImages keep REPCORE's values until their
    /// Write methods run.
    /// </summary>
    public class ObjectInsertionConfigurationImp : ObjectInsertionConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        public ObjectInsertionConfigurationImp(ObjectInsertionPoint defaultObjectInsertionPoint, string placeHolderImageColor, bool bUseSimplifiedImageLayout, bool bUsePlaceHolderImages, bool bSupportAsymmetricImageLayout, EditorConfigurationHelper helper)
            : base(REPCORE.EditorConfigurationBuilder.BuildObjectInsertionConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            DefaultObjectInsertionPoint = defaultObjectInsertionPoint;
            PlaceHolderImageColor = placeHolderImageColor;
            UseSimplifiedImageLayout = bUseSimplifiedImageLayout;
            UsePlaceHolderImages = bUsePlaceHolderImages;
            SupportAsymmetricImageLayout = bSupportAsymmetricImageLayout;
         
            m_helper = helper;
            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteDefaultObjectInsertionPoint(ObjectInsertionPoint val)
        {
            // The insertion point is stored by enum name.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\default_object_insertion_point"), val.ToString());
            base.DefaultObjectInsertionPoint = val;
        }

        public override void WritePlaceHolderImageColor(string val)
        {                        
            // The color arrives as a string and is stored verbatim, whereas the formatter colors
            // are stored from Color.Name.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\placeholder_image_color"), val);
            base.PlaceHolderImageColor = val;            
        }

        public override void WriteUseSimplifiedImageLayout(bool val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\use_simplified_image_layout"), Convert.ToInt32(val));
            base.UseSimplifiedImageLayout = val;
        }

        public override void WriteUsePlaceHolderImages(bool val)
        {                     
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\use_placeholder_images"), Convert.ToInt32(val));
            base.UsePlaceHolderImages = val;            
        }

        public override void WriteSupportAsymmetricImageLayout(bool val)
        {                     
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\support_asymmetric_image_layout"), Convert.ToInt32(val));
            base.SupportAsymmetricImageLayout = val;            
        }

        public override void WriteTableDisplayFactor(double val)
        {
            // InvariantCulture keeps the decimal point fixed: 1.5 is written as 1.5 even where the
            // current culture would give 1,5.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\key_image_table_display_factor"), val.ToString(System.Globalization.CultureInfo.InvariantCulture));
            base.TableDisplayFactor = val;
        }

        public override void WriteInsertPageBreakBeforeKeyImages(bool val)
        {
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\insert_page_break_before_key_images"), Convert.ToInt32(val));
            base.InsertPageBreakBeforeKeyImages = val;
        }
    }

    /// <summary>
    /// Keyboard shortcuts section: each shortcut is stored as the text passed in, and memory holds
    /// the value ShortcutKeysUtil.ConvertStringToShortcutKeys makes of that text.
    /// </summary>
    public class KeyboardShortcutsConfigurationImp : KeyboardShortcutsConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        /// <summary>
        /// Only the next-field and previous-field shortcuts and their lists of possible shortcuts
        /// are set here; every other shortcut keeps what REPCORE built.
        /// </summary>
        public KeyboardShortcutsConfigurationImp(string nextFieldShortcut, string previousFieldShortcut, string[] nextFieldPossibleShortcuts, string[] previousFieldPossibleShortcuts, EditorConfigurationHelper helper)
            : base(REPCORE.EditorConfigurationBuilder.BuildKeyboardShortcutsConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            NextFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(nextFieldShortcut);
            PreviousFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(previousFieldShortcut);
            NextFieldPossibleShortcuts = nextFieldPossibleShortcuts;
            PreviousFieldPossibleShortcuts = previousFieldPossibleShortcuts;
            
            m_helper = helper;
            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteNextFieldShortcut(string val)
        {            
            // The raw text is written before conversion, so if ConvertStringToShortcutKeys throws,
            // the store already holds the new text while NextFieldShortcut keeps its old value.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\next_field\\shortcut"), val);
            NextFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WritePreviousFieldShortcut(string val)
        {            
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\previous_field\\shortcut"), val);
            PreviousFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteSelectNextWordShortcut(string val)
        {
            // The remaining shortcut and modifier writers follow the same pattern: the text goes
            // to editor\keyboard_shortcuts\ followed by the setting's folder and \shortcut, and
            // the converted value goes to the property.
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\select_next_word\\shortcut"), val);
            SelectNextWordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteSelectPreviousWordShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\select_previous_word\\shortcut"), val);
            SelectPreviousWordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteRecordShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\record\\shortcut"), val);
            RecordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteScratchThatShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\scratch_that\\shortcut"), val);
            ScratchThatShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteStructuredFieldOptionShortcutModifier(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\structured_field_option_modifier\\shortcut"), val);
            StructuredFieldOptionShortcutModifier = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteInsertPriorsShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\insert_priors\\shortcut"), val);
            InsertPriorsShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteNewLineShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\new_line\\shortcut"), val);
            NewLineShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteToggleEditorShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\toggle_editor\\shortcut"), val);
            ToggleEditorShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteHyperlinkToLastBookmarkShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\hyperlink_to_last_bookmark\\shortcut"), val);
            HyperlinkToLastBookmarkShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteHyperlinkToLastPriorShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\hyperlink_to_last_prior\\shortcut"), val);
            HyperlinkToLastPriorShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteAppendFieldOptionShortcutModifier(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\structured_field_append_option_modifier\\shortcut"), val);
            AppendFieldOptionShortcutModifier = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteInsertProceduresShortcut(string val)
        {
            m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\insert_procedures\\shortcut"), val);
            InsertProceduresShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
        }

        public override void WriteStructuredFieldOptionShortcutType(string val)
        {
            FieldOptionShortcutType type;
            // Enum.TryParse with ignoreCase true accepts a member name in any letter case and also
            // a numeric string. When parsing fails, nothing is written and the type stays as it
            // was; when it succeeds, the text stored is val as given, not the member's canonical
            // name.
            if (Enum.TryParse(val, true, out type))
            {
                m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\structured_field_option_shortcut_type\\shortcut"), val);
                StructuredFieldOptionShortcutType = type;
            }
        }

        public override void WriteAppendFieldOptionShortcutType(string val)
        {
            FieldOptionShortcutType type;
            // Follows the same rule as WriteStructuredFieldOptionShortcutType, applied to the
            // append option's shortcut type.
            if (Enum.TryParse(val, true, out type))
            {
                m_cfg.set_Value(m_helper.TranslatePath("editor\\keyboard_shortcuts\\structured_field_append_option_shortcut_type\\shortcut"), val);
                AppendFieldOptionShortcutType = type;
            }
        }
    }

    /// <summary>
    /// Page setup section: margins and paper size are plain integers written with set_IntValue
    /// under editor\page_setup, with no unit conversion or range check here.
    /// </summary>
    public class PageSetupConfigurationImp : PageSetupConfiguration
    {
        private EditorConfigurationHelper m_helper;
        private CFG_ITree m_cfg;

        /// <summary>
        /// Six values overwrite the REPCORE base; each is stored as given.
        /// </summary>
        public PageSetupConfigurationImp(int iMarginsTop, int iMarginsBottom, int iMarginsLeft, int iMarginsRight, int iPaperWidth, int iPaperHeight, EditorConfigurationHelper helper)
            : base(REPCORE.EditorConfigurationBuilder.BuildPageSetupConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
        {
            // The values this builder read replace those of the section REPCORE built.
            MarginsTop = iMarginsTop;
            MarginsBottom = iMarginsBottom;
            MarginsLeft = iMarginsLeft;
            MarginsRight = iMarginsRight;
            PaperWidth = iPaperWidth;
            PaperHeight = iPaperHeight;
            
            m_helper = helper;
            m_cfg = new CFGLib.CFG_CFGClass();
        }

        public override void WriteMarginsTop(int val)
        {
            // Zero and negative margins are written and kept as given.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\margins\\top"), val);
            MarginsTop = val;
        }

        public override void WriteMarginsBottom(int val)
        {            
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\margins\\bottom"), val);
            MarginsBottom = val;
        }

        public override void WriteMarginsLeft(int val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\margins\\left"), val);
            MarginsLeft = val;
        }

        public override void WriteMarginsRight(int val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\margins\\right"), val);
            MarginsRight = val;
        }

        public override void WritePaperWidth(int val)
        {                        
            // Width and height are written separately, so changing both takes two calls and two
            // writes.
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\paper\\width"), val);
            PaperWidth = val;
        }

        public override void WritePaperHeight(int val)
        {                        
            m_cfg.set_IntValue(m_helper.TranslatePath("editor\\page_setup\\paper\\height"), val);
            PaperHeight = val;
        }
    }
}
