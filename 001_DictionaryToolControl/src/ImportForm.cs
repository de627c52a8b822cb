/*
 * Builds a fixed-size, localized dialog that holds a read-only grid of tags with their last scan
 * value and two buttons; the form has no event handling of its own. The grid and buttons are
 * internal so other code in the assembly can fill the rows and attach click handlers. Both buttons
 * set DialogResult.OK, so a modal ShowDialog returns OK whichever one is clicked, and the result
 * alone does not tell them apart.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DictionaryToolControl
{
    /// <summary>
    /// The import dialog: the tags to scan with their last scan date, a button that starts a scan
    /// of the selected tags in the database, and one that imports values from a CSV file. The
    /// controller fills the grid and handles both buttons; either button closes the dialog.
    /// </summary>
    public class ImportForm : Form
    {
        internal DataGridView gridTagsToScan;
        internal Button btnScanDB;
        internal Button btnImportCSV;
        private Label lblSelectTags;

        public ImportForm()
        {
            // Every caption except the CSV button's comes from the shared language instance, so
            // its strings are read once here, at construction.
            LNGM.LanguageSupport lang = LNGM.LanguageSupport.Instance;

            this.lblSelectTags = new Label();
            this.lblSelectTags.Text = lang.GetGeneralString("IDS_DICTOOL_SELECT_TAGS_TO_SCAN");
            this.lblSelectTags.Location = new Point(12, 9);
            this.lblSelectTags.AutoSize = true;

            this.gridTagsToScan = new DataGridView();
            this.gridTagsToScan.Location = new Point(12, 30);
            this.gridTagsToScan.Size = new Size(360, 180);
            // The user can neither edit nor add rows; rows come only from code that fills the
            // grid.
            this.gridTagsToScan.AllowUserToAddRows = false;
            this.gridTagsToScan.AllowUserToDeleteRows = false;
            this.gridTagsToScan.ReadOnly = true;
            this.gridTagsToScan.RowHeadersVisible = false;
            // Whole-row selection with MultiSelect lets several tags be picked at once;
            // SelectedRows then holds one row per picked tag.
            this.gridTagsToScan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridTagsToScan.MultiSelect = true;
            this.gridTagsToScan.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Each column is reached by its name, "Tag" or "LastScan", while its header text is
            // the localized string.
            this.gridTagsToScan.Columns.Add("Tag", lang.GetGeneralString("IDS_DICTOOL_DICOM_TAG"));
            this.gridTagsToScan.Columns.Add("LastScan", lang.GetGeneralString("IDS_DICTOOL_LAST_SCAN"));

            this.btnScanDB = new Button();
            this.btnScanDB.Text = lang.GetGeneralString("IDS_DICTOOL_START_SCAN");
            this.btnScanDB.Location = new Point(216, 220);
            this.btnScanDB.Size = new Size(75, 23);
            // Setting DialogResult makes the click close a modal dialog after any attached Click
            // handlers have run.
            this.btnScanDB.DialogResult = DialogResult.OK;

            this.btnImportCSV = new Button();
            this.btnImportCSV.Text = "CSV...";
            this.btnImportCSV.Location = new Point(297, 220);
            this.btnImportCSV.Size = new Size(75, 23);
            this.btnImportCSV.DialogResult = DialogResult.OK;

            this.Text = lang.GetGeneralString("IDS_DICTOOL_SCAN_DB");
            this.ClientSize = new Size(384, 255);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            // CenterParent takes effect only when the form is shown with an owner, as ShowDialog
            // does.
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] { this.lblSelectTags, this.gridTagsToScan, this.btnScanDB, this.btnImportCSV });
        }
    }
}
