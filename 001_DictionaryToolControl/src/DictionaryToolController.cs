/*
 * Connects the dictionary maintenance UI to a configuration tree that holds groups of equivalent
 * values. Init must run first: it creates the group and value data managers, either logs in and
 * builds its own configuration handle or reuses the one it was given, and reads the relevant tags
 * and modalities. InitUI then loads the stored groups, subscribes every control event, fills the
 * filter combo boxes and loads candidate values. Drag and drop passes Group objects between the
 * values grid, the group list and the active group. Export writes the groups plus the tool
 * settings back asynchronously. A database scan runs on a worker thread and reports back through
 * the form's ISynchronizeInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using CFGLib;
using Infra;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using UPLib;
using UILib;
using SECMCOMLib;
using LNGM;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

namespace DictionaryToolControl
{
    /// <summary>
    /// Holds the configuration handle, both data managers and the cached tag and modality lists;
    /// the constructor used decides whether Init shows a login dialog.
    /// </summary>
    public class DictionaryToolController: IDisposable
    {
        /// <summary>
        /// Completion callback for a database scan; Scanner runs it on the UI thread through its
        /// synchronizing object.
        /// </summary>
        public delegate void ScanComplete();

        /// <summary>
        /// Raised by Exit only when the caller asks for the form to close and the user did not
        /// cancel the save prompt.
        /// </summary>
        public event EventHandler ExitClicked;
        /// <summary>
        /// Legacy save-as dictionary location, read only by PerformMigration.
        /// </summary>
        private string rootPathSadp = @"imaginet\system\applications\<CurrApp>\ddp\save_as_ddp\dictionary";
        /// <summary>
        /// Legacy synonym tree, read only by PerformMigration.
        /// </summary>
        private string rootPathDicom = @"imaginet\system\applications\default\synonym";
        /// <summary>
        /// Current dictionary tree: Init stops when it is missing, InitUI imports groups from it,
        /// and Export replaces it through its parent path.
        /// </summary>
        private string rootPathUnified = @"imaginet\system\applications\default\dictionary";
        /// <summary>
        /// Tool settings tree holding the supported_by_server flag and the tags subtree; Export
        /// copies it into the saved dictionary.
        /// </summary>
        private string rootToolConfig = @"imaginet\system\applications\default\dictionary\tool";
        /// <summary>
        /// Each subtree here holds a name value that ReadModalities collects for the modality
        /// filter.
        /// </summary>
        private string rootModalities = @"imaginet\system\applications\default\ae\filters\modality";

        private CFG_ICFG m_cfg;
        private CLFTPWrapper m_clftpWrapper;
        private ImportForm m_importForm;
        private DictionaryTool m_dictionaryTool;
        private GroupsDataManager m_groupDataManager;
        private ValuesDataManager m_valuesDataManager;
        private Scanner m_scanner;
        /// <summary>
        /// Keyed by upper-cased tag path name; replaced as a whole on every ReadRelevantTags call.
        /// </summary>
        private IDictionary<string, RelevantTag> m_relevantTags;
        private IList<string> m_listModalities;
        /// <summary>
        /// True only for the parameterless constructor, which makes Init create its own
        /// configuration handle and log in.
        /// </summary>
        private bool m_bNeedLogin;
        /// <summary>
        /// Set just before a scan thread starts and cleared in the completion callback, so a second
        /// scan request is refused meanwhile.
        /// </summary>
        private bool m_bScanInProgress;
        private LanguageSupport lng = LanguageSupport.Instance;

        /// <summary>
        /// Leaves m_cfg unset; Init creates it after a successful login.
        /// </summary>
        public DictionaryToolController()
        {
            m_bNeedLogin = true;
        }

        /// <summary>
        /// Reuses an existing configuration handle; Init then only builds the command wrapper from
        /// its server properties.
        /// </summary>
        public DictionaryToolController(CFG_ICFG cfg)
        {
            m_cfg = cfg;
            m_bNeedLogin = false;
        }

        /// <summary>
        /// Requires a prior successful Init, since it uses the data managers, tags and modalities
        /// that Init created.
        /// </summary>
        public void InitUI(DictionaryTool dictionaryTool)
        {
            m_dictionaryTool = dictionaryTool;
            // Stored groups are imported before the managers receive the UI, which happens later
            // through SetUI.
            CFG_ITree dictTree = m_cfg.get_SubTree(this.rootPathUnified);
            if (dictTree != null)
            {
                m_groupDataManager.Import(dictTree);
            }
            ((BaseItem)dictionaryTool.mnuActiveGroupRemoveValues).Click += new EventHandler(mnuActiveGroupRemoveValues_Click);
            ((BaseItem)dictionaryTool.mnuActiveGroupExtractValues).Click += new EventHandler(mnuActiveGroupExtractValues_Click);
            dictionaryTool.mnuGroupsDeleteGroup.Click += new EventHandler(mnuGroupsDeleteGroup_Click);
            dictionaryTool.mnuGroupsBreakGroup.Click += new EventHandler(mnuGroupsBreakGroup_Click);
            dictionaryTool.mnuValuesAdd2Active.Click += new EventHandler(mnuValuesAdd2Active_Click);
            dictionaryTool.mnuValuesAdd2New.Click += new EventHandler(mnuValuesAdd2New_Click);
            dictionaryTool.mnuNewValueAddToActive.Click += new EventHandler(mnuNewValueAddToActive_Click);
            dictionaryTool.mnuNewValueAddToNew.Click += new EventHandler(mnuNewValueAddToNew_Click);

            dictionaryTool.GroupsControl.DoubleClick += new EventHandler(GroupsControl_DoubleClick);
            dictionaryTool.GroupsControl.MouseDown+=new MouseEventHandler(GroupsControl_MouseDown);
            dictionaryTool.GroupsControl.MouseUp+=new MouseEventHandler(GroupsControl_MouseUp);
            dictionaryTool.GroupsControl.MouseMove+=new MouseEventHandler(GroupsControl_MouseMove);
            dictionaryTool.GroupsControl.SelectedIndexChanged+=new EventHandler(GroupsControl_SelectedIndexChanged);
            dictionaryTool.ActiveGroupControl.DragDrop += new DragEventHandler(ActiveGroupControl_DragDrop);
            dictionaryTool.ActiveGroupControl.DragOver += new DragEventHandler(ActiveGroupControl_DragOver);
            dictionaryTool.GroupsControl.DragDrop += new DragEventHandler(GroupsControl_DragDrop);
            dictionaryTool.GroupsControl.DragOver += new DragEventHandler(GroupsControl_DragOver);
            dictionaryTool.txtAddValue.KeyDown += new KeyEventHandler(txtAddValue_KeyDown);

            dictionaryTool.ValuesControl.MouseDown+=new MouseEventHandler(ValuesControl_MouseDown);
            dictionaryTool.ValuesControl.MouseUp+= new MouseEventHandler(ValuesControl_MouseUp);
            dictionaryTool.ValuesControl.MouseMove += new MouseEventHandler(ValuesControl_MouseMove);
            dictionaryTool.HitsControl.ValueChanged += new EventHandler(ValueChanged);
            dictionaryTool.TextFilterControl.TextChanged += new EventHandler(ValueChanged);

            // The button shares the menu handler, so both add the selected values to the active
            // group.
            dictionaryTool.btnAddToActive.Click += new EventHandler(mnuValuesAdd2Active_Click);
            dictionaryTool.btnImport.Click+= new EventHandler(btnImport_Click);
            dictionaryTool.btnSave.Click+= new EventHandler(btnSave_Click);
            dictionaryTool.btnMigrate.Click+= new EventHandler(btnMigrate_Click);
            dictionaryTool.btnExit.Click += new EventHandler(btnExit_Click);

            dictionaryTool.txtSearch.TextChanged+=new EventHandler(txtSearch_TextChanged);
            // Running the same handler on focus forces upper case and refreshes the group filter
            // when the box is entered.
            dictionaryTool.txtSearch.GotFocus += new EventHandler(txtSearch_TextChanged);
            dictionaryTool.txtSearch.KeyDown += new KeyEventHandler(Search_KeyDown);

            // The import form is created once and reused; owning it by the parent form keeps it
            // above the main window.
            this.m_importForm = new ImportForm();
            this.m_importForm.Owner = dictionaryTool.ParentForm;
            this.m_importForm.btnImportCSV.Click += new EventHandler(btnImportCSV_Click);
            this.m_importForm.btnScanDB.Click += new EventHandler(btnScanDB_Click);

            // "ALL" sits at index 0, ahead of the upper-cased modality names, so index 0 means no
            // modality filter.
            dictionaryTool.ModalityControl.Items.Add("ALL");
            foreach (string modality in m_listModalities)
            {
                dictionaryTool.ModalityControl.Items.Add(modality.ToUpper());
            }
            foreach (KeyValuePair<string, RelevantTag> kvp in m_relevantTags)
            {
                dictionaryTool.TagControl.Items.Add(kvp.Value.Name.ToUpper());
            }
            // TagControl must hold at least one tag here; both selections are set before
            // SelectedValueChanged is subscribed, so these assignments do not call ValueChanged
            // before the managers have their UI.
            dictionaryTool.TagControl.SelectedIndex = 0;
            dictionaryTool.ModalityControl.SelectedIndex = 0;
            dictionaryTool.ModalityControl.SelectedValueChanged += new EventHandler(ValueChanged);
            dictionaryTool.TagControl.SelectedValueChanged += new EventHandler(ValueChanged);

            this.m_groupDataManager.SetUI(dictionaryTool);
            this.m_valuesDataManager.SetUI(dictionaryTool);
            this.m_groupDataManager.UpdateFilter();

            // Candidate values come from the predicate list and are matched against the relevant
            // tags.
            IGAWrapper igaWrapper = new IGAWrapper();
            IList<ValueRecord> list = igaWrapper.GetAllPredicates();
            this.m_valuesDataManager.InitValues(list, this.m_relevantTags);
        }

        /// <summary>
        /// Turns the filter text into a new one-value group; nothing happens when some group
        /// already contains that text.
        /// </summary>
        private void mnuNewValueAddToNew_Click(object sender, EventArgs e)
        {
            string input = this.m_dictionaryTool.TextFilterControl.Text;

            if (!this.m_groupDataManager.Contains(input))
            {
                Group g = new Group();
                g.Add(input);
                this.m_groupDataManager.AddGroup(g);
            }
        }

        /// <summary>
        /// Adds the filter text straight to the active group; the menu carrying this item is
        /// attached only while the text is non-empty.
        /// </summary>
        private void mnuNewValueAddToActive_Click(object sender, EventArgs e)
        {
            string input = this.m_dictionaryTool.TextFilterControl.Text;
            this.m_groupDataManager.AddValueToActiveGroup(input);
        }

        /// <summary>
        /// Deselection also raises SelectedIndexChanged with no selected items; that case is
        /// skipped so no group is activated.
        /// </summary>
        private void GroupsControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_dictionaryTool.GroupsControl.SelectedIndices.Count > 0)
            {
                this.m_groupDataManager.ActivateGroup();
            }
        }

        /// <summary>
        /// Enter with non-empty text adds it to the active group and clears the box; Enter on an
        /// empty box does nothing.
        /// </summary>
        private void txtAddValue_KeyDown(object sender, KeyEventArgs e)
        {
            TextBoxX source = (TextBoxX)sender;
            if ((e.KeyCode == Keys.Return) && (source.Text.Length > 0))
            {
                this.m_groupDataManager.AddValueToActiveGroup(source.Text);
                source.Text = "";
            }
        }

        /// <summary>
        /// Clearing the text raises TextChanged, which refreshes the group filter with no search
        /// text.
        /// </summary>
        void Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.m_dictionaryTool.txtSearch.Text = "";
            }
        }

        /// <summary>
        /// Assigning Text moves the caret, so the position saved before upper-casing is restored to
        /// let typing continue in place.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            TextBoxX source = sender as TextBoxX;
            int savedCursorPos = source.SelectionStart;
            source.Text = source.Text.ToUpper();
            source.SelectionStart = savedCursorPos;
            m_groupDataManager.UpdateFilter();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Exit(true);
        }

        /// <summary>
        /// Returns false only when the user cancels the save prompt; Yes saves first, No discards
        /// the changes, and a clean state skips the prompt entirely.
        /// </summary>
        internal bool Exit(bool bCloseForm)
        {
            if (this.m_groupDataManager.Dirty){
                DialogResult result = MessageBox.Show(lng.GetMsgString("IDS_DICTOOL_SAVE_CHANGES"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                switch (result)
                {
                    case DialogResult.Yes:
                        Export();
                        break;
                    case DialogResult.Cancel:
                        return false;
                }
            }
            // Callers already closing the form pass false, so the event does not ask for a second
            // close.
            if ((bCloseForm == true) && (ExitClicked != null))
            {
                ExitClicked(this, new EventArgs());
            }
            return true;
        }

        private void btnMigrate_Click(object sender, EventArgs e)
        {
            PerformMigration();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Export();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The flag defaults to 0 when absent, so the import dialog opens only when the server
            // setting is exactly 1.
            int supported = m_cfg.get_DefaultIntValue(this.rootToolConfig + @"\supported_by_server", 0);
            if (supported == 1)
            {
                // The grid is rebuilt each time so it shows the scan dates from the latest
                // ReadRelevantTags.
                this.m_importForm.gridTagsToScan.Rows.Clear();
                foreach (KeyValuePair<string, RelevantTag> kvp in this.m_relevantTags)
                {
                    // The first cell holds the upper-cased tag name, which btnScanDB_Click uses as
                    // the key into m_relevantTags.
                    this.m_importForm.gridTagsToScan.Rows.Add(kvp.Value.Name.ToUpper(), kvp.Value.LastScanDate);
                }
                this.m_importForm.ShowDialog(m_dictionaryTool.ParentForm);
            }
            else
            {
                MessageBox.Show(m_dictionaryTool.ParentForm, lng.GetMsgString("IDS_DICTOOL_OLD_SERVER"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a space-separated list of column names from the selected grid rows and starts a
        /// background scan that reloads tags and values when it finishes.
        /// </summary>
        void btnScanDB_Click(object sender, EventArgs e)
        {
            if (this.m_bScanInProgress)
            {
                MessageBox.Show(m_dictionaryTool.ParentForm, lng.GetMsgString("IDS_DICTOOL_SCAN_IN_PROGRESS"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"));
                return;
            }

            // For rows whose tags have columns A and B the loop builds "A B " and the trim leaves
            // "A B"; with no rows selected the string stays empty and the scan still starts.
            string tags = "";
            MessageBox.Show(m_dictionaryTool.ParentForm, lng.GetMsgString("IDS_DICTOOL_SCAN_STARTED"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"));
            foreach (DataGridViewRow dgvr in this.m_importForm.gridTagsToScan.SelectedRows)
            {
                tags += this.m_relevantTags[dgvr.Cells[0].Value.ToString()].ColumnName + " ";
            }
            tags = tags.TrimEnd(' ');

            // This callback runs on the UI thread, reloading tags to pick up new scan dates and
            // counts before rebuilding the value list.
            m_scanner = new Scanner(this, m_dictionaryTool.ParentForm, delegate() {
                IGAWrapper igaWrapper = new IGAWrapper();
                IList<ValueRecord> list = igaWrapper.GetAllPredicates();
                ReadRelevantTags();
                this.m_valuesDataManager.InitValues(list, this.m_relevantTags);
                this.m_bScanInProgress = false;
                MessageBox.Show(m_dictionaryTool.ParentForm, lng.GetMsgString("IDS_DICTOOL_SCAN_COMPLETE"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"));
            });
            // The flag is set before the thread starts, so a click arriving while the worker runs
            // sees it.
            this.m_bScanInProgress = true;
            m_scanner.Start(tags);
        }

        private void btnImportCSV_Click(object sender, EventArgs e)
        {
            // Choosing a file replaces the value list from the CSV through the file-name overload
            // of InitValues; cancelling leaves it unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Comma separated values (*.csv)|*.csv";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                m_valuesDataManager.InitValues(ofd.FileName);
            }
        }

        /// <summary>
        /// Shared by the group list and the values grid: a drag threshold area around the last left
        /// press, or Empty when no drag is pending.
        /// </summary>
        private Rectangle rDrag = Rectangle.Empty;

        /// <summary>
        /// A drag starts only when the left button is held, the pointer has left the threshold area
        /// and a group lies under the pointer. DoDragDrop blocks until the drop ends; a result of
        /// None means the group was dropped nowhere, so it is activated as if clicked, otherwise
        /// the active group is selected again.
        /// </summary>
        void GroupsControl_MouseMove(object sender, MouseEventArgs e)
        {
            ListViewEx lv = (ListViewEx)sender;
            Group g = m_groupDataManager.GroupToDrag(e.X, e.Y);
            if (e.Button==MouseButtons.Left && rDrag != Rectangle.Empty &&
                !rDrag.Contains(e.Location) && g!=null)
            {
                DragDropEffects dde = lv.DoDragDrop(g, DragDropEffects.Copy);
                if (dde == DragDropEffects.None)
                {
                    m_groupDataManager.ActivateGroup();
                }
                else
                {
                    m_groupDataManager.SelectActiveGroup();
                }
                // Resetting the area means each new drag needs a fresh mouse press.
                rDrag = Rectangle.Empty;
            }
        }

        /// <summary>
        /// Releasing the button cancels any pending drag.
        /// </summary>
        void GroupsControl_MouseUp(object sender, MouseEventArgs e)
        {
            rDrag = Rectangle.Empty; // remove drag rectangle
        }

        /// <summary>
        /// Centres a rectangle of the system drag size on the press point; with a 4x4 drag size and
        /// a press at (100,50) it covers (98,48) to (101,51), so moving to (103,50) starts the
        /// drag.
        /// </summary>
        void GroupsControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Size dragSize = SystemInformation.DragSize;
                rDrag = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                        e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        /// <summary>
        /// Drops on the active group area. A dummy group adds only the values the target lacks:
        /// with 3 dropped values, 0 added shows the no-values balloon, 1 added shows the only-new
        /// balloon and 3 shows nothing. Any other group is merged, and a false result means it was
        /// dropped onto itself. With no selected group the dropped group is added as a new group.
        /// </summary>
        void ActiveGroupControl_DragDrop(object sender, DragEventArgs e)
        {
            Group group = (Group)e.Data.GetData(typeof(Group));
            if (m_groupDataManager.SelectedGroup != null)
            {
                if (group.Dummy)
                {
                    int addCount = m_groupDataManager.AddNewValuesToGroup(group);
                    if (addCount == 0)
                    {
                        DisplayBalloon(new Point(e.X,e.Y), lng.GetMsgString("IDS_DICTOOL_NO_VALUES_ADDED"));
                    }
                    else if (addCount < group.Count)
                    {
                        DisplayBalloon(new Point(e.X, e.Y), lng.GetMsgString("IDS_DICTOOL_ONLY_NEW_VALUES_ADDED"));
                    }
                }
                else
                {
                    if (!m_groupDataManager.MergeGroup(group))
                    {
                        DisplayBalloon(new Point(e.X, e.Y), lng.GetMsgString("IDS_DICTOOL_CANT_MERGE_GROUP_TO_ITSELF"));
                    }
                }
            }
            else
            {
                m_groupDataManager.AddGroup(group);
            }
        }

        /// <summary>
        /// Any dragged data is accepted as a copy; the drop handler then reads it as a Group.
        /// </summary>
        void ActiveGroupControl_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Bundles the selected values into a new group and drags it; the drag is skipped when
        /// nothing is selected.
        /// </summary>
        void ValuesControl_MouseMove(object sender, MouseEventArgs e)
        {
            DataGridViewX lv = (DataGridViewX)sender;
            if (e.Button == MouseButtons.Left && rDrag != Rectangle.Empty &&
                !rDrag.Contains(e.Location))
            {
                Group g = new Group();
                foreach (string val in m_valuesDataManager.GetSelectedValues())
                {
                    g.Add(val);
                }
                if (g.Count > 0)
                {
                    // The result is not examined because the values grid keeps its values whatever
                    // happens at the drop target.
                    lv.DoDragDrop(g, DragDropEffects.Copy);
                }
                rDrag = Rectangle.Empty;
            }
        }

        void ValuesControl_MouseUp(object sender, MouseEventArgs e)
        {
            rDrag = Rectangle.Empty; // remove drag rectangle
        }

        /// <summary>
        /// Same threshold setup as the group list, sharing rDrag.
        /// </summary>
        void ValuesControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Size dragSize = SystemInformation.DragSize;
                rDrag = new Rectangle(new Point(e.X - (dragSize.Width / 2),
                                        e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        /// <summary>
        /// Drops on the group list: over an item the values are added to, or merged into, the group
        /// at that index; over empty space the dropped group becomes a new group.
        /// </summary>
        void GroupsControl_DragDrop(object sender, DragEventArgs e)
        {
            Group group = (Group)e.Data.GetData(typeof(Group));
            // DragEventArgs gives screen coordinates; with the list's origin at screen (200,150)
            // and a drop at (260,190) the hit test uses client point (60,40).
            Point clientOrigin = m_dictionaryTool.GroupsControl.PointToScreen(new Point(0, 0));
            int newX = e.X - clientOrigin.X;
            int newY = e.Y - clientOrigin.Y;
            ListViewItem item = m_dictionaryTool.GroupsControl.HitTest(newX, newY).Item;
            if (item != null)
            {
                if (group.Dummy)
                {
                    int addCount = m_groupDataManager.AddNewValuesToGroup(group, item.Index);
                    if (addCount == 0)
                    {
                        DisplayBalloon(new Point(e.X, e.Y), lng.GetMsgString("IDS_DICTOOL_NO_VALUES_ADDED"));
                    }
                    else if (addCount < group.Count)
                    {
                        DisplayBalloon(new Point(e.X, e.Y), lng.GetMsgString("IDS_DICTOOL_ONLY_NEW_VALUES_ADDED"));
                    }
                }
                else
                {
                    if (!m_groupDataManager.MergeGroup(group, item.Index)){
                        DisplayBalloon(new Point(e.X,e.Y), lng.GetMsgString("IDS_DICTOOL_CANT_MERGE_GROUP_TO_ITSELF"));
                    }
                }
            }
            else
            {
                m_groupDataManager.AddGroup(group);
            }
        }

        /// <summary>
        /// Expects a screen point, converts it to the tool's client coordinates, moves the anchor
        /// label there and shows the balloon attached to that label.
        /// </summary>
        private void DisplayBalloon(Point p, string text)
        {
            m_dictionaryTool.lblBaloonAnchor.Location = m_dictionaryTool.PointToClient(p);
            m_dictionaryTool.balloonTip1.SetBalloonText(m_dictionaryTool.lblBaloonAnchor, text);
            m_dictionaryTool.balloonTip1.ShowBalloon(m_dictionaryTool.lblBaloonAnchor);
        }

        void GroupsControl_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Selected values already present in any group are skipped, and the rest form one new
        /// group.
        /// </summary>
        void mnuValuesAdd2New_Click(object sender, EventArgs e)
        {
            Group group = new Group();
            foreach (string val in m_valuesDataManager.GetSelectedValues())
            {
                if (!m_groupDataManager.Contains(val))
                {
                    group.Add(val);
                }
            }
            m_groupDataManager.AddGroup(group);
        }

        /// <summary>
        /// Every selected value is passed, and the manager decides which ones to add; the added
        /// count is not reported here, so no balloon appears.
        /// </summary>
        void mnuValuesAdd2Active_Click(object sender, EventArgs e)
        {
            Group group = new Group();
            foreach (string val in m_valuesDataManager.GetSelectedValues())
            {
                group.Add(val);
            }
            m_groupDataManager.AddNewValuesToGroup(group);
        }

        /// <summary>
        /// Shared by the hits, text filter, modality and tag controls: the values are always
        /// refiltered, and the groups only when modality or tag changes.
        /// </summary>
        void ValueChanged(object sender, EventArgs e)
        {
            m_valuesDataManager.UpdateFilter();
            if (sender == m_dictionaryTool.ModalityControl || sender == m_dictionaryTool.TagControl)
            {
                m_groupDataManager.UpdateFilter();
            }

            // A TextBoxX sender gets the new-value menu only while its text is non-empty, so the
            // two add-new-value items never run on empty text.
            if (sender is TextBoxX)
            {
                string text = m_dictionaryTool.TextFilterControl.Text;
                if (text.Length > 0)
                {
                    m_dictionaryTool.TextFilterControl.ContextMenuStrip = m_dictionaryTool.mnuNewValue;
                }
                else
                {
                    m_dictionaryTool.TextFilterControl.ContextMenuStrip = null;
                }
            }
        }

        /// <summary>
        /// Acts on whatever the group manager considers selected; the menu passes no group.
        /// </summary>
        void mnuGroupsBreakGroup_Click(object sender, EventArgs e)
        {
            m_groupDataManager.BreakGroup();
        }

        /// <summary>
        /// Double-click activates the group under the current selection, like a selection change
        /// does.
        /// </summary>
        void GroupsControl_DoubleClick(object sender, EventArgs e)
        {
            m_groupDataManager.ActivateGroup();
        }

        void mnuGroupsDeleteGroup_Click(object sender, EventArgs e)
        {
            m_groupDataManager.DeleteGroup();
        }
  
        void mnuActiveGroupExtractValues_Click(object sender, EventArgs e)
        {
            m_groupDataManager.ExtractValuesFromActiveGroup();
        }

        void mnuActiveGroupRemoveValues_Click(object sender, EventArgs e)
        {
            m_groupDataManager.RemoveValuesFromActiveGroup();
        }

        /// <summary>
        /// Must run before InitUI. Returns false when login fails or is cancelled, the current
        /// dictionary tree is missing, or the tags cannot be read. Both data managers are created
        /// first so they exist on every path. The login path builds its own configuration handle,
        /// while the other path reads server name, port and connection type from the given handle
        /// and builds the command wrapper from them.
        /// </summary>
        public bool Init()
        {
            Log.OpenPortalLog("Mediprime");
            m_groupDataManager = new GroupsDataManager();
            m_valuesDataManager = new ValuesDataManager();

            if (m_bNeedLogin)
            {
                // connect to CFGs
                UP_DXAppEnvParams dXAppEnvParams = new UP_DXAppEnvParamsClass();
                // The imaginet root location from the environment becomes the ImaginetRoot
                // property of the new configuration handle.
                dXAppEnvParams.GetImaginetEnv(out string cfgLocation);

                m_cfg = new CFG_CFGClass();
                m_cfg.set_Properties("ImaginetRoot", cfgLocation);
                m_cfg.set_Properties("CurrApp", "mediprime");
                // The login also creates the command wrapper that scans need.
                if (!this.login_to_server())
                {
                    return false;
                }
                // no more usage
                if (Marshal.IsComObject(dXAppEnvParams)) Marshal.ReleaseComObject(dXAppEnvParams);
            }
            else
            {
                // when we are given a working CFGLib reference we need to access the infra on our own
                string serverName = m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_NAME");
                string port = m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_PORT");
                string conType = m_cfg.get_Properties("IMAGINET_CONNECTION_TYPE");
                m_clftpWrapper = new CLFTPWrapper(serverName, int.Parse(port), conType);
            }

            // read data from the cfgs
            CFG_ITree realDictTree = m_cfg.get_SubTree(this.rootPathUnified);
            // A missing tree is reported as a request to run migration, and Init returns false.
            if (realDictTree == null)
            {
                MessageBox.Show(lng.GetMsgString("IDS_DICTOOL_RUN_MIGRATION"), lng.GetGeneralString("IDS_DICTOOL_DICTIONARY_MAINTENANCE_TOOL"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // ReadRelevantTags throws when the tool tree cannot be read; the message is logged and
            // Init reports failure.
            try
            {
                ReadRelevantTags();
            }
            catch (Exception e)
            {
                Log.Write((PackageID)DCM_Package.DCM,LogLevel.Error, e.Message);
                return false;
            }
            // Reading modalities runs outside the try block, so its exceptions reach the caller of
            // Init.
            ReadModalities();
            return true;
        }

        /// <summary>
        /// Takes care of login with popup asking for credentials
        /// </summary>
        private bool login_to_server()
        {
            // Shows the login dialog until the user cancels (a non-positive result), logs in with
            // editor rights, or is refused; wrong credentials only update the dialog's error text
            // and show it again. Both COM objects are released after the loop on every path, and
            // the command wrapper is built only after success.
            bool loginSuccessful = false;

            UI_ILogin loginDialog = new UI_LoginClass();
            IComSecurityManager securityManager = new CComSecurityManagerClass();

            string serverName = m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_NAME");
            string port = m_cfg.get_Properties("IMAGINET_REMOTE_SERVER_PORT");
            string conType = m_cfg.get_Properties("IMAGINET_CONNECTION_TYPE");
            securityManager.Finalize();
            securityManager.Initialize("mediprime",
                serverName,
                int.Parse(port), conType);


            loginDialog.Init(999);
            // Starting positive makes the loop show the dialog at least once.
            int res = 1;
            while (res > 0)
            {
                res = loginDialog.Login();
                if (res > 0)
                {
                    if (securityManager.Login(loginDialog.User, loginDialog.Password, false, "mp"))
                    {
                        if (securityManager.IsAllow().DP_EDITOR(securityManager.SystemLevel))
                        {
                            // The logged-in user is stored as the CurrUser property of the
                            // configuration handle.
                            m_cfg.set_Properties("CurrUser", loginDialog.User);
                            loginSuccessful = true;
                            break;
                        }
                        else
                        {
                            // Valid credentials without editor rights end the loop with
                            // loginSuccessful still false, so Init fails.
                            MessageBox.Show("You are not authorized to use this tool");
                            break;
                        }
                    }
                    else
                    {
                        loginDialog.UpdateErrorMessage(securityManager.GetLastErrorCode());
                    }
                }
            }
            if (Marshal.IsComObject(securityManager)) Marshal.ReleaseComObject(securityManager);
            if (Marshal.IsComObject(loginDialog)) Marshal.ReleaseComObject(loginDialog);
            if (loginSuccessful)
            {
                m_clftpWrapper = new CLFTPWrapper(serverName, int.Parse(port), conType);
            }
            return loginSuccessful;
        }

        /// <summary>
        /// Imports the legacy save-as dictionary and the legacy synonyms, then any current
        /// dictionary, into the group manager, and saves the combined result with Export.
        /// </summary>
        public void PerformMigration()
        {
            CFG_ITree sadpDict = m_cfg.get_SubTree(this.rootPathSadp);
            m_groupDataManager.ImportLegacySADPDictionary(sadpDict);
            CFG_ITree dicomDict = m_cfg.get_SubTree(this.rootPathDicom);
            m_groupDataManager.ImportLegacyDicomSynonyms(dicomDict);
            try
            {
                dicomDict = m_cfg.get_SubTree(this.rootPathUnified);
            }
            catch
            {
                // dictionary does not exists
            }
            // A null result means there is no current dictionary, so only the legacy content is
            // saved.
            if (dicomDict != null)
            {
                m_groupDataManager.Import(dicomDict);
            }
            Export();
        }

        /// <summary>
        /// Rebuilds m_relevantTags from the tool tree's tags subtree. Each tag name is upper-cased,
        /// last_scan defaults to "", series_count to -1, and column_name to the tag name, so a tag
        /// "patientname" with no column_name gets key and column "PATIENTNAME". Per-modality counts
        /// are parsed with int.Parse and throw on non-numeric text. Names that differ only in case
        /// collapse into one entry, and the later one wins.
        /// </summary>
        internal void ReadRelevantTags()
        {
            // on the first run of the tool we have to create the default tags tree
            CFG_IPathList tools = new CFG_PathListClass();
            tools.AddPath(this.rootToolConfig);
            m_cfg.Synchronize(tools, "");

            // read tags and their scan date from CFG, overwrite with a default value if unavailable
            CFG_ITree toolTree = m_cfg.get_SubTree(this.rootToolConfig);
            // A missing tree after synchronizing is treated as fatal; Init catches this and
            // reports failure.
            if (toolTree == null)
            {
                throw new Exception("Unable to read tool tree from CFG!");
            }
            int tagNum = toolTree.get_SubTreeNum("tags");
            CFG_IPathList listTags = toolTree.get_SubTreePaths("tags");
            this.m_relevantTags = new Dictionary<string,RelevantTag>();
            for (int i = 0; i < tagNum; i++)
            {
                string currentTag = listTags.get_PathAt(i).ToUpper();
                string defaultTagScanDate = "";
                string tagScanDate = toolTree.get_DefaultValue("tags\\" + currentTag + "\\last_scan", defaultTagScanDate);
                int defaultSeriesCount = -1;
                int seriesCount = toolTree.get_DefaultIntValue("tags\\" + currentTag + "\\series_count", defaultSeriesCount);
                RelevantTag tag = new RelevantTag(currentTag, tagScanDate, seriesCount);
                // The modalities subtree is optional; without it the tag keeps an empty
                // per-modality map.
                CFG_ITree seriesByModalityTree = toolTree.get_SubTree("tags\\" + currentTag + "\\modalities");
                if (seriesByModalityTree != null)
                {
                    int valuesNum = seriesByModalityTree.get_ValueNum("");
                    for (int j = 0; j < valuesNum; j++)
                    {
                        string modality = seriesByModalityTree.get_ValuesName("", j);
                        string val = seriesByModalityTree.get_Values("", j);
                        int count = int.Parse(val);
                        tag.SeriesPerModality[modality.ToUpper()] = count;
                    }
                }
                tag.ColumnName = toolTree.get_DefaultValue("tags\\" + currentTag + "\\column_name", currentTag).ToUpper();
                this.m_relevantTags[currentTag] = tag;
            }
        }

        /// <summary>
        /// Collects the name value of each modality subtree in order; a subtree without a name adds
        /// an empty string, and InitUI upper-cases every entry.
        /// </summary>
        internal void ReadModalities()
        {
            CFG_ITree modalitiesTree = m_cfg.get_SubTree(this.rootModalities);
            int modNum = modalitiesTree.get_SubTreeNum("");
            CFG_IPathList listModalities = modalitiesTree.get_SubTreePaths("");
            this.m_listModalities = new List<string>();
            for (int i = 0; i < modNum; i++)
            {
                string treePath = listModalities.get_PathAt(i);
                string modName = modalitiesTree.get_DefaultValue(treePath + @"\name", "");
                this.m_listModalities.Add(modName);
            }
        }

        /// <summary>
        /// Builds a fresh tree named "dictionary", lets the group manager write into it, attaches
        /// the current tool settings so they survive the replacement, then replaces the whole
        /// dictionary under the parent of rootPathUnified asynchronously.
        /// </summary>
        internal void Export()
        {

            CFG_ITree realDictTree = m_cfg.get_SubTree(this.rootPathUnified);

            // create a new tree for saving - remove wight unnecessary in grouping part
            CFG_ITree newTree = new CFG_SubTreeClass();
            newTree.InitEmptyTree();
            newTree.RenameKey("", "dictionary");
            this.m_groupDataManager.Export(newTree);
            CFG_ITree toolTree = m_cfg.get_SubTree(this.rootToolConfig);
            // Without this the tag scan dates and the server flag would be lost, since the new
            // tree replaces the old dictionary including its tool subtree.
            newTree.AddOrReplaceSubTree("", toolTree);

            // write configuration to CFG server
            m_cfg.AsyncAddOrReplaceSubTree(remove_leaf(this.rootPathUnified), newTree, 1, 1);
        }

        /// <summary>
        /// Runs on the worker thread started by Scanner.Start with the space-separated column names
        /// as args. The command call blocks until the server command returns, then Invoke runs the
        /// completion callback on the UI thread and waits for it to finish.
        /// </summary>
        internal void PollScanResults(object args)
        {
            // clearing auxiliary information helps to set a timestamp to an absolute value on call
            CFG_ITree toolTree = m_cfg.get_SubTree(this.rootToolConfig);
            toolTree.DeleteValue("start_timestamp");
            toolTree.DeleteValue("finish_timestamp");

            int status = 0;
            string str = "";
            m_clftpWrapper.RunCommandLine("Calculate Predicates", args.ToString(), "", ref status, ref str);
            m_scanner.SynInvoke.Invoke(m_scanner.Notification, new object[] { });
        }

        /// <summary>
        /// Drops the last backslash segment, so "a\b\c" becomes "a\b"; the path must contain a
        /// backslash, because LastIndexOf returns -1 otherwise and Substring throws.
        /// </summary>
        private string remove_leaf(string path)
        {
            int pos = path.LastIndexOf('\\');
            return path.Substring(0, pos);
        }

        /// <summary>
        /// Pairs the UI thread's synchronizing object with the completion callback, so that
        /// PollScanResults can report back through m_scanner.
        /// </summary>
        private class Scanner
        {
            internal ISynchronizeInvoke SynInvoke;
            internal ScanComplete Notification;
            private DictionaryToolController m_controller;

            internal Scanner(DictionaryToolController controller, ISynchronizeInvoke syn, ScanComplete notification)
            {
                this.SynInvoke = syn;
                this.Notification = notification;
                this.m_controller = controller;
            }

            /// <summary>
            /// Each call starts a new foreground thread, which keeps the process alive until the
            /// scan command returns.
            /// </summary>
            internal void Start(Object args)
            {
                Thread worker = new Thread(this.m_controller.PollScanResults);
                worker.Start(args);
            }
        }

        /// <summary>
        /// Explicit cleanup of COM reference
        /// </summary>
        public void Dispose()
        {
            // The viewer stand-in's CFG is no COM object and has nothing to release. Before Init
            // there is no CFG, and once released the finalizer has nothing left to do.
            if (m_cfg != null && Marshal.IsComObject(m_cfg))
                Marshal.ReleaseComObject(m_cfg);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer for COM handling
        /// </summary>
        ~DictionaryToolController()
        {
            // Runs Dispose on the finalizer thread when Dispose was never called explicitly, so
            // the COM reference is still released.
            Dispose();
        }
    }
}
