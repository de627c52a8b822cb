/*
 * Two-button confirmation whose first line comes from a resource key chosen at construction. The
 * public constructor uses the no-match text, and a derived class passes its own key to the
 * protected one. labelText1 and labelText2 are public so a caller can fill the second line. OK and
 * Cancel close the dialog through their DialogResult values, with no handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Confirmation of the template save wizard; the wizard fills labelText2 with the name of the
	/// template concerned. OK saves anyway, Cancel goes back to the wizard.
	/// </summary>
	class TemplateSaveNoMatchDialog : ReportingBaseDialog
	{
		public Label labelText1;
		public Label labelText2;
		private Button btnOK;
		private Button btnCancel;

		public TemplateSaveNoMatchDialog()
			: this("IDS_REP_NO_MATCH_DLG_TEXT1")
		{
		}

		/// <summary>The same dialog with another first line (TemplateSaveWithSameConditionsDialog).</summary>
		protected TemplateSaveNoMatchDialog(string sText1Key)
		{
			InitializeComponent();
			this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPLATE_WIZARD");
			this.labelText1.Text = LanguageSupport.Instance.GetGeneralString(sText1Key);
			this.btnOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
			this.btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
		}

		private void InitializeComponent()
		{
			this.labelText1 = new Label();
			this.labelText2 = new Label();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.labelText1.Location = new Point(12, 12);
			this.labelText1.Size = new Size(360, 40);
			this.labelText2.Location = new Point(12, 56);
			this.labelText2.Size = new Size(360, 40);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(216, 104);
			this.btnOK.Size = new Size(75, 25);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(297, 104);
			this.btnCancel.Size = new Size(75, 25);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(384, 140);
			this.Controls.Add(this.labelText1);
			this.Controls.Add(this.labelText2);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TemplateSaveNoMatchDialog";
			this.ResumeLayout(false);
		}
	}
}
