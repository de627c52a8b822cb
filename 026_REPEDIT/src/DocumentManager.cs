/*
 * Manages the report document that a reporting editor session works on: it holds the main
 * document, an optional addendum document and an offline pre-processed copy, and fills in tags and
 * protection for each editor mode. A static constructor reads user-preference settings once, and
 * the late-replace tag table is built from configuration on first need. The expected flow is the
 * constructor, then Init, then EarlyReplaceTags (optional), then InitTextDocument; the main
 * document is opened from the offline copy when one exists, so early replacement must run before
 * it. Custom ISerializable support writes versioned fields, and deserialization rejects streams
 * older than mp_11.3 / 1.5.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
  [Serializable]
  public partial class DocumentManager : REPCORE.DocumentManagerBase
  {
    #region data members
    [NonSerialized]
    protected REPINFRA.IDocument            m_document;
    [NonSerialized]
    protected REPINFRA.IDocument m_addendum_document;
    [NonSerialized]
    protected ReportingForm                 m_form;
    [NonSerialized]
    protected DevComponents.DotNetBar.Bar   m_DocumentBar;
    [NonSerialized]
    protected REPINFRA.IDocumentReplaceTags m_offlineDocument = null;

    [NonSerialized]
    protected REPINFRA.IDocument m_contextPaneDocument;

    [NonSerialized]
    static bool                             m_bMergeAddendumToStart = false;
    [NonSerialized]
    protected static Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>>
                                            m_LateReplaceDictionary = null;
    [NonSerialized]
    static string m_TitleTemplate;


    private string	                        m_majorVersion		            = "mp_12.2"; // update if class member (serialized) were changed
    private string	                        m_minorVersion		            = "5.0";    // update only if class member (serialized) were added

    /// <summary>
    /// The version strings are written by GetObjectData and replaced by the stream's own values in
    /// the deserialization constructor before any version check runs.
    /// </summary>
    [NonSerialized]
    protected WLLib.WL_IContext             m_backgroundContext;
    [NonSerialized]
    protected REPCORE.RepContextInstance m_backgroundRepContext;
    [NonSerialized]
    protected int                           m_backgroundExecuterId;

		[NonSerialized]
		protected string                        m_LoadLocalPath                 = string.Empty;
    [NonSerialized]
    REPSTOR.Report                          m_serializedReport              = null;
    [NonSerialized]
    string                                  m_PanelId                       = null;

    [NonSerialized]
    string                                  m_document_title                = null;
    [NonSerialized]
    protected bool                          m_bIsInBackground;
    [NonSerialized]
    enTransactionStage                      m_transactionStage;
    [NonSerialized]
    protected RecoveryHelper                m_recoveryHelper                = null;


    [NonSerialized]
    Exception                               m_workflowException             = null;
    [NonSerialized]
    protected static string                 m_sAudioFileFormat              = string.Empty;
    [NonSerialized]
    string                                  m_audioObjectExtension          = null;
    [NonSerialized]
    bool                                    disposed                        = false;
    [NonSerialized]
    bool                                    m_bDocumentEncrypted            = false;
    [NonSerialized]
    bool                                    m_bSignImmediate                = false;
    [NonSerialized]
    LinkedStudiesInfo                       m_linkedStudiesInfo             = null;

    [NonSerialized]
    protected static bool                           m_bDisableGracePeriodInRISWithPACSReporting = true; // if CFG is missing, it disables the feature

    [NonSerialized]
    protected bool                                  m_bIsDeserialized;

    [NonSerialized]
    protected bool                                  m_bAsyncAudioInitialization;
    private REPINFRA.StructuredConverterResult      m_ConversionResult = new REPINFRA.StructuredConverterResult();

    [NonSerialized]
    protected WorkflowButtonManager                 m_WorkflowButtonManager = null;

    [NonSerialized]
    protected DigitalSignatureManager               m_digitalSignatureManager = null;
    [NonSerialized]
    Infra.Status                                    m_LastSaveStatus;

    [NonSerialized]
    private static Version
      m_ServerGracePeriodSupportedVersion = new Version("12.1.5.5");

    private bool m_bIsMultipleReportForStudyInSpooler;
    /// <summary>
    /// Lazily filled cache for the Addendum property; it stays null while retrieval fails, so the
    /// lookup is retried on each get.
    /// </summary>
    private REPINFRA.IRange m_Addendum;

    #endregion


    #region static and cctor

    /// <summary>
    /// Reads static settings once per process; each integer flag goes through Convert.ToBoolean, so
    /// a stored 2 also means true.
    /// </summary>
    static DocumentManager()
    {
      CFGLib.CFG_ITree upManager = new UPLib.UP_ManagerClass();

      // Each read has its own try block, so a failure leaves that field at its initializer (false
      // here) and later settings are still read.
      try
      {
        m_bMergeAddendumToStart = Convert.ToBoolean(upManager.get_DefaultIntValue("reports\\merge_addendum_to_start", 0));
      }
      catch (Exception lastException_)
      {
        Log.Error(PackageID.REPEDIT, "DocumentManager failed to read merge addendum to start.", lastException_);
      }

      try
      {
      m_TitleTemplate = upManager.get_DefaultValue(@"reports\title_template", "#TAMAR_REPORT_VERSION_STATUS|TAMAR_REPORT_STATUS|TAMAR_STUDY_STATUS|MODALITIES_IN_STUDY#,#IMAGE_DATE:d|STUDY_DATE:d#,#IMAGE_TIME:t|STUDY_TIME:t#");
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "DocumentManager failed to read title template.", e);
      }

            // Builds the tag table here, unless it already exists.
            if (m_LateReplaceDictionary == null)
                InitializeTagReplacementDictionary();

            m_sAudioFileFormat = upManager.get_DefaultValue(@"reports\speech\audio_file_format", "CELP");

            try
            {
              // The default of 1 converts to true, so a missing key keeps the initializer's value;
              // only an explicit 0 turns the flag off.
              m_bDisableGracePeriodInRISWithPACSReporting = Convert.ToBoolean(upManager.get_DefaultIntValue("ris\\ris_drives_pacs\\pacs_reporting_disable_grace_period", 1));
            }
            catch (Exception lastException_)
            {
              Log.Error(PackageID.REPEDIT, "DocumentManager failed to read disable grace period in RIS with PACS Reporting indication.", lastException_);
            }
    }

    /// <summary>
    /// Builds the table if it is still null; after that, every caller receives the same shared
    /// instance.
    /// </summary>
    public static Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> LateReplaceDictionary
    {
            get
            {
                if (m_LateReplaceDictionary == null)
                    InitializeTagReplacementDictionary();
                return m_LateReplaceDictionary;
            }
    }

        /// <summary>
        /// Walks the configured filter tree two levels deep: each child's "name" value is paired
        /// with the "code" value of every grandchild under it. For example, a child named N with
        /// grandchildren coded A and B adds keys (N, A) and (N, B). Children or grandchildren whose
        /// value is empty are skipped, and a repeated pair overwrites itself through the indexer.
        /// </summary>
        private static void InitializeTagReplacementDictionary()
        {
          // Assigned before any lookup, so a missing tree or an exception still leaves an empty,
          // non-null table that is not rebuilt later.
          m_LateReplaceDictionary = new Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>>();

          try
          {
            CFGLib.CFG_ITree filterTree = ((CFGLib.CFG_ITree)new CFGLib.CFG_CFGClass()).get_SubTree(@"imaginet\system\applications\mediprime\" + CommonConstants.REPORTS_KEY + @"\" + CommonConstants.TAG_REPLACE_STR + @"\" + CommonConstants.LATE_REPLACE_FILTER);

            if (null == filterTree)
            {
              Log.Warning(PackageID.REPEDIT, "DocumentManager static ctor failed to locate late replace filter.");
              return;
            }

            int nCol = filterTree.get_SubTreeNum(String.Empty);
            for (int i = 0; i < nCol; i++)
            {
              CFGLib.CFG_ITree oColumn = filterTree.get_SubTrees(String.Empty, i);
              if (oColumn != null)
              {
                string sNested = oColumn.get_DefaultValue(@"name", String.Empty);
                if (sNested != String.Empty)
                {
                  int nNested = oColumn.get_SubTreeNum(String.Empty);
                  for (int j = 0; j < nNested; j++)
                  {
                    CFGLib.CFG_ITree oNested = oColumn.get_SubTrees(String.Empty, j);
                    if (oNested != null)
                    {
                      string tag = oNested.get_DefaultValue(@"code", String.Empty);
                      if (tag != String.Empty)
                      {
                        KeyValuePair<string, string> key = new KeyValuePair<string, string>(sNested, tag);
                        m_LateReplaceDictionary[key] = key;
                      }
                    }
                  }
                }
              }
            }
          }
          catch (Exception e)
          {
            Log.Error(PackageID.REPEDIT, "DocumentManager static ctor failed.", e);
          }
        }
    #endregion //static and cctor


    #region properties

    public REPINFRA.IDocument Document
                                                                            { get { return m_document;                  } }

    public REPSTOR.Report Report                                            { get { return m_report; } }

    #endregion //properties

    /// <summary>
    /// Takes the UI, signature, audio and recovery collaborators from the parameter object; the
    /// editor, storage and configuration come later through Init.
    /// </summary>
    public DocumentManager(DocumentManagerParameters parameters)
      : base(parameters)
    {
      Log.Notice(PackageID.REPEDIT, "DocumentManager entered init mode = " + parameters.InitMode.ToString() + ".");

      m_form                          = parameters.Form;

      m_digitalSignatureManager       = parameters.DigitalSignatureManager;
      m_audioObjectExtension          = parameters.AudioObjectExtension;
			m_LoadLocalPath                 = parameters.LoadLocalPath;
      m_recoveryHelper                = parameters.RecoveryHelper;
      
      m_WorkflowButtonManager         = parameters.WorkflowButtonManager;

      // A new session starts with no failed save recorded.
      m_LastSaveStatus               = Infra.Status.SUCCESS;

      Log.Notice(PackageID.REPEDIT, "DocumentManager exit.");
    }

    /// <summary>
    /// Stores the editor, template containers, user, storage and configuration, then calls
    /// InitializeCfg last, after every field is assigned. It must run before any method that uses
    /// Editor.
    /// </summary>
    public void Init(
      REPINFRA.IEditor editor, 
      REPCORE.TemplateManagerBase templateManager,
      string userId, 
      bool bDocumentEncrypted, 
      LinkedStudiesInfo linkedStudiesInfo, 
      REPSTOR.ReportStorage reportStorage, 
      CFGLib.CFG_ITree upManager, 
      REPINFRA.IEditorConfiguration editorConfiguration
      )
    {
      Editor = editor;
      m_AutoTextContainer = templateManager.AutoTextContainer;
      m_MasterTemplateContainer = templateManager.MasterTemplateContainer;
      m_userLoginName = userId;
      m_bDocumentEncrypted = bDocumentEncrypted;
      m_linkedStudiesInfo = linkedStudiesInfo;

      m_TemplateManager = templateManager;
      m_reportStorage = reportStorage;
      m_upManager = upManager;

      m_oEditorConfiguration = editorConfiguration;

      InitializeCfg();
    }

    #region serialization

    protected DocumentManager(SerializationInfo info, StreamingContext ctxt)
      : base(info, ctxt)
		{
			// A deserialized manager always counts as running in the background.
			m_bIsInBackground = true;
			m_majorVersion      = info.GetString("DocumentManager.m_majorVersion");
			m_minorVersion      = info.GetString("DocumentManager.m_minorVersion");

      // Every field in this block exists in all supported stream versions; a stream below mp_11.3
      // / 1.5 cannot be restored and raises NotSupportedException.
      if (IsEqualOrAboveVersion("mp_11.3", "1.5"))
      {
        m_userFirstName         = info.GetString("DocumentManager.m_userFirstName");
        m_userLastName          = info.GetString("DocumentManager.m_userLastName");
        m_initMode              = (REPINFRA.EditorMode)info.GetValue("DocumentManager.m_initMode", typeof(REPINFRA.EditorMode));
        m_CustomTagDictionary   = ArrayToCustomTagDictionary
                                  ((REPCORE.TagReplacerDataItem[])info.GetValue("DocumentManager.m_CustomTagDictionaryWrap", typeof(REPCORE.TagReplacerDataItem[])));
				m_AddendumLocation      = (REPINFRA.TextLocationOption)           info.GetValue("DocumentManager.m_AddendumLocation", typeof(REPINFRA.TextLocationOption));
				m_PreliminaryLocation   = (REPINFRA.TextLocationOption)           info.GetValue("DocumentManager.m_PreliminaryLocation", typeof(REPINFRA.TextLocationOption));
				m_MasterTemplateGUID    = info.GetString(@"DocumentManager.m_MasterTemplateGUID");
			}
      else
      {
        throw new NotSupportedException("Deserialization failed version is less than mp_11.3.1.5");
      }
      
      // Added in mp_12.1; older streams leave the flag false.
      if (IsEqualOrAboveVersion("mp_12.1", "0.0"))
        m_bIsMultipleReportForStudyInSpooler = info.GetBoolean("DocumentManager.m_bIsMultipleReportForStudyInSpooler");
 
      // A read failure here is logged and leaves m_bRISWithPACSReporting at its current value, so
      // deserialization still completes.
      if (IsEqualOrAboveVersion("mp_12.2", "2.0"))
      {
        try
        {
          m_bRISWithPACSReporting = info.GetBoolean("DocumentManager.m_bRISWithPACSReporting");
        }
        catch (Exception e)
        {
          Log.Error(PackageID.REPEDIT, "Can't get m_bRISWithPACSReporting - signing with integration tag may not be set", e);
        }
      }
      else
      {
        Log.Debug(PackageID.REPEDIT, "Can't get m_bRISWithPACSReporting - not supported version");
      }

      m_LastSaveStatus = Infra.Status.SUCCESS;

      m_bIsDeserialized = true;
    }
    /// <summary>
    /// Key names must match those read by the deserialization constructor, and the version strings
    /// written here are what its checks compare against.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
      base.GetObjectData(info, ctxt);
      
      info.AddValue("DocumentManager.m_majorVersion",    m_majorVersion);
      info.AddValue("DocumentManager.m_minorVersion",    m_minorVersion);
      info.AddValue("DocumentManager.m_userFirstName",   UserFirstName);
      info.AddValue("DocumentManager.m_userLastName",    UserLastName);
      info.AddValue("DocumentManager.m_initMode",        m_initMode);
      info.AddValue("DocumentManager.m_CustomTagDictionaryWrap", CustomTagDictionaryToArray(m_CustomTagDictionary));
      info.AddValue("DocumentManager.m_AddendumLocation",      m_AddendumLocation);
			info.AddValue("DocumentManager.m_PreliminaryLocation",   m_PreliminaryLocation);
			info.AddValue("DocumentManager.m_MasterTemplateGUID",    m_MasterTemplateGUID);
      // The spooler flag is written from the multiple-accessions manager's current state, not from
      // the field restored at load time.
      info.AddValue("DocumentManager.m_bIsMultipleReportForStudyInSpooler", m_multipleAccessionsManager.IsMultipleReportForStudy);
      info.AddValue("DocumentManager.m_bRISWithPACSReporting", m_bRISWithPACSReporting);

    }

    /// <summary>
    /// Flattens the custom tag dictionary into key/value items in key-enumeration order; an empty
    /// dictionary gives an empty array.
    /// </summary>
    REPCORE.TagReplacerDataItem[] CustomTagDictionaryToArray(REPCORE.CustomTagDictionary customTagDictionary)
    {
      REPCORE.TagReplacerDataItem[] returner = new REPCORE.TagReplacerDataItem[customTagDictionary.Count];
      int idx = 0;
      foreach (string key in customTagDictionary.Keys)
      {
        returner[idx] = new REPCORE.TagReplacerDataItem(key, customTagDictionary[key]);
        idx++;
      }

      return returner;
    }

    /// <summary>
    /// Rebuilds the dictionary from the serialized items, sizing it to the item count and binding
    /// it to m_SECMBManager.
    /// </summary>
    REPCORE.CustomTagDictionary ArrayToCustomTagDictionary(REPCORE.TagReplacerDataItem[] dataItems)
    {
      REPCORE.CustomTagDictionary customTagDictionary = new REPCORE.CustomTagDictionary(m_SECMBManager, dataItems.Length);
      foreach (REPCORE.TagReplacerDataItem dataItem in dataItems)
      {
        customTagDictionary.Add(dataItem.Key, dataItem.Value);
      }

      return customTagDictionary;
    }
    #endregion serialization

    /// <summary>
    /// The disposed flag turns repeated calls into no-ops. References are cleared only on explicit
    /// disposal, and the base class is disposed in both paths.
    /// </summary>
    protected override void Dispose(bool disposing)
		{
			if(!disposed)
			{
				if(disposing)
				{
					m_form = null;
          m_offlineDocument = null;
          m_recoveryHelper  = null;
				}
				base.Dispose(disposing);
				disposed = true;
			}
		}

		public virtual void InitAudioDocument(InitAudioDocumentHandler initAudioDocumentHandler, bool bReplaceTemplate)
		{

		}

		public virtual void RestartAudioDocument()
		{

		}

    /// <summary>
    /// Runs the late tag pass on the live document: the filtered pass for a new report, or for an
    /// edited report when the template is replaced, and the addendum pass in append mode. Any other
    /// mode does nothing, and exceptions are logged rather than rethrown.
    /// </summary>
    public virtual void ReplaceTags (bool bTemplateReplacement = false)
    {
      Log.Notice(PackageID.REPEDIT, "ReplaceTags Started.");
      try
      {
        if (m_initMode == REPINFRA.EditorMode.CreateNewReport || (m_initMode == REPINFRA.EditorMode.EditReport && bTemplateReplacement))
        {
          m_document.FilteredReplaceTags();
        }

        else if (m_initMode == REPINFRA.EditorMode.AppendReport)
        {
          m_document.ReplaceAddendumTags(m_tagReplacers, m_bMergeAddendumToStart);
        }
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "ReplaceTags error:", e);
      }

      Log.Notice(PackageID.REPEDIT, "ReplaceTags Ended.");
    }

    /// <summary>
    /// Append mode goes to the addendum path; every other mode goes to the new-document path, which
    /// checks the mode again.
    /// </summary>
    public virtual void EarlyReplaceTags(bool bReplaceTags, bool bTemplateReplacement = false)
    {
      Log.Notice(PackageID.REPEDIT, "EarlyReplaceTags Started.");
      if (m_initMode == REPINFRA.EditorMode.AppendReport)
        early_replace_addendum_tag(bReplaceTags);
      else
        early_replace_new_document_tags(bReplaceTags, bTemplateReplacement);
      Log.Notice(PackageID.REPEDIT, "EarlyReplaceTags Ended.");
    }

    /// <summary>
    /// Only runs when no recovery is in progress. It opens the stored report text offline, and that
    /// copy is then used by init_text_document even when bReplaceTags is false.
    /// </summary>
    private void early_replace_new_document_tags(bool bReplaceTags, bool bTemplateReplacement)
    {
      try
      {
        if (m_initMode == REPINFRA.EditorMode.CreateNewReport || (m_initMode == REPINFRA.EditorMode.EditReport && bTemplateReplacement))
        {
          if (m_recoveryHelper.RecoveryFrom == enRecoveryFrom.NONE)
          {
            Infra.RawData docStream = m_report.TextData;
            m_offlineDocument = Editor.OpenOffline(docStream, true, m_tagReplacers);
            if(bReplaceTags)
              m_offlineDocument.ReplaceTags();
            else
              Log.Debug(PackageID.REPEDIT, "early_replace_new_document_tags() m_bReplaceTags is OFF.");
          }
        }
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "early_replace_new_document_tags() failed replacing tags on offline document.", e);
      }
    }

    /// <summary>
    /// Opens an offline copy in every case and applies the addendum tag pass only when bReplaceTags
    /// is set. Failures are logged and m_offlineDocument keeps whatever it held before.
    /// </summary>
    private void early_replace_addendum_tag(bool bReplaceTags)
    {
      try
      {
        Infra.RawData docStream = m_report.TextData;
        m_offlineDocument = Editor.OpenOffline(docStream, true, m_tagReplacers);
        if (bReplaceTags)
          m_offlineDocument.ReplaceAddendumTags(m_tagReplacers, m_bMergeAddendumToStart);
        else
          Log.Debug(PackageID.REPEDIT, "early_replace_addendum_tag() m_bReplaceTags is OFF.");
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "early_replace_addendum_tag() error", e);
      }
    }

    public void ConvertToStructured(bool duringDocumentInitialization)
    {
      // Replaces the stored conversion result, which starts as an empty result object.
      m_ConversionResult = m_document.ConvertToStructured(duringDocumentInitialization);
    }

    public void PrepareStructuredFieldsOnOpening()
    {
      m_document.PrepareStructuredFieldsOnOpening();
    }

    public void PrepareStructuredFieldsOnClosing()
    {
      m_document.PrepareStructuredFieldsOnClosing();
    }

    public virtual void FocusInitialField()
    {
      Log.Notice(PackageID.REPEDIT, "FocusInitialField started.");
      try
			{
        // An exception is logged and the method returns without writing the exit log entry.
        m_document.FocusInitialDocumentField();
			}
			catch(Exception e)
			{
        Log.Error(PackageID.REPEDIT, "FocusInitialDocumentField() GetRange failed.", e);
				return;
			}
      Log.Notice(PackageID.REPEDIT, "FocusInitialField exit.");    
    }

    /// <summary>
    /// Returns the addendum range of the main document, looked up once and cached. It returns null
    /// when the range cannot be retrieved.
    /// </summary>
    protected REPINFRA.IRange Addendum
    {
      get
      {
        if (m_Addendum == null)
        {
          try
          {
            m_Addendum = m_document.GetRange(REPINFRA.enDocumentField.Addendum);
          }
          catch (Exception e)
          {
            Log.Error(PackageID.REPEDIT, "AddendumDocumentManager.Addendm.get() failed to retreive addendum", e);
            m_Addendum = null;
          }
        }
        return m_Addendum;
      }
    }

    /// <summary>
    /// Locks the whole document first and then reopens only the editable part: the form fields when
    /// IsAppendingReport is false, otherwise just the addendum range. Each step catches its own
    /// failure, so the unprotect step still runs if protecting fails.
    /// </summary>
    public virtual void Protect()
    {
      Log.Notice(PackageID.REPEDIT, "Protect started.");
      try
      {
        m_document.Protect();
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "Protect failed to protect document", e);
      }

      if (!IsAppendingReport)
      {
        try
        {
          m_document.UnprotectFields();
        }
        catch (Exception e)
        {
          Log.Error(PackageID.REPEDIT, "Protect failed to unprotect document's fields", e);
        }
      }

      else 
      {
        // The getter may return null on failure; checking first skips the unprotect call in that
        // case.
        if (Addendum != null)
        {
          try
          {
            Addendum.Unprotect();
          }
          catch (Exception e)
          {
            Log.Error(PackageID.REPEDIT, "Unprotect failed to unprotect addendum", e);
          }
        }
      }
      Log.Notice(PackageID.REPEDIT, "Protect exit.");
    }
    public virtual void Unprotect()
    {
      try
      {
        m_document.Unprotect();
      }
      catch (Exception e)
      {
        Log.Error(PackageID.REPEDIT, "Unprotect failed to unprotect document", e);
      }
    }


    /// <summary>
    /// Opens the main document with fixed editor options plus the caller's color coding, CRN and
    /// message-filter settings. Only when a document results does it become the active document and
    /// get its event handlers attached.
    /// </summary>
    public void InitTextDocument(bool bReplaceTemplate, bool bApplyColorCoding, bool bEnableReportingCRN, 
                                  bool bDocumentEncrypted, REPINFRA.MessageFilterOptions msgFilterOptions)
    {
			REPINFRA.OpenEditorOptions oeo = new REPINFRA.OpenEditorOptions(
				true, // bToSplitTablesAtNewline
				true, // bEnableFormFields
				m_tagReplacers,
				bApplyColorCoding,
				false, // bWordwrap
                bEnableReportingCRN,
                false, //	bHighlightEditedText
				true, //bUsePublicFont
                true, //bHonorRepConfig
                true, //bEnablePrior
                true,  //bShowObjectPlaceholders
                msgFilterOptions);

      init_text_document(oeo, bDocumentEncrypted);
      // Stays null when recovery comes from the spool, so no handlers are attached and no active
      // document is set.
      if(m_document != null)
      {
        Editor.ActiveDocument = m_document;
        m_document.AutoTextTagReplacers = m_autoTextTagReplacers;
        m_document.keyboardEvent += new REPINFRA.ReportingEventHandler(m_document_keyboardEvent);
        m_document.HyperlinkEvent += new REPINFRA.HyperlinkEventHandler(m_document_HyperlinkEvent);
        m_document.PriorlinkEvent += new REPINFRA.PriorlinkEventHandler(m_document_PriorlinkEvent);
        m_document.SemanticSearchEvent += new REPINFRA.SemanticSearchHandler(m_document_SemanticSearchEvent);
        m_document.StructuredFieldEnteredEvent += new REPINFRA.StructuredFieldEnteredEventHandler(StructuredFieldManager_StructuredFieldEntered);
        m_document.UpdateHyperlinksEvent += new EventHandler(m_document_UpdateHyperlinksEvent);
      }
    }

    /// <summary>
    /// Chooses the source in priority order: the offline copy from EarlyReplaceTags, then the
    /// stored report text. Color coding is forced on when there is no recovery helper or when
    /// recovering from a file.
    /// </summary>
    protected virtual void init_text_document(REPINFRA.OpenEditorOptions openEditorOptions, bool bDocumentEncrypted)
    {
      if(m_offlineDocument != null)
      {
        m_document = Editor.Open(m_offlineDocument.DocContents, openEditorOptions);
        return;
      }

      if (m_recoveryHelper == null)
      {
        openEditorOptions.ApplyColorCoding = true;
        m_document = Editor.Open(m_report.TextData, openEditorOptions);
        return;
      }

      switch (m_recoveryHelper.RecoveryFrom)
      {
      case enRecoveryFrom.NONE:
      case enRecoveryFrom.SERVER:
        m_document = Editor.Open(m_report.TextData, openEditorOptions);
        break;
      case enRecoveryFrom.FILE:
        openEditorOptions.ApplyColorCoding = true;
        m_document = Editor.Open(m_report.TextData, openEditorOptions);
        break;
      case enRecoveryFrom.SPOOL:
        // Spool recovery opens nothing here and leaves m_document unchanged.
        break;
      }
    }

		/// <summary>
		/// Opens the given content as the addendum document with default options and attaches the
		/// same link, search and structured-field handlers as the main document. In any other mode
		/// it only logs an error and leaves m_addendum_document unchanged.
		/// </summary>
		public virtual void InitAddendumDocument(Infra.RawData report_content)
    {
      if (m_initMode == REPINFRA.EditorMode.AppendReport)
      {
        m_addendum_document = Editor.Open(report_content, new REPINFRA.OpenEditorOptions());
        m_addendum_document.UseAlternativeCursor = false;
        m_addendum_document.HyperlinkEvent += new REPINFRA.HyperlinkEventHandler(m_document_HyperlinkEvent);
        m_addendum_document.PriorlinkEvent += new REPINFRA.PriorlinkEventHandler(m_document_PriorlinkEvent);
        m_addendum_document.SemanticSearchEvent += new REPINFRA.SemanticSearchHandler(m_document_SemanticSearchEvent);
        m_addendum_document.StructuredFieldEnteredEvent += new REPINFRA.StructuredFieldEnteredEventHandler(StructuredFieldManager_StructuredFieldEntered);
        m_addendum_document.UpdateHyperlinksEvent += new EventHandler(m_document_UpdateHyperlinksEvent);
        return;
      }

      Log.Error(PackageID.REPEDIT, "InitAddendumDocument was called in mode " + m_initMode.ToString());
    }

    /// <summary>
    /// Needs InitAddendumDocument to have opened the addendum first. Structured fields are stripped
    /// only when the editor configuration asks for it.
    /// </summary>
    public virtual void InitAddendumDocumentAfterLoad()
    {
      if (REPINFRA.ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.RemoveStructuredFieldsFromAddendum)
        m_addendum_document.RemoveAllStructuredFields();
    }
  }

}
