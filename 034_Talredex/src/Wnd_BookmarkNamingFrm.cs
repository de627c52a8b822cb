/*
 * Modal dialog that asks for a bookmark name and offers a "don't show again" checkbox. The caller
 * opens it with ShowDialog(owner, x, y, anchor) and, after it closes, reads GetUserInput and
 * DoNotShow. The OK and Cancel buttons set the dialog result. OK stays disabled until the text box
 * holds at least one character.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UILib;
using AWINLib;
using UPLib;
using LNGM;

namespace Talredex
{
	public class WND_BookmarkNamingFrm : WND_BaseMultiMon
    {
		private IContainer components = null;
        Button okButton;
        Button cancelButton;
        Label label;
        TextBox userInputBox;
		CheckBox dontDisplayChkbox;

		public WND_BookmarkNamingFrm()
			: base(true)
		{
			InitializeComponent();
            LocalizeControls();
            // Focus starts on Cancel, and only the TextChanged handler attached here enables OK
            // again.
            cancelButton.Focus();            
            userInputBox.TextChanged += TextBoxUserInput_TextChanged;
            okButton.Enabled = false;
        }           

        private void LocalizeControls()
        {
            this.Text = LanguageSupport.Instance.GetString("IDS_BMK_NAMING");
            cancelButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");
            okButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            label.Text = LanguageSupport.Instance.GetString("IDS_BMK_NAMING_LABEL");
			dontDisplayChkbox.Text = LanguageSupport.Instance.GetString("kos_reason_dont_show_again");
        }

        private void TextBoxUserInput_TextChanged(object sender, EventArgs e)
        {
            // Any character counts, so text made only of spaces also enables OK.
            if (userInputBox.Text.Length > 0)
            {
                okButton.Enabled = true;
            }
            else
            {
                okButton.Enabled = false;
            }
        }

        public string GetUserInput()
        {
            return userInputBox.Text;
        }

        /// <summary>
        /// Stores the anchor and requested point before SetFormPosition is called with the centre
        /// position and full-screen clipping. TopMost keeps the dialog above other windows while it
        /// is open.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, int x, int y, AnchorStyles anchor)
        {
            base.AnchoredPosition = anchor;
            m_WndMultiMon.Location = new Point(x, y);
            this.SetFormPosition(UI_SpecialMonitors.UI_SPECIAL_MONITOR_LAYOUT, AWIN_ClippingType.AWIN_FULLSCREEN_AREA, UI_Position.UI_POSITION_CENTER);

            this.TopMost = true;
            return base.ShowDialog(owner);
        }

        /// <summary>
        /// Rescales the whole form by the new factor; the other arguments are ignored.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            ResizeByFactor(nFactor);
        }

		public bool DoNotShow()
		{
			return dontDisplayChkbox.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

            // Resets the TopMost flag that ShowDialog set before the base disposal runs.
            this.TopMost = false;
            base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.label = new System.Windows.Forms.Label();
			this.userInputBox = new System.Windows.Forms.TextBox();
			this.dontDisplayChkbox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Enabled = false;
			this.okButton.Location = new System.Drawing.Point(160, 114);
			this.okButton.Margin = new System.Windows.Forms.Padding(4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(100, 28);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(15, 114);
			this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(100, 28);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.label.AutoSize = true;
			this.label.Location = new System.Drawing.Point(12, 11);
			this.label.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label.Name = "label";
			this.label.Size = new System.Drawing.Size(232, 17);
			this.label.TabIndex = 3;
			this.label.Text = "Enter the bookmark name";
			this.userInputBox.Location = new System.Drawing.Point(16, 42);
			this.userInputBox.Margin = new System.Windows.Forms.Padding(4);
			this.userInputBox.Name = "userInputBox";
			this.userInputBox.Size = new System.Drawing.Size(244, 22);
			this.userInputBox.TabIndex = 4;
			this.dontDisplayChkbox.AutoSize = true;
			this.dontDisplayChkbox.Location = new System.Drawing.Point(16, 81);
			this.dontDisplayChkbox.Name = "dontDisplayChkbox";
			this.dontDisplayChkbox.Size = new System.Drawing.Size(164, 21);
			this.dontDisplayChkbox.TabIndex = 5;
			this.dontDisplayChkbox.Text = "Don't show this window again";
			this.dontDisplayChkbox.UseVisualStyleBackColor = true;
			this.dontDisplayChkbox.Checked = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(276, 159);
			this.Controls.Add(this.dontDisplayChkbox);
			this.Controls.Add(this.userInputBox);
			this.Controls.Add(this.label);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "WND_BookmarkNamingFrm";
			this.Text = "Name Bookmark";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
