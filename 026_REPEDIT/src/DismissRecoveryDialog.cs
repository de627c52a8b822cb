/*
 * Asks the user what to do after a report failed to save, offering Cancel, Save For Recovery and
 * Dismiss. The constructor builds the designer layout and then replaces every caption with a
 * localized string. Each button sets its own DialogResult (Cancel, Yes or No) and hides the form,
 * leaving the owner to read the choice. When the dialog is opened because the client disconnected,
 * Cancel and the line explaining it are disabled, so only saving or dismissing remains.
 */
using Qualerex.Infra.LogMinfra.Replacement;
using LNGM;
using System;
using System.Windows.Forms;

namespace REPEDIT
{
    public class DismissRecoveryDialog : ReportingBaseDialog
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Button btnCancel;
        private Button btnSaveForRecovery;
        private Button btnDismiss;

        /// <summary>
        /// InitializeComponent must run first, because the labels and buttons are null until it
        /// creates them.
        /// </summary>
        public DismissRecoveryDialog(Form owner, bool onClientDisconnection)
            : base(owner)
        {
            InitializeComponent();

            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_RECOVERY_TITLE");
            label1.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_RECOVERY_TEXT1");
            label2.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_RECOVERY_TEXT2");
            label3.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_RECOVERY_TEXT3");
            label4.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DISMISS_RECOVERY_TEXT4");
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            btnSaveForRecovery.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_FOR_RECOVERY");
            btnDismiss.Text = LanguageSupport.Instance.GetGeneralString("IDS_DISMISS");

            // With onClientDisconnection true, Cancel cannot be clicked and label2, the line
            // describing Cancel, is greyed out.
            btnCancel.Enabled = !onClientDisconnection;
            label2.Enabled = !onClientDisconnection;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Hide();
        }

        /// <summary>
        /// Yes stands for Save For Recovery and No for Dismiss, matching the label texts.
        /// </summary>
        private void btnSaveForRecovery_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Hide();
        }

        private void btnDismiss_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSaveForRecovery = new System.Windows.Forms.Button();
            this.btnDismiss = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(194, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "The report was not saved successfully. ";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Click 'Cancel' to go back to the editor.";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(407, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Click 'Save For Recovery' to close the exam and save a recovery copy of the repo" +
                "rt. ";
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(177, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Click 'Dismiss' to exit without saving.";
            //
            // btnCancel
            //
            this.btnCancel.Location = new System.Drawing.Point(99, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnSaveForRecovery
            //
            this.btnSaveForRecovery.Location = new System.Drawing.Point(217, 172);
            this.btnSaveForRecovery.Name = "btnSaveForRecovery";
            this.btnSaveForRecovery.Size = new System.Drawing.Size(132, 23);
            this.btnSaveForRecovery.TabIndex = 5;
            this.btnSaveForRecovery.Text = "Save For Recovery";
            this.btnSaveForRecovery.UseVisualStyleBackColor = true;
            this.btnSaveForRecovery.Click += new System.EventHandler(this.btnSaveForRecovery_Click);
            //
            // btnDismiss
            //
            this.btnDismiss.Location = new System.Drawing.Point(395, 172);
            this.btnDismiss.Name = "btnDismiss";
            this.btnDismiss.Size = new System.Drawing.Size(75, 23);
            this.btnDismiss.TabIndex = 6;
            this.btnDismiss.Text = "Dismiss";
            this.btnDismiss.UseVisualStyleBackColor = true;
            this.btnDismiss.Click += new System.EventHandler(this.btnDismiss_Click);
            //
            // DismissRecoveryDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 207);
            this.ControlBox = false;
            this.Controls.Add(this.btnDismiss);
            this.Controls.Add(this.btnSaveForRecovery);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Name = "DismissRecoveryDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Report Not Saved";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
