/*
 * Two-way confirmation before a report is dismissed, returning OK or Cancel as the dialog result.
 * It also offers AlwaysSave, which the caller reads after the dialog returns to decide whether to
 * ask next time.
 */
using System;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Asks whether to save the report before it is dismissed. OK saves, Cancel returns to the
    /// editor; "always save" tells the caller not to ask again.
    /// </summary>
    public class ConfirmSaveDialog : ReportingBaseDialog
    {
        private Label labelMessage;
        private CheckBox checkAlwaysSave;
        private Button btnOK;
        private Button btnCancel;

        public ConfirmSaveDialog(Form owner)
            : base(owner)
        {
            InitializeComponent();
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_SAVE");
            labelMessage.Text = LanguageSupport.Instance.GetMsgString("IDS_REP_CONFIRM_SAVE");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
        }

        /// <summary>True when the user chose to save without being asked from now on.</summary>
        public bool AlwaysSave
        {
            // Read straight from the check box, so it reflects the box's state when the dialog
            // closed, whichever button closed it, Cancel included.
            get { return checkAlwaysSave.Checked; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set explicitly before Close because the buttons carry no DialogResult of their own.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            labelMessage = new Label();
            checkAlwaysSave = new CheckBox();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            labelMessage.AutoSize = true;
            labelMessage.Location = new System.Drawing.Point(20, 20);
            labelMessage.Name = "labelMessage";
            checkAlwaysSave.AutoSize = true;
            checkAlwaysSave.Location = new System.Drawing.Point(20, 52);
            checkAlwaysSave.Name = "checkAlwaysSave";
            checkAlwaysSave.Text = "Always save";
            btnOK.Location = new System.Drawing.Point(124, 84);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Location = new System.Drawing.Point(205, 84);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(300, 124);
            Controls.Add(labelMessage);
            Controls.Add(checkAlwaysSave);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "ConfirmSaveDialog";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
