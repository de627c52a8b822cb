/*
 * Reuses the OK/Cancel message box to ask the user for text. The constructor empties the base
 * table, and then InitializeComponent re-adds the label, a new text box and the button panel in a
 * six-row layout. button1 stays disabled while the text box is empty, and GetUserInput reads the
 * box's current text. Pressing Ctrl+A inside the box selects all of its text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using LNGM;

namespace Talredex
{
    public class WND_InputMessageBox : WND_MessageBox
    {
        private const int WM_KEYDOWN = 0x0100;

        private TextBox textBoxUserInput;

        public WND_InputMessageBox(string sTitle, string sText)
            : base(sTitle, sText, MessageBoxButtons.OKCancel)
        {
            // Clearing controls and row styles first lets InitializeComponent rebuild the table
            // without the base layout's rows.
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            InitializeComponent();
            button1.Enabled = false;
            textBoxUserInput.TextChanged += new EventHandler(textBoxUserInput_TextChanged);
        }

        public string GetUserInput()
        {
            return this.textBoxUserInput.Text;
        }

        new public MessageBoxResult ShowDialog()
        {
            return base.ShowDialog();
        }

        new public MessageBoxResult ShowDialog(IWin32Window owner = null)
        {
            return base.ShowDialog(owner);
        }

        public MessageBoxResult GetInputMessageBoxResult()
        {
            return GetMessageBoxResult();
        }

        public void SetMultiLine(bool bIsMultiLine)
        {
            this.textBoxUserInput.Multiline = bIsMultiLine;
        }

        private void textBoxUserInput_TextChanged(object sender, EventArgs e)
        {
            // The button is toggled only when its state must change, so deleting the last
            // character disables button1 again.
            if (textBoxUserInput.Text.Length == 0 && button1.Enabled)
                button1.Enabled = false;
            else if (textBoxUserInput.Text.Length > 0 && !button1.Enabled)
                button1.Enabled = true;
        }

        private void InitializeComponent()
        {
            this.textBoxUserInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            this.textBoxUserInput.Dock = DockStyle.Fill;
            this.textBoxUserInput.Location = new System.Drawing.Point(3, 70);
            this.textBoxUserInput.Multiline = true;
            this.textBoxUserInput.Name = "textBoxUserInput";
            this.textBoxUserInput.ScrollBars = ScrollBars.Vertical;
            this.textBoxUserInput.Size = new Size(415, 69);
            this.textBoxUserInput.TabIndex = 1;
            ClientSize = new System.Drawing.Size(421, 197);
            Name = "WND_InputMessageBox";
            ResumeLayout(false);

            tableLayoutPanel1.Controls.Add(this.labelText, 0, 1);
            tableLayoutPanel1.Controls.Add(this.textBoxUserInput, 0, 3);
            tableLayoutPanel1.Controls.Add(this.panel1, 0, 5);

            tableLayoutPanel1.RowCount = 6;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 45f));
        }

        /// <summary>
        /// Handle Ctrl + A for Select All in the Input Text Box
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Masking WParam with KeyCode strips the modifier bits. ModifierKeys is compared for
            // exact equality, so Ctrl+Shift+A does not match.
            Keys _keyCode = (Keys)(msg.WParam.ToInt32() & (int)Keys.KeyCode);
            if (((msg.Msg == WM_KEYDOWN) && (_keyCode == Keys.A)) && (ModifierKeys == Keys.Control) && this.textBoxUserInput.Focused)
            {
                this.textBoxUserInput.SelectAll();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
