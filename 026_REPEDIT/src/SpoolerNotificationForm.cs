/*
 * Shows a read-only grid of transactions with a Close button that ends the dialog with OK. The
 * constructor must build the controls before it sets the localized caption texts, because the
 * button only exists after InitializeComponent. DataSource keeps the object it is given and binds
 * the grid to it. TransactionCount reads that stored object, and ApplyFilter works on the grid
 * rows the binding produced.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using LNGM;
using REPINFRA;

namespace REPEDIT
{
    /// <summary>
    /// Lists the spooler's transactions that failed to reach the server, so the user sees which
    /// reports were not saved.
    /// </summary>
    public class SpoolerNotificationForm : ReportingBaseDialog
    {
        private DataGridView gridTransactions;
        private Button btnClose;
        private readonly IEditor m_editor;
        private object m_dataSource;

        public SpoolerNotificationForm(IEditor editor)
        {
            m_editor = editor;
            InitializeComponent();
            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_SPOOLER_NOTIFICATION_TITLE");
            btnClose.Text = LanguageSupport.Instance.GetGeneralString("IDS_CLOSE");
        }

        /// <summary>The failed transactions shown.</summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                gridTransactions.DataSource = value;
            }
        }

        /// <summary>The number of transactions listed.</summary>
        public int TransactionCount
        {
            // A source that is not an ICollection, including null, counts as 0.
            get { ICollection list = m_dataSource as ICollection; return list == null ? 0 : list.Count; }
        }

        /// <summary>Shows every listed transaction (rows hidden by an earlier filter come back).</summary>
        public void ApplyFilter()
        {
            // Only unhides rows and sets no filter of its own, so calling it on an unhidden grid
            // changes nothing.
            foreach (DataGridViewRow row in gridTransactions.Rows)
            {
                row.Visible = true;
            }
        }

        /// <summary>
        /// Pressing Esc also runs this handler because the button is the form's CancelButton, so
        /// Esc closes the dialog with OK too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            gridTransactions = new DataGridView();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(gridTransactions)).BeginInit();
            SuspendLayout();
            gridTransactions.AllowUserToAddRows = false;
            gridTransactions.AllowUserToDeleteRows = false;
            gridTransactions.ReadOnly = true;
            gridTransactions.Location = new System.Drawing.Point(12, 12);
            gridTransactions.Name = "gridTransactions";
            gridTransactions.Size = new System.Drawing.Size(560, 260);
            gridTransactions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(497, 282);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 25);
            btnClose.Text = "Close";
            btnClose.Click += new EventHandler(btnClose_Click);
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(584, 317);
            Controls.Add(gridTransactions);
            Controls.Add(btnClose);
            Name = "SpoolerNotificationForm";
            ((System.ComponentModel.ISupportInitialize)(gridTransactions)).EndInit();
            ResumeLayout(false);
        }
    }
}
