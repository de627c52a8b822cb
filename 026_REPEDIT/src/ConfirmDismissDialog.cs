/*
 * Three-way choice for an unsaved report on dismiss, returned as the dialog result the caller
 * branches on: Yes, No or Cancel.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks what to do with an unsaved report on dismiss: Yes saves it, No discards the changes,
    /// Cancel returns to the editor.
    /// </summary>
    public class ConfirmDismissDialog : ReportingBaseDialog
    {
        private Label labelMessage;
        private Button btnSave;
        private Button btnDiscard;
        private Button btnCancel;

        public ConfirmDismissDialog(Form owner)
            : base(owner)
        {
            InitializeComponent();
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_TITLE");
            labelMessage.Text = LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_DISMISS");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Each button sets its own result before closing, because none of them carries a
            // DialogResult in the designer. Closing the dialog any other way gives neither Yes nor
            // No.
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnDiscard_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only Escape is mapped, to Cancel through CancelButton. The Save and Discard texts set
        /// here are not replaced by language strings in the constructor, unlike Cancel's text.
        /// </summary>
        private void InitializeComponent()
        {
            labelMessage = new Label();
            btnSave = new Button();
            btnDiscard = new Button();
            btnCancel = new Button();
            SuspendLayout();
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(20, 20);
            labelMessage.Name = "labelMessage";
            btnSave.Location = new System.Drawing.Point(60, 70);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(90, 25);
            btnSave.Text = "Save";
            btnSave.Click += new EventHandler(btnSave_Click);
            btnDiscard.Location = new System.Drawing.Point(156, 70);
            btnDiscard.Name = "btnDiscard";
            btnDiscard.Size = new System.Drawing.Size(90, 25);
            btnDiscard.Text = "Discard changes";
            btnDiscard.Click += new EventHandler(btnDiscard_Click);
            btnCancel.Location = new System.Drawing.Point(252, 70);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(90, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(360, 110);
            Controls.Add(labelMessage);
            Controls.Add(btnSave);
            Controls.Add(btnDiscard);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ConfirmDismissDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
