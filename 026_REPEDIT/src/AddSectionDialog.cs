/*
 * Edits one template section through a modal dialog: the caller sets the section properties, each
 * a pass-through to a text box or check box, shows the dialog and reads them back after OK. The
 * constructor localizes every caption, then sets Mode to Add; the Mode setter sets the name box's
 * read-only state and the caption. OK is enabled only while the trimmed name is non-empty, and
 * this is checked again on each name edit and each Mode change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Properties of a template section: name, title, mandatory, remove-if-empty, styles and
	/// whether the title breaks from the text. In Edit mode the name is shown read-only.
	/// </summary>
	class AddSectionDialog : ReportingBaseDialog
	{
		public enum enMode
		{
			Add,
			Edit
		}

		private enMode m_mode;
		private Label labelName;
		private TextBox textBoxName;
		private Label labelTitle;
		private TextBox textBoxTitle;
		private Label labelSectionStyle;
		private TextBox textBoxSectionStyle;
		private Label labelTitleStyle;
		private TextBox textBoxTitleStyle;
		private CheckBox checkBoxMandatory;
		private CheckBox checkBoxRemoveIfEmpty;
		private CheckBox checkBoxBreakTitle;
		private Button btnOK;
		private Button btnCancel;

		public AddSectionDialog()
		{
			InitializeComponent();
			this.labelName.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_NAME");
			this.labelTitle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_TITLE");
			this.labelSectionStyle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_STYLE");
			this.labelTitleStyle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_TITLE_STYLE");
			this.checkBoxMandatory.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_MANDATORY");
			this.checkBoxRemoveIfEmpty.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_REMOVE_IF_EMPTY");
			this.checkBoxBreakTitle.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SECTION_BREAK_TITLE");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
			this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
			// Setting Mode after the handler is attached runs the name check once, so OK starts
			// disabled while the name is empty.
			Mode = enMode.Add;
		}

		public enMode Mode
		{
			get { return m_mode; }
			set
			{
				m_mode = value;
				this.textBoxName.ReadOnly = (m_mode == enMode.Edit);
				this.Text = LanguageSupport.Instance.GetGeneralString(m_mode == enMode.Edit ? "IDS_REP_EDIT_SECTION" : "IDS_REP_ADD_SECTION");
				// Checks OK again here, since the name box may already hold text when the mode
				// changes.
				textBoxName_TextChanged(this, EventArgs.Empty);
			}
		}

		public string SectionName
		{
			// Only the name is trimmed: "  Findings " reads back as "Findings", while the title
			// and styles come back as typed.
			get { return textBoxName.Text.Trim(); }
			set { textBoxName.Text = value; }
		}

		public string SectionTitle
		{
			get { return textBoxTitle.Text; }
			set { textBoxTitle.Text = value; }
		}

		public string SectionStyle
		{
			get { return textBoxSectionStyle.Text; }
			set { textBoxSectionStyle.Text = value; }
		}

		public string TitleStyle
		{
			get { return textBoxTitleStyle.Text; }
			set { textBoxTitleStyle.Text = value; }
		}

		public bool Mandatory
		{
			get { return checkBoxMandatory.Checked; }
			set { checkBoxMandatory.Checked = value; }
		}

		public bool RemoveIfEmpty
		{
			get { return checkBoxRemoveIfEmpty.Checked; }
			set { checkBoxRemoveIfEmpty.Checked = value; }
		}

		public bool BreakTitle
		{
			get { return checkBoxBreakTitle.Checked; }
			set { checkBoxBreakTitle.Checked = value; }
		}

		/// <summary>Empties every field before a new section is described.</summary>
		public void ClearForm()
		{
			// Setting the name fires TextChanged, which disables OK; Mode is left as it was.
			SectionName = string.Empty;
			SectionTitle = string.Empty;
			SectionStyle = string.Empty;
			TitleStyle = string.Empty;
			Mandatory = false;
			RemoveIfEmpty = false;
			BreakTitle = false;
		}

		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			// Uses the trimmed name, so a name of only spaces keeps OK disabled.
			this.btnOK.Enabled = SectionName.Length > 0;
		}

		/// <summary>
		/// Lays out four label and box rows 30 px apart from y=12, then the check boxes from y=132;
		/// OK and Cancel close the dialog with their DialogResult.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.labelTitle = new Label();
			this.textBoxTitle = new TextBox();
			this.labelSectionStyle = new Label();
			this.textBoxSectionStyle = new TextBox();
			this.labelTitleStyle = new Label();
			this.textBoxTitleStyle = new TextBox();
			this.checkBoxMandatory = new CheckBox();
			this.checkBoxRemoveIfEmpty = new CheckBox();
			this.checkBoxBreakTitle = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			Label[] labels = { labelName, labelTitle, labelSectionStyle, labelTitleStyle };
			TextBox[] boxes = { textBoxName, textBoxTitle, textBoxSectionStyle, textBoxTitleStyle };
			for (int i = 0; i < labels.Length; i++)
			{
				labels[i].Location = new Point(12, 12 + i * 30);
				labels[i].Size = new Size(120, 20);
				boxes[i].Location = new Point(140, 10 + i * 30);
				boxes[i].Size = new Size(232, 20);
				this.Controls.Add(labels[i]);
				this.Controls.Add(boxes[i]);
			}
			CheckBox[] checks = { checkBoxMandatory, checkBoxRemoveIfEmpty, checkBoxBreakTitle };
			for (int i = 0; i < checks.Length; i++)
			{
				checks[i].Location = new Point(12, 132 + i * 26);
				checks[i].Size = new Size(360, 22);
				this.Controls.Add(checks[i]);
			}
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(216, 216);
			this.btnOK.Size = new Size(75, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(297, 216);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 252);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "AddSectionDialog";
			this.ResumeLayout(false);
		}
	}
}
