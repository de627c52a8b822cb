/*
 * Asks for a new name and enables OK only for a valid one. A caller goes through one of the
 * ShowDialog overloads. The overload stores the container and the old name, fills the box with the
 * old name selected, and evaluates OK once before the form is shown. After that, every text change
 * evaluates OK again. NewValue gives the trimmed text, which is the value the check tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;
using REPINFRA;

namespace REPEDIT
{
	/// <summary>
	/// Asks for a new name of a template, auto-text or master template. OK is enabled only for a
	/// non-empty name that differs from the old one and that no other entry of the container has.
	/// </summary>
	class TemplateRenameDialog : ReportingBaseDialog
	{
		private ITemplateContainerBase m_container;
		private string m_oldName;
		private bool m_bSpeechRecognitionSession;
		protected Label labelName;
		protected TextBox textBoxName;
		protected Button btnOK;
		protected Button btnCancel;

		public TemplateRenameDialog(bool bSpeechRecognitionSession)
		{
			InitializeComponent();
			m_bSpeechRecognitionSession = bSpeechRecognitionSession;
			this.labelName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_NEW_NAME");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
			this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
		}

		/// <summary>The name the user entered.</summary>
		public string NewValue
		{
			get { return textBoxName.Text.Trim(); }
		}

		public DialogResult ShowDialog(ITemplate template, ITemplateContainerBase container, string templateType, bool bSpeechRecognitionSession)
		{
			// Overrides the flag passed to the constructor before the dialog is shown.
			m_bSpeechRecognitionSession = bSpeechRecognitionSession;
			return ShowDialog(template.name, container, templateType);
		}

		public DialogResult ShowDialog(string templateName, ITemplateContainerBase container, string templateType)
		{
			m_container = container;
			m_oldName = templateName;
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_RENAME") + (string.IsNullOrEmpty(templateType) ? string.Empty : " " + templateType);
			this.textBoxName.Text = templateName;
			this.textBoxName.SelectAll();
			// Setting Text raises TextChanged only when the text really changes, so this call
			// makes OK match the new old name and container even when the box already held that
			// name.
			update_ok_button();
			return base.ShowDialog();
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			update_ok_button();
		}

		private void update_ok_button()
		{
			string name = NewValue;
			// With old name "Chest", the text " Chest " trims to "Chest" and keeps OK disabled.
			// "Chest2" enables OK unless Find returns an entry, and a null container skips that
			// lookup. The != comparison is ordinal, so a change of letter case alone passes this
			// part.
			this.btnOK.Enabled = name.Length > 0 && name != m_oldName &&
				(m_container == null || m_container.Find(name) == null);
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelName.Location = new Point(12, 12);
			this.labelName.Size = new Size(100, 20);
			this.textBoxName.Location = new Point(120, 10);
			this.textBoxName.Size = new Size(252, 20);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(216, 44);
			this.btnOK.Size = new Size(75, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(297, 44);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 80);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TemplateRenameDialog";
			this.ResumeLayout(false);
		}
	}
}
