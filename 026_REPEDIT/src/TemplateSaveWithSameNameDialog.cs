/*
 * Replace confirmation whose message is chosen when it is shown. ShowDialog sets the label from
 * the auto-text key when the type is AutoText, and from the template key otherwise, then shows the
 * form modally. The constructor sets only the title and button texts, so the label stays empty
 * until ShowDialog runs. OK and Cancel close through their DialogResult values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Asks whether a template (or auto-text) that has the name of an existing one replaces it:
	/// OK replaces, Cancel goes back to the wizard.
	/// </summary>
	class TemplateSaveWithSameNameDialog : ReportingBaseDialog
	{
		public enum TemplateSaveWithSameNameType
		{
			Template,
			AutoText
		}

		private Label labelText;
		private Button btnOK;
		private Button btnCancel;

		public TemplateSaveWithSameNameDialog()
		{
			InitializeComponent();
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD");
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
		}

		public DialogResult ShowDialog(TemplateSaveWithSameNameType type)
		{
			this.labelText.Text = LanguageSupport.Instance.GetGeneralString(type == TemplateSaveWithSameNameType.AutoText ?
				"IDS_REP_SAME_NAME_AUTOTEXT_TEXT" : "IDS_REP_SAME_NAME_TEMPLATE_TEXT");
			return base.ShowDialog();
		}

		private void InitializeComponent()
		{
			this.labelText = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelText.Location = new Point(12, 12);
			this.labelText.Size = new Size(360, 60);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(216, 80);
			this.btnOK.Size = new Size(75, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(297, 80);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 115);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TemplateSaveWithSameNameDialog";
			this.ResumeLayout(false);
		}
	}
}
