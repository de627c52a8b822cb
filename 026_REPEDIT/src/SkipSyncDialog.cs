/*
 * Shows a modal, top-most question that offers network synchronization or skipping it, and reports
 * the answer through SynchronizationMethod. The constructor replaces the designer texts with
 * localized strings, and the form recenters on the mouse cursor each time it becomes visible.
 * Either button stores its choice, sets DialogResult to OK and hides the form, which ends
 * ShowDialog. Fonts follow the base form's appearance settings when the UI scale changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REPEDIT
{
    public class SkipSyncDialog : Talredex.WND_BaseForm
    {
        private enSynchronizationMethod m_enSynchronizationMethod;
        public SkipSyncDialog()
        {
            this.InitializeComponent();
            this.label1.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_NETWORK_SYNC_QUESTION1");
            this.label2.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_NETWORK_SYNC_QUESTION2");
            this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_NETWORK_SYNC_TITLE");
            this.button2.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_NEWORK");
            this.button3.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_OFFLINE_SYNC_SKIP");
            this.VisibleChanged += new EventHandler(this.SkipSyncDialog_VisibleChanged);
        }
        private void SkipSyncDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.CenterForm(Control.MousePosition);
            }
        }
        /// <summary>
        /// Declared with new, so TopMost is set only when the call goes through a SkipSyncDialog
        /// reference; a call through the base type runs the base method directly. The dialog result
        /// is discarded, so callers read SynchronizationMethod afterwards.
        /// </summary>
        public new void ShowDialog()
        {
            this.TopMost = true;
            base.ShowDialog();
        }
        /// <summary>
        /// Also declared with new; the button handlers call this version, so TopMost is cleared
        /// before the form goes away.
        /// </summary>
        public new void Hide()
        {
            this.TopMost = false;
            base.Hide();
        }
        /// <summary>
        /// The base handler runs first, so CurrFont already reflects the new scale factor before it
        /// is copied to the labels and buttons.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);
            this.label1.Font = base.m_pMyAppearanceProperties.CurrFont;
            this.label2.Font = base.m_pMyAppearanceProperties.CurrFont;
            this.button2.Font = base.m_pMyAppearanceProperties.CurrFont;
            this.button3.Font = base.m_pMyAppearanceProperties.CurrFont;
        }
        /// <summary>
        /// Holds the enum's default value until one of the two buttons is clicked.
        /// </summary>
        public enSynchronizationMethod SynchronizationMethod { get { return this.m_enSynchronizationMethod; } }
        private void button2_Click(object sender, EventArgs e)
        {
            this.m_enSynchronizationMethod = enSynchronizationMethod.NETWORK;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Hide();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.m_enSynchronizationMethod = enSynchronizationMethod.SKIP;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Hide();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(284, 85);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(200, 28);
            this.button3.TabIndex = 9;
            this.button3.Text = "Skip Synchronization";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 30);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(408, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "(This may take a few minutes depending on network bandwidth)";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(21, 85);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(200, 28);
            this.button2.TabIndex = 7;
            this.button2.Text = "Network Synchronization";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(425, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "Slow line connection was detected. Should synchronization begin?";
            // 
            // SkipSyncDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 133);
            this.ControlBox = false;
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SkipSyncDialog";
            this.ShowInTaskbar = false;
            this.Text = "Voice Profile Synchronization (Slow Line)";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region WND_BaseForm members
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label1;
        #endregion
    }
}
