/*
 * A question box with a "don't show" checkbox, keyed by a message id held in Wnd_UiServices.
 * ShowDialog asks that service whether the id may be displayed. If not, it returns None without
 * showing anything. Otherwise it records the id with false and shows the base dialog. Ticking the
 * checkbox records the id with true.
 */
using System.Windows.Forms;
using System.Drawing;
using DevComponents.DotNetBar.Controls;
using LNGM;

namespace Talredex
{
    public class WND_OneTimeQuestionMessageBox : WND_QuestionMessageBox
    {
        private CheckBoxX m_chkDoNotShow;
        protected static Color m_clrOriginalCheck;
        /// <summary>
        /// This field is static, so constructing another box overwrites the id that every instance
        /// then uses.
        /// </summary>
        protected static string m_sMsgId;
        private const string DONT_SHOW_MSG = "WND_BALLOON_DONT_SHOW_MSG";

        public WND_OneTimeQuestionMessageBox(string sTitle, string sText, int pMsgId,
            WND_MessageBox.MessageBoxButtons oMsgBoxButtons = WND_MessageBox.MessageBoxButtons.YesNo) : base(sTitle, sText, oMsgBoxButtons)
        {
            // The base layout is emptied before InitializeComponent places the image, label,
            // button panel and checkbox into a new five-row, three-column grid.
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            InitializeComponent();
            m_clrOriginalCheck = m_chkDoNotShow.ForeColor;
            m_chkDoNotShow.Text = LanguageSupport.Instance.GetGeneralString(DONT_SHOW_MSG);
            m_sMsgId = pMsgId.ToString();
        }

        new public WND_MessageBox.MessageBoxResult ShowDialog()
        {
            if (Wnd_UiServices.Instance.CanMessageBeDisaplyed(m_sMsgId))
            {
                Wnd_UiServices.Instance.AddMessageNotToShow(m_sMsgId, false);
                return base.ShowDialog();
            }

            return WND_MessageBox.MessageBoxResult.None;
        }

        private void m_chkDoNotShow_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unticking records nothing, so ticking and then unticking still leaves the id
            // recorded with true.
            if (m_chkDoNotShow.Checked)
            {
                Wnd_UiServices.Instance.AddMessageNotToShow(m_sMsgId, true);
            }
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
            this.m_chkDoNotShow.CheckedChanged += new System.EventHandler(this.m_chkDoNotShow_CheckedChanged);

            this.labelText.Dock = System.Windows.Forms.DockStyle.Bottom;
            // 
            // WND_OneTimeQuestionMessageBox
            // 
            this.ClientSize = new System.Drawing.Size(500, 150);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Name = "WND_OneTimeQuestionMessageBox";
            this.ResumeLayout(false);

            this.tableLayoutPanel1.Controls.Add(this.m_Image, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelText, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_chkDoNotShow, 2, 4);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.SetRowSpan(this.m_Image, 5);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
        }
    }
}
