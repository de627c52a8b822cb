namespace Talredex
{
    partial class WND_ShareDesktopDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlMySession = new System.Windows.Forms.Panel();
            this.chkShareMySession = new System.Windows.Forms.CheckBox();
            this.lblSessionNumber = new System.Windows.Forms.Label();
            this.lblYourSessionNumberHeading = new System.Windows.Forms.Label();
            this.pnlOtherSession = new System.Windows.Forms.Panel();
            this.txtOtherSessionNumber = new System.Windows.Forms.MaskedTextBox();
            this.btnJoinAnotherSession = new System.Windows.Forms.Button();
            this.lbJoinAnotherSessionHeader = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblExplanationText = new System.Windows.Forms.Label();
            this.pnlMySession.SuspendLayout();
            this.pnlOtherSession.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.ControlDark;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(12, 428);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(89, 45);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMySession
            // 
            this.pnlMySession.BackColor = System.Drawing.Color.White;
            this.pnlMySession.Controls.Add(this.chkShareMySession);
            this.pnlMySession.Controls.Add(this.lblSessionNumber);
            this.pnlMySession.Controls.Add(this.lblYourSessionNumberHeading);
            this.pnlMySession.Location = new System.Drawing.Point(12, 87);
            this.pnlMySession.Name = "pnlMySession";
            this.pnlMySession.Size = new System.Drawing.Size(287, 165);
            this.pnlMySession.TabIndex = 4;
            // 
            // chkShareMySession
            // 
            this.chkShareMySession.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkShareMySession.AutoSize = true;
            this.chkShareMySession.BackColor = System.Drawing.SystemColors.Control;
            this.chkShareMySession.FlatAppearance.BorderSize = 0;
            this.chkShareMySession.FlatAppearance.CheckedBackColor = System.Drawing.Color.Gold;
            this.chkShareMySession.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkShareMySession.Location = new System.Drawing.Point(13, 115);
            this.chkShareMySession.Name = "chkShareMySession";
            this.chkShareMySession.Size = new System.Drawing.Size(143, 31);
            this.chkShareMySession.TabIndex = 5;
            this.chkShareMySession.Text = "Share My Session";
            this.chkShareMySession.UseVisualStyleBackColor = false;
            this.chkShareMySession.CheckedChanged += new System.EventHandler(this.chkShareMySession_CheckedChanged);
            // 
            // lblSessionNumber
            // 
            this.lblSessionNumber.AutoSize = true;
            this.lblSessionNumber.Font = new System.Drawing.Font("Segoe UI", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSessionNumber.Location = new System.Drawing.Point(4, 34);
            this.lblSessionNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSessionNumber.Name = "lblSessionNumber";
            this.lblSessionNumber.Size = new System.Drawing.Size(215, 65);
            this.lblSessionNumber.TabIndex = 4;
            this.lblSessionNumber.Text = "XXX-XXX";
            // 
            // lblYourSessionNumberHeading
            // 
            this.lblYourSessionNumberHeading.AutoSize = true;
            this.lblYourSessionNumberHeading.Location = new System.Drawing.Point(9, 13);
            this.lblYourSessionNumberHeading.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblYourSessionNumberHeading.Name = "lblYourSessionNumberHeading";
            this.lblYourSessionNumberHeading.Size = new System.Drawing.Size(137, 21);
            this.lblYourSessionNumberHeading.TabIndex = 3;
            this.lblYourSessionNumberHeading.Text = "Session number is";
            // 
            // pnlOtherSession
            // 
            this.pnlOtherSession.BackColor = System.Drawing.Color.White;
            this.pnlOtherSession.Controls.Add(this.txtOtherSessionNumber);
            this.pnlOtherSession.Controls.Add(this.btnJoinAnotherSession);
            this.pnlOtherSession.Controls.Add(this.lbJoinAnotherSessionHeader);
            this.pnlOtherSession.Location = new System.Drawing.Point(12, 258);
            this.pnlOtherSession.Name = "pnlOtherSession";
            this.pnlOtherSession.Size = new System.Drawing.Size(287, 138);
            this.pnlOtherSession.TabIndex = 6;
            // 
            // txtOtherSessionNumber
            // 
            this.txtOtherSessionNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOtherSessionNumber.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtOtherSessionNumber.Location = new System.Drawing.Point(12, 41);
            this.txtOtherSessionNumber.Mask = "000-000";
            this.txtOtherSessionNumber.Name = "txtOtherSessionNumber";
            this.txtOtherSessionNumber.Size = new System.Drawing.Size(147, 29);
            this.txtOtherSessionNumber.TabIndex = 8;
            // 
            // btnJoinAnotherSession
            // 
            this.btnJoinAnotherSession.BackColor = System.Drawing.SystemColors.Control;
            this.btnJoinAnotherSession.FlatAppearance.BorderSize = 0;
            this.btnJoinAnotherSession.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJoinAnotherSession.Location = new System.Drawing.Point(12, 76);
            this.btnJoinAnotherSession.Name = "btnJoinAnotherSession";
            this.btnJoinAnotherSession.Size = new System.Drawing.Size(110, 38);
            this.btnJoinAnotherSession.TabIndex = 7;
            this.btnJoinAnotherSession.Text = "Join";
            this.btnJoinAnotherSession.UseVisualStyleBackColor = false;
            this.btnJoinAnotherSession.Click += new System.EventHandler(this.btnJoinAnotherSession_Click);
            // 
            // lbJoinAnotherSessionHeader
            // 
            this.lbJoinAnotherSessionHeader.AutoSize = true;
            this.lbJoinAnotherSessionHeader.Location = new System.Drawing.Point(9, 17);
            this.lbJoinAnotherSessionHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbJoinAnotherSessionHeader.Name = "lbJoinAnotherSessionHeader";
            this.lbJoinAnotherSessionHeader.Size = new System.Drawing.Size(151, 21);
            this.lbJoinAnotherSessionHeader.TabIndex = 3;
            this.lbJoinAnotherSessionHeader.Text = "Join another session";
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(197)))), ((int)(((byte)(227)))));
            this.pnlTop.Controls.Add(this.lblExplanationText);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(314, 61);
            this.pnlTop.TabIndex = 7;
            // 
            // lblExplanationText
            // 
            this.lblExplanationText.AutoSize = true;
            this.lblExplanationText.Location = new System.Drawing.Point(8, 9);
            this.lblExplanationText.Name = "lblExplanationText";
            this.lblExplanationText.Size = new System.Drawing.Size(380, 42);
            this.lblExplanationText.TabIndex = 0;
            this.lblExplanationText.Text = "-";
            // 
            // WND_ShareDesktopDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 478);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlOtherSession);
            this.Controls.Add(this.pnlMySession);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimizeBox = false;
            this.Name = "WND_ShareDesktopDialog";
            this.ShowInTaskbar = false;
            this.Text = "Session Sharing";
            this.Load += new System.EventHandler(this.WND_ShareDesktopDialog_Load);
            this.Shown += new System.EventHandler(this.WND_ShareDesktopDialog_Shown);
            this.pnlMySession.ResumeLayout(false);
            this.pnlMySession.PerformLayout();
            this.pnlOtherSession.ResumeLayout(false);
            this.pnlOtherSession.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlMySession;
        private System.Windows.Forms.CheckBox chkShareMySession;
        private System.Windows.Forms.Label lblSessionNumber;
        private System.Windows.Forms.Label lblYourSessionNumberHeading;
        private System.Windows.Forms.Panel pnlOtherSession;
        private System.Windows.Forms.Button btnJoinAnotherSession;
        private System.Windows.Forms.Label lbJoinAnotherSessionHeader;
        private System.Windows.Forms.MaskedTextBox txtOtherSessionNumber;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblExplanationText;
    }
}
