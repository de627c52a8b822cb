/*
 * Modal PIN prompt built on ReportingBaseDialog, with localized texts loaded in the constructor
 * and a masked text box whose text PinCode exposes. ShowDialog(mode) picks the first-entry or
 * re-entry wording before the form is shown. OnShown clears the box on every showing, so an
 * instance shown again for a retry starts empty. OK and the Enter key close with OK. Cancel clears
 * the text and closes with Cancel.
 */
using System;
using System.Windows.Forms;

using LNGM;

namespace REPEDIT
{
    public class DigitalSignatureDialog : ReportingBaseDialog
    {
        private System.ComponentModel.IContainer components;

        // GUI
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_label;
        private System.Windows.Forms.TextBox m_PINtextBox;
        private System.Windows.Forms.Label m_wrongPINlabel;

        public string PinCode
        {
            get { return m_PINtextBox.Text; }
        }

        public DigitalSignatureDialog(Form owner)
            : base(owner)
        {
            InitializeComponent();

            m_label.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DIGITAL_SIGN_ENTER_PIN");
            m_buttonOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            m_buttonCancel.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            // The error line starts blank, and ShowDialog sets it again on every showing.
            m_wrongPINlabel.Text = string.Empty;
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DIGITAL_SIGN_ENTER_PIN_TITLE");

            IsBringDesktopToFront = true;

            m_PINtextBox.KeyDown += PINtextBox_KeyDown;
            m_buttonOK.Click += new EventHandler(OK_Click);
            m_buttonCancel.Click += new EventHandler(Cancel_Click);
        }

        public DialogResult ShowDialog(enDigitalSignatureDialogShowDialogMode showMode)
        {
            // Any mode other than WrongPassword restores the first-entry text, so a previous error
            // message is never carried over.
            if (showMode == enDigitalSignatureDialogShowDialogMode.WrongPassword)
            {
                m_label.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DIGITAL_SIGN_RE_ENTER_PIN");
                m_wrongPINlabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DIGITAL_SIGN_INVALID_PIN");
            }
            else
            {
                m_label.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_DIGITAL_SIGN_ENTER_PIN");
                m_wrongPINlabel.Text = string.Empty;
            }
            return base.ShowDialog(true);
        }

        private void PINtextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the PIN box confirms the same way the OK button does.
            if (e.KeyCode == Keys.Return)
            {
                OK_Click(sender, e);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // Clearing the text here means PinCode reads empty after a cancel.
            m_PINtextBox.Text = string.Empty;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // OK does not check the text, so an empty PIN is still returned with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void OnShown(EventArgs e)
        {
            // This wipes any PIN left from an earlier showing of the same instance before focus is
            // put in the box.
            m_PINtextBox.Text = string.Empty;

            base.OnShown(e);
            m_PINtextBox.Focus();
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_label = new System.Windows.Forms.Label();
            this.m_PINtextBox = new System.Windows.Forms.TextBox();
            this.m_wrongPINlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(81, 117);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 0;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(299, 117);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 1;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_label
            // 
            this.m_label.AutoSize = true;
            this.m_label.Location = new System.Drawing.Point(40, 36);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(174, 13);
            this.m_label.TabIndex = 2;
            this.m_label.Text = "Please enter your authentication PIN";
            // 
            // m_PINtextBox
            // 
            this.m_PINtextBox.Location = new System.Drawing.Point(307, 33);
            this.m_PINtextBox.Name = "m_PINtextBox";
            this.m_PINtextBox.PasswordChar = '*';
            this.m_PINtextBox.Size = new System.Drawing.Size(108, 20);
            this.m_PINtextBox.TabIndex = 3;
            // 
            // label1
            // 
            this.m_wrongPINlabel.AutoSize = true;
            this.m_wrongPINlabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_wrongPINlabel.ForeColor = System.Drawing.Color.Red;
            this.m_wrongPINlabel.Location = new System.Drawing.Point(198, 81);
            this.m_wrongPINlabel.Name = "label1";
            this.m_wrongPINlabel.Size = new System.Drawing.Size(59, 13);
            this.m_wrongPINlabel.TabIndex = 4;
            this.m_wrongPINlabel.Text = "Invalid PIN";
            this.m_wrongPINlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DigitalSignatureDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(455, 175);
            this.Controls.Add(this.m_wrongPINlabel);
            this.Controls.Add(this.m_PINtextBox);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Name = "DigitalSignatureDialog";
            this.Text = "Digital Signature Authentication ";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
