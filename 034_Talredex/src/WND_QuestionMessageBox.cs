/*
 * Turns the base message box into a question dialog with Yes/No as the default buttons. The
 * inherited grid is emptied and rebuilt with the question icon, the text and the button panel, and
 * the form widens when shown if the translated text does not fit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Basic.Wrappers;
using LNGM;
using UILib;

namespace Talredex
{
    public class WND_QuestionMessageBox : WND_MessageBox     
    {
        private const string ICON_QUESTION = "msg.alert.question.png";
        public WND_QuestionMessageBox(string sTitle, string sText, MessageBoxButtons oMsgBoxButtons = MessageBoxButtons.YesNo) :base(sTitle, sText, oMsgBoxButtons)
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();

            InitializeComponent();
            
            m_Image.Image = Wnd_UiServices.Instance.GetLargeImage(m_lRes, ICON_QUESTION);
        }
        
        public MessageBoxResult ShowDialog()
        {
            return base.ShowDialog();
        }

        private void WND_MessageBox_Shown(object sender, EventArgs e)
        {
            int translatedTextLength = TextRenderer.MeasureText(labelText.Text, labelText.Font).Width;
            int labelTextLength = labelText.Size.Width;

            // If the measured text is 500 px and the label is 300 px, the client area grows by 200
            // and the buttons are realigned; text that fits leaves the size alone.
            int lengthDiff = translatedTextLength - labelTextLength;
            if (lengthDiff > 0)
            {
                ClientSize = new Size(this.ClientSize.Width + lengthDiff, this.ClientSize.Height);
                align_buttons();
            }
        }

        private void InitializeComponent()
        {
            this.m_Image = new DevComponents.DotNetBar.Controls.ReflectionImage();
            this.SuspendLayout();
            this.m_Image.BackColor = Color.Transparent;
            this.m_Image.Location = new Point(4, 50);
            this.m_Image.Name = "m_Image";
            this.m_Image.Size = new Size(59, 61);
            this.m_Image.TabIndex = 0;
            this.m_Image.Dock = DockStyle.Fill;

            this.labelText.Dock = DockStyle.Bottom;

            this.tableLayoutPanel1.Controls.Add(this.m_Image, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelText, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 3);

            // 
            // tableLayoutPanel1.ColumnStyles[0]
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 65));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            this.tableLayoutPanel1.SetRowSpan(this.m_Image, 5);
           

            
            // 
            // tableLayoutPanel1.RowStyles[0]
            // 
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10));
            this.ClientSize = new Size(421, 120);
            this.Shown += new EventHandler(WND_MessageBox_Shown);
            this.Name = "WND_QuestionMessageBox";
            this.ResumeLayout(false);
        }
    }
}
