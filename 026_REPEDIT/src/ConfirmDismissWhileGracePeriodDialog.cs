/*
 * Confirms dismissing a report that changed during its grace period, returning DialogResult.Yes to
 * go ahead or Cancel to stay. The constructor replaces the designer texts with localized ones. It
 * also disables Cancel when the dialog comes from a client disconnection. The designer turns the
 * control box off, so the window has no title-bar close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Message dialog - display a message with "Yes" and "Cancel" buttons
    /// </summary>
    public class ConfirmDismissWhileGracePeriodDialog : ReportingBaseDialog
    {
        #region Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnCancel;
        #endregion

        #region Construction
        /// <summary>
        /// Constructer
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="onClientDisconnection">true - when the dialog is shown because of a client disconnection event, false - otherwise</param>
        public ConfirmDismissWhileGracePeriodDialog(System.Windows.Forms.Form owner, bool onClientDisconnection) : 
            base(owner)
        {
            InitializeComponent();
            
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_CONFIRM_DISMISS_TITLE");
            labelMessage.Text = LanguageSupport.Instance.GetMsgString("IDS_REP_DISMISS_WHILE_GRACE_PERIOD");
            btnYes.Text = LanguageSupport.Instance.GetGeneralString("IDS_YES");            
            btnCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            // On disconnection Yes is the only enabled button.
            btnCancel.Enabled = !onClientDisconnection; //when onClientDisconnection is true Cancel button is disabled

			this.IsBringDesktopToFront = true;
        }
        #endregion

        #region Events Handlers

        /// <summary>
        /// Closes with DialogResult.Yes; the caller decides what dismissing means.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Releases the designer container, if any, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer label text is replaced in the constructor by the localized message, and the
        /// label auto-sizes to fit it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.btnYes = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(7, 28);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(552, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "The report is in grace period and has been changed, \\nAre you sure you want to dismiss without saving your report?";
            // 
            // btnYes
            // 
            this.btnYes.Location = new System.Drawing.Point(110, 82);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 3;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(215, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ConfirmDismissWhileGracePeriodDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 126);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmDismissWhileGracePeriodDialog";
            this.Text = "Confirm Dismiss";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
