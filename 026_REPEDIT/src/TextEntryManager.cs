using System;
using System.Windows.Forms;
using Infra;
using REPINFRA;
using Talredex;
using LNGM;

namespace REPEDIT
{
	/// <summary>
  /// TextEntryManager controls the Text Entry Form
	/// </summary>
  internal class TextEntryManager : BaseHandler, IDisposable
  {
		#region Instance Variables
    // Document interface.
    private IEditor                  m_editor = null;
    private TextEntryForm            m_form = null;
    private IDocument                m_document = null;
    private ISpeechDocument          m_speechDocument = null;
    private bool                     m_bInitialized = false;
    private Form                     m_parentForm;
    private ISpeechDocument          m_saveActiveSpeechDocument = null;
    private IRecognizer              m_saveRecognizer = null;
	  private IDocument                m_saveActiveDocument;
	  private TextEntryEventArgs       m_textEntryArgs = null;
    private RecoveryHelper           m_recoveryHelper;
		#endregion

		#region Construction/Initialization
    public TextEntryManager(IEditor editor, Form parentForm, RecoveryHelper recoveryHelper)
    {
      m_editor = editor;
      m_parentForm = parentForm;
      m_recoveryHelper = recoveryHelper;
    }
		#endregion

		#region Public methods.
    public override void HandleCommand(object o, BaseEventArgs e)
    {
      switch (e.cmdId)
      {
        case "reporting.text.entry":
        {
          // One command toggles the dialog: it shows it when hidden and confirms it when visible.
          if((m_form == null)||
             (!m_form.Visible))
          {
            ShowTextEntryForm(o,e);
          }
          else
          {
            CloseTextEntryForm(o,e);
          }
          e.handled = true;
          break;
        }
        case "reporting.click.ok":
        {
          if((m_form != null)&&
             (m_form.Visible))
          {
            CloseTextEntryForm(o,e);
          }
          e.handled = true;
          break;
        }
        default:
          break;
      }
      // Broadcasts go on to the base handler even when handled here, and unhandled commands always
      // do.
      if (!e.handled || e.IsBroadcast)
      {
        base.HandleCommand(o,e);
      }
    }

    /// <summary>
    /// Initializes the handler.
    /// </summary>
    public override void InitHandler()
    {
      Log.Notice(PackageID.REPEDIT, "InitHandler() started.");
      base.InitHandler();
      Log.Notice(PackageID.REPEDIT, "InitHandler() ended.");
    }

    protected override void init_button_manager()
    {
      BarModel.RegisterPushButton("reporting.text.entry");
      BarModel.RegisterPushButton("reporting.start.text.entry");
      BarModel.RegisterPushButton("reporting.click.ok");
    }

		#region Dispose methods
    public void Dispose()
    {
      if (!m_bInitialized)
			{
        return;
			}
      
      if (m_document != null)
      {
        m_document.Close();
      }
      if (m_editor != null)
			{
        m_editor.Remove(m_document);
        m_editor = null;
			}
      m_document = null;

			if (m_speechDocument != null)
			{
				m_speechDocument.Close();
				m_speechDocument.Remove();
				m_speechDocument = null;
			}
      m_bInitialized = false;
    }
		#endregion
		#endregion

    #region Text Entry Methods.
    /// <summary>
    /// Shows the dialog modally. Editor, speech and recovery settings are saved first and restored
    /// after, even if something inside the try throws.
    /// </summary>
    private void ShowTextEntryForm(object o, BaseEventArgs e)
    {
      if (!IsSpeechInitialized)
      {
        Log.Warning(PackageID.REPEDIT,"ShowTextEntryForm speech is not initialized.");
        return;
      }

      // On either early return nothing has been saved yet, so there is nothing to restore.
      if (!InitializeTextEntryForm())
      {
        Log.Error(PackageID.REPEDIT,"ShowTextEntryForm failed to initialize form.");
        return;
      }

      // Set editor into Text Entry Mode
      save_editor_settings();

      // initialize the dialog with the text content and speech
      // show it modals
      try
      {
        // Set the active document for the editor, or it starts recording in the main doc
        m_editor.ActiveDocument = m_document;
        // Set the active document for the speech, or this dialog doesn't know what to do with the text
        AudioFactory.Instance.Speech.ActiveDocument = m_speechDocument;
        // Replaces the active recognizer for the dialog. The one saved in save_editor_settings is
        // put back afterwards.
        AudioFactory.Instance.Speech.ActivateDefaultDictationRecognizer();
        
        // Set Dialog Attributes.
	      m_textEntryArgs = e as TextEntryEventArgs;
        // e must be a TextEntryEventArgs. Otherwise the cast gives null, this line throws, and the
        // catch below logs it.
        m_form.Title = m_textEntryArgs.TextEntryTitle;
	      m_form.FormLocation = m_textEntryArgs.FormLocation;

        // Set the Text to the new content.
        m_document.Clear();
        // set contents text
	      if (!string.IsNullOrEmpty(m_textEntryArgs.TextEntryContent))
	      {
		      // Null or empty content leaves the cleared document empty.
		      m_document.Text = m_textEntryArgs.TextEntryContent;
          // highlight the text
          m_document.SelectAll();
	      }
        // show dialog
        if (m_form.ShowDialog() == DialogResult.OK)
        {
          // Only OK sends a response. Cancel discards the dialog's text.
          send_response();
        }

      }
      catch (Exception ex)
      {
        Log.Error(PackageID.REPEDIT,"ShowTextEntryForm failed.", ex);
      }
      // Runs after the catch, so the previous documents, recognizer and write recovery come back
      // whether or not the dialog threw.
      restore_editor_settings();
    }

    /// <summary>
    /// Uses m_textEntryArgs, so it must run before restore_editor_settings clears it.
    /// </summary>
    private void send_response()
    {
      string text = m_document.Text;
      TextEntryResponseEventArgs args = new TextEntryResponseEventArgs(m_textEntryArgs.BookmarkID,text);
		  Producer.ProduceCommand(this,args);
    }

    private void restore_editor_settings()
    {
      m_form.Hide();
      m_editor.ActiveDocument = m_saveActiveDocument;
      // Reset the Active Document for the Speech.
      AudioFactory.Instance.Speech.ActiveDocument = m_saveActiveSpeechDocument;
      // Reset the Active Recognizer for Speech.
      AudioFactory.Instance.Speech.ActiveRecognizer = m_saveRecognizer;

      m_textEntryArgs = null;
      // Write recovery is off only while the dialog is shown. It is paired with
      // save_editor_settings.
      m_recoveryHelper.DisableWriteRecovery = false;
    }

    private void save_editor_settings()
    {
      m_saveActiveSpeechDocument = AudioFactory.Instance.Speech.ActiveDocument;
      m_saveRecognizer = AudioFactory.Instance.Speech.ActiveRecognizer;
      m_saveActiveDocument = m_editor.ActiveDocument;
      m_recoveryHelper.DisableWriteRecovery = true;
    }

    private void CloseTextEntryForm(object o, BaseEventArgs e)
    {
      // Goes through ConfirmDialog so active dictation is stopped before the dialog closes.
      m_form.ConfirmDialog();
    }

    private bool InitializeTextEntryForm()
    {
      if (m_bInitialized)
      {
      // already initialized
        return true;
      }
      // initialize text entry form
      string fileName = string.Empty;
      RawData rawData = new RawData(fileName);

      try
      {
        m_document = m_editor.Open(rawData, new OpenEditorOptions());
      }
      catch (Exception ex)
      {
        Log.Error(PackageID.REPEDIT,"InitializeTextEntryForm failed to open new document.", ex);
        return false;
      }
      // We must set the view mode before displaying, otherwise the view mode will change afterwards and 
      // the window will change size.
      m_document.ViewMode = "FloatingText";
      m_document.ShowToolbars = false;
      m_document.ShowGridLines = false;

      // The form hosts the document's ParentControl, so the view settings above must be set before
      // this.
      m_form = new TextEntryForm(m_document.ParentControl);

      try
      {
        // Initialize Speech
        m_speechDocument = AudioFactory.Instance.Speech.CreateDocument(m_document);
      }
      catch (Exception ex)
      {
        Log.Error(PackageID.REPEDIT,"InitializeTextEntryForm failed to open speech document.", ex);
        return false;
      }

      m_bInitialized = true;
      return true;
    }
    /// <summary>
    /// Without a speech object the dialog is never shown, and the caller logs a warning.
    /// </summary>
    private bool IsSpeechInitialized
    {
      get
      {
        // no speech support if AudioFactory does not have a speech reference
        return (AudioFactory.Instance.Speech != null);
      }
    }
		#endregion
  }
}
