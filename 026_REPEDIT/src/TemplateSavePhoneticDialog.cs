/*
 * Shows a read-only name and an editable phonetic name. The phonetic name starts as the one given,
 * or as the name itself when that is null or empty. OK has no DialogResult of its own. Its Click
 * handler runs CheckTranscription on the trimmed text and closes with OK only when the check
 * passes, so a failed check leaves the dialog open after the error message. Cancel and Esc close
 * with Cancel.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using LNGM;
using REPINFRA;
using UILib;

namespace REPEDIT
{
	/// <summary>
	/// "Spoken like" dialog: the phonetic name under which speech recognition knows a template,
	/// an auto-text or a structured field. OK is taken only when the transcriber can transcribe
	/// the phonetic name.
	/// </summary>
	class TemplateSavePhoneticDialog : ReportingBaseDialog
	{
		private string m_name;
		private ITemplateContainer m_container;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelPhonetic;
		private TextBox textBoxPhonetic;
		private Button btnOK;
		private Button btnCancel;

		public TemplateSavePhoneticDialog(string name, string phoneticName, ITemplateContainer container)
		{
			InitializeComponent();
			m_name = name;
			m_container = container;
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SHOW_SPOKEN_LIKE_DIALOG");
			this.labelName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD_NAME");
			this.labelPhonetic.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SPOKEN_LIKE");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
			this.textBoxName.Text = name;
			this.textBoxPhonetic.Text = string.IsNullOrEmpty(phoneticName) ? name : phoneticName;
		}

		/// <summary>
		/// Owner is set after the chained constructor has built the form, so the dialog stays above
		/// that window.
		/// </summary>
		public TemplateSavePhoneticDialog(Form owner, string name, string phoneticName, ITemplateContainer container)
			: this(name, phoneticName, container)
		{
			this.Owner = owner;
		}

		/// <summary>The phonetic name the user confirmed.</summary>
		public string PhoneticName
		{
			get { return textBoxPhonetic.Text.Trim(); }
		}

		/// <summary>Set when the dialog names a structured field rather than a template.</summary>
		public bool SetForStructuredFields
		{
			set
			{
				// Only true changes the label; false leaves whatever text is already there.
				if (value)
				{
					this.labelName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_STRUCTURED_FIELD_NAME");
				}
			}
		}

		/// <summary>
		/// True when the phonetic name is empty, when no transcriber is loaded, or when the
		/// transcriber can transcribe it; otherwise the user is told and false comes back.
		/// </summary>
		public static bool CheckTranscription(string phoneticName, int parentHandle)
		{
			if (string.IsNullOrEmpty(phoneticName))
				return true;
			ITranscriber transcriber = AudioFactory.Instance.Transcriber;
			if (transcriber == null)
				return true;
			StringCollection transcriptions = null;
			// A name the transcriber refuses leaves transcriptions null. An empty collection is
			// treated the same way, and both fall through to the error message.
			if (transcriber.CanTranscribe(phoneticName))
			{
				transcriptions = transcriber.Transcribe(phoneticName);
			}
			if (transcriptions != null && transcriptions.Count > 0)
				return true;

			// reply only satisfies the out parameter; the result is false whichever button closes
			// the message.
			int reply;
			m_pUI.MessageBoxWithParent(LanguageSupport.Instance.GetGeneralString("IDS_REP_SHOW_SPOKEN_LIKE_DIALOG"), 0,
				string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_PHONETIC_NAME_NOT_TRANSCRIBED"), phoneticName),
				1, SEVERITY_LEVEL_TYPE.SEVERITY_ERROR, parentHandle, out reply);
			return false;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Enter also reaches this handler, since btnOK is the AcceptButton.
			if (CheckTranscription(PhoneticName, this.Handle.ToInt32()))
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.labelPhonetic = new Label();
			this.textBoxPhonetic = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelName.Location = new Point(12, 12);
			this.labelName.Size = new Size(120, 20);
			this.textBoxName.Location = new Point(140, 10);
			this.textBoxName.Size = new Size(232, 20);
			this.textBoxName.ReadOnly = true;
			this.labelPhonetic.Location = new Point(12, 42);
			this.labelPhonetic.Size = new Size(120, 20);
			this.textBoxPhonetic.Location = new Point(140, 40);
			this.textBoxPhonetic.Size = new Size(232, 20);
			this.btnOK.Location = new Point(216, 76);
			this.btnOK.Size = new Size(75, 25);
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(297, 76);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 112);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelPhonetic);
			this.Controls.Add(this.textBoxPhonetic);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TemplateSavePhoneticDialog";
			this.ResumeLayout(false);
		}
	}
}
