/*
 * Shows a question message box with a check box that lets the user suppress the same message
 * later. Each constructor clears the inherited grid, and InitializeComponent rebuilds it with the
 * image, text, button panel and check box. ShowDialog asks Wnd_UiServices whether the message id
 * may still be shown. If the box closes by a button with the check box ticked, it records the id
 * as suppressed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using UILib;
using UPLib;
using AWINLib;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;


namespace Talredex
{
    #region WND_OptionalQuestionMessageBox

    public class WND_OptionalQuestionMessageBox : WND_QuestionMessageBox
    {
        #region Define Local variables

        private DevComponents.DotNetBar.Controls.CheckBoxX m_chkDoNotShow = null; // Don't show this message again

        protected static Color m_clrOriginalCheck;
        /// <summary>
        /// Static, so every instance shares one id, and ShowDialog reads whichever value the most
        /// recent constructor stored.
        /// </summary>
        protected static string m_sMsgId;

        #endregion
        /// <summary>
        /// The inherited controls and styles must be cleared first because InitializeComponent adds
        /// its own rows and columns. The integer id is stored as its decimal text, so id 42 and the
        /// string "42" address the same setting.
        /// </summary>
        public WND_OptionalQuestionMessageBox(string sTitle, string sText, string checkBoxMessage, int pMsgId, WND_MessageBox.MessageBoxButtons oMsgBoxButtons = WND_MessageBox.MessageBoxButtons.YesNo)
            : base(sTitle, sText, oMsgBoxButtons)
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            InitializeComponent();
            m_clrOriginalCheck = m_chkDoNotShow.ForeColor;
            m_chkDoNotShow.Text = checkBoxMessage;
            m_sMsgId = pMsgId.ToString();
        }

        public WND_OptionalQuestionMessageBox(string sTitle, string sText, string checkBoxMessage, string sMsgId, WND_MessageBox.MessageBoxButtons oMsgBoxButtons = WND_MessageBox.MessageBoxButtons.YesNo)
            : base(sTitle, sText, oMsgBoxButtons)
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            InitializeComponent();
            m_clrOriginalCheck = m_chkDoNotShow.ForeColor;
            m_chkDoNotShow.Text = checkBoxMessage;
            m_sMsgId = sMsgId;
        }

        /// <summary>
        /// Hides the base ShowDialog with new, so the suppression check runs only when called
        /// through this type. A suppressed message returns None without showing anything.
        /// </summary>
        public new MessageBoxResult ShowDialog()
        {
            bool bShoudlShow = Wnd_UiServices.Instance.CanMessageBeDisaplyed(m_sMsgId);
            MessageBoxResult m_oMessageBoxResult = MessageBoxResult.None;
            if (bShoudlShow)
            {
                m_oMessageBoxResult = base.ShowDialog();
                // in order to save the settings a button must be pressed
                if (m_chkDoNotShow.Checked == true && m_oMessageBoxResult != MessageBoxResult.None)
                {
                    Wnd_UiServices.Instance.AddMessageNotToShow(m_sMsgId, true);
                }
            }
            return m_oMessageBoxResult;
        }

        private void WND_MessageBox_Shown(object sender, EventArgs e)
        {
        }

        private void InitializeComponent()
        {
            this.m_chkDoNotShow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();

            this.m_chkDoNotShow.BackColor = System.Drawing.Color.Transparent;
            this.m_chkDoNotShow.FocusCuesEnabled = false;
            this.m_chkDoNotShow.Location = new System.Drawing.Point(65, 54);
            this.m_chkDoNotShow.Name = "m_chkDoNotShow";
            this.m_chkDoNotShow.Size = new System.Drawing.Size(183, 16);
            this.m_chkDoNotShow.TabIndex = 1;
            this.m_chkDoNotShow.AutoSize = true;

            this.labelText.Dock = DockStyle.Bottom;

            this.ClientSize = new Size(500, 160);

            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            this.Shown += new EventHandler(this.WND_MessageBox_Shown);

            this.Name = "WND_OptionalQuestionMessageBox";

            this.ResumeLayout(false);

            tableLayoutPanel1.Controls.Add(this.m_Image, 1, 0);
            tableLayoutPanel1.Controls.Add(this.labelText, 2, 1);
            tableLayoutPanel1.Controls.Add(panel1, 2, 3);
            tableLayoutPanel1.Controls.Add(m_chkDoNotShow, 2, 4);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.SetRowSpan(this.m_Image, 5);
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        }
    }
    #endregion WND_OptionalQuestionMessageBox
}
