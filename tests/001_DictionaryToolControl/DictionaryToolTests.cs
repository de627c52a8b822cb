/*
 * xUnit tests that drive the dictionary tool and its controller the way the host does, each over a
 * fresh copy of the sample settings. The constructor points the static configuration and user
 * stores at that copy, and Dispose resets them. Login scripts UI_Login answers from user/password
 * pairs. Open then puts the tool on a shown form and calls InitUI. Private controls, fields and
 * handlers are reached by reflection through F and Call. Modal dialogs are answered by a timer
 * that Answer must start before the action that opens them, because that action blocks in the
 * dialog's own message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CFGLib;
using DictionaryToolControl;
using SCN;
using SECMCOMLib;
using Talredex;
using UILib;
using Xunit;

namespace Tests.DictionaryToolControl
{
    /// <summary>
    /// The tool as its host starts it: controller, login, the tool on a form, Init then InitUI, over
    /// a copy of the sample settings.
    /// </summary>
    [Collection("CFG store")]
    public class DictionaryToolTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own settings folder. Dispose deletes the folder that
        /// contains this path, together with everything in it, and swallows any error.
        /// </summary>
        readonly string m_settings = SettingsCopy.NewSettings("dictool");
        /// <summary>Why the window tests wait: the DotNetBar stand-in's Bar (ContextMenuBar) is no
        /// ISupportInitialize and its Slider refuses a transparent BackColor, both set by the tool's
        /// designer. null once the stand-in has both.</summary>

        DictionaryToolController m_ctl;
        DictionaryTool m_tool;
        Form m_form;
        /// <summary>
        /// Counts the login prompts the scripted handler has answered. It doubles as the index of
        /// the next user/password pair, so it is not reset by Login; a test that logs in again sets
        /// it back to 0 itself.
        /// </summary>
        int m_logins;

        /// <summary>
        /// The settings folder must be set before SECM_UserStore.Reload, so that the users are read
        /// from this test's copy.
        /// </summary>
        public DictionaryToolTests()
        {
            CFG_Store.SettingsFolder = m_settings;
            SECM_UserStore.Reload();
        }

        /// <summary>
        /// The login script is cleared first so that nothing run during teardown is answered from
        /// it. The folder is set back to null before the user store is reloaded, so the next test
        /// starts from the default stores.
        /// </summary>
        public void Dispose()
        {
            UI_Login.LoginHandler = null;
            if (m_form != null) m_form.Dispose();
            SECM_UserStore.SignOut();
            CFG_Store.SettingsFolder = null;
            SECM_UserStore.Reload();
            try { Directory.Delete(Path.GetDirectoryName(m_settings), true); } catch { }
        }

        /// <summary>
        /// The handler hands out the pairs in order and returns false once they run out. For
        /// example, ("radiologist","wrong","radiologist","rad1") answers the first prompt with
        /// "wrong" and the second with "rad1", leaving m_logins at 2. A third prompt would be
        /// refused, since 2*2 &gt;= 4. With no pairs at all, the first prompt is refused.
        /// </summary>
        bool Login(params string[] userPassword)
        {
            UI_Login.LoginHandler = d =>
            {
                if (m_logins * 2 >= userPassword.Length) return false;
                d.User = userPassword[m_logins * 2];
                d.Password = userPassword[m_logins * 2 + 1];
                m_logins++;
                return true;
            };
            m_ctl = new DictionaryToolController();
            return m_ctl.Init();
        }

        /// <summary>
        /// Init must succeed before the tool is built. The form takes the tool's designed size as
        /// its client size. DoEvents then handles the messages queued by showing and initialising,
        /// so the tests see settled controls.
        /// </summary>
        void Open()
        {
            Assert.True(Login("radiologist", "rad1"));
            m_form = new Form();
            m_tool = new DictionaryTool();
            m_tool.Dock = DockStyle.Fill;
            m_form.ClientSize = m_tool.Size;
            m_form.Controls.Add(m_tool);
            m_form.Show();
            m_ctl.InitUI(m_tool);
            Application.DoEvents();
        }

        // ---- helpers: private controls of the tool, and answers to the modal dialogs it shows ----

        static T F<T>(object o, string name)
        {
            // Looks the field up on the object's runtime type. A misspelt name makes GetField
            // return null, and GetValue then throws a NullReferenceException instead of giving
            // null.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            // The runtime types of the arguments pick the overload, so no argument may be null:
            // a.GetType() would throw.
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        /// <summary>
        /// C reads a field of the tool. The properties below name the designer fields the tests use
        /// most.
        /// </summary>
        T C<T>(string name) { return F<T>(m_tool, name); }
        ListView Groups { get { return F<ListView>(m_tool, "listViewEx1"); } }
        DataGridView Active { get { return F<DataGridView>(m_tool, "gridActiveGroup"); } }
        DataGridView Values { get { return F<DataGridView>(m_tool, "dataGridViewX1"); } }
        ComboBox Tag { get { return F<ComboBox>(m_tool, "comboTag"); } }
        ComboBox Modality { get { return F<ComboBox>(m_tool, "comboModality"); } }

        /// <summary>
        /// Yields depth first, each control before its children, so FirstOrDefault in Press finds
        /// the outermost matching button first.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>Answers the modal dialogs shown next, in order, each step acting on the topmost one.</summary>
        static int[] Answer(params Func<Form, bool>[] steps)
        {
            // done is returned as a one-element array so the caller can read, after the blocking
            // action, how many steps completed; the test that scans the database expects 3.
            int[] done = new int[1];
            int i = 0;
            Form last = null;
            Timer t = new Timer { Interval = 100 };
            // Runs every 100 ms on the UI thread, including inside a modal loop. A step is offered
            // only a visible modal form that differs from the one the previous step acted on, so
            // one dialog is never answered twice. A step that returns false is retried on the next
            // tick. The timer stops itself on the first tick after the last step; if the dialogs
            // never appear, it keeps ticking.
            t.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (i >= steps.Length) { t.Stop(); t.Dispose(); return; }
                if (top != null && top != last && steps[i](top)) { last = top; done[0] = ++i; }
            };
            t.Start();
            return done;
        }

        static Func<Form, bool> Press(string text)
        {
            // Ampersands are stripped before comparing, so a button labelled "&OK" matches "OK".
            // When no button matches, the step returns false and is retried on a later tick.
            return f => Click(f, All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == text));
        }

        static bool Click(Form f, Button b)
        {
            // Returns true as soon as the click is queued, not when it has run.
            if (b == null) return false;
            f.BeginInvoke((Action)b.PerformClick);   // after this tick: a dialog opened by the click runs its own loop
            return true;
        }

        string[] Shown(DataGridView g)
        {
            // Skips the grid's placeholder row for new entries. A row whose first cell is null
            // would make ToString throw.
            return g.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        string[] GroupTips()
        {
            // A group's tooltip lists its values one per line. Replacing the line breaks gives a
            // comparable string, e.g. "HEAD\nBRAIN\nSKULL" becomes "HEAD|BRAIN|SKULL".
            return Groups.Items.Cast<ListViewItem>().Select(i => i.ToolTipText.Replace("\n", "|")).ToArray();
        }

        // ---- jobs ----

        [Fact]
        public void LogIn_RetriesAWrongPassword_AndRequiresTheDictionaryEditorRight()
        {
            Assert.True(Login("radiologist", "wrong", "radiologist", "rad1"));
            // The wrong password is refused, so the handler is asked a second time.
            Assert.Equal(2, m_logins);
            Assert.Equal("radiologist", new CFG_CFGClass().get_Properties("CurrUser"));

            m_logins = 0;
            // The dialog expected after the clerk's refused login is answered with OK. The empty
            // Login that follows is refused at its first prompt.
            Answer(Press("OK"));
            Assert.False(Login("clerk", "clerk1"));
            Assert.False(Login());
        }

        [Fact]
        public void BuildTheWindow_FromConfiguration()
        {
            Open();
            Assert.Equal(new[] { "BODY_PART", "STUDY_DESCRIPTION" }, Tag.Items.Cast<string>());
            Assert.Equal(new[] { "ALL", "CT", "CR", "MG", "MR", "US" }, Modality.Items.Cast<string>());
            Assert.Equal(new[] { "HEAD|BRAIN|SKULL" }, GroupTips());
            Assert.Equal(new[] { "HEAD", "BRAIN", "SKULL" }, Shown(Active));
        }

        [Fact]
        public void TagAndModalityDropDowns_DrawTheirItemsText()
        {
            Open();
            Assert.Equal(DrawMode.OwnerDrawFixed, Modality.DrawMode);
            using (Bitmap b = new Bitmap(100, 20))
            using (Graphics g = Graphics.FromImage(b))
            {
                // Draws item 1, "CT" in the list checked above, into a 100×20 bitmap with black
                // text on a white background.
                Call(Modality, "OnDrawItem", new DrawItemEventArgs(g, Modality.Font, new Rectangle(0, 0, 100, 20), 1, DrawItemState.None, Color.Black, Color.White));
                // A new Bitmap starts fully transparent. Only painted pixels have A > 0, and the
                // white background has R = 255, so a match means dark text was drawn.
                Assert.Contains(Enumerable.Range(0, 100 * 20).Select(i => b.GetPixel(i % 100, i / 100)), c => c.A > 0 && c.R < 128);   // "CT" in black
            }
        }

        [Fact]
        public void HitsSlider_ReachesAHundredPercent()
        {
            Open();
            DevComponents.DotNetBar.Controls.Slider hits = C<DevComponents.DotNetBar.Controls.Slider>("sliderHits");
            hits.Value = 100;
            Assert.Equal("100%", hits.Text);
        }

        [Fact]
        public void HitsSlider_ShowsTheValuesAtOrAboveItsShare()
        {
            Open();
            C<DevComponents.DotNetBar.Controls.Slider>("sliderHits").Value = 43;
            // BODY_PART over the sample: CHEST in 6 of its 10 series (CT, KO, CR), BREAST in 4
            Assert.Equal(new[] { "CHEST" }, Shown(Values));
            // The share is shown as a whole percentage: CHEST's 6 of 10 gives 60, at or above 43.
            // BREAST's 40 falls below it and is hidden.
            Assert.Equal(60, Values.Rows[0].Cells[1].Value);
        }

        static void Send(Control to, int msg, Point p)
        {
            // as the message loop hands a mouse message on: its filters first
            Message m = Message.Create(to.Handle, msg, (IntPtr)1, (IntPtr)((p.Y << 16) | p.X));
            // A message filter that returns true swallows the message, as it would in the message
            // loop, and the control never sees it.
            if (!Application.FilterMessage(ref m))
                to.WindowTarget.OnMessage(ref m);
        }

        [Fact]
        public void MergeByDrag_TheListsItemControlUnderMonoGetsNoHeldBackPress()
        {
            Open();
            Modality.SelectedItem = "CT";
            Control items = F<Control>(Groups, "item_control");   // Mono's inner control of the list's items
            Point p = Groups.Items[1].Bounds.Location;
            p.Offset(20, 20);
            // 0x201 is WM_LBUTTONDOWN.
            Send(items, 0x201, p);   // press on ABDOMEN|ABD: held back, CHEST|THORAX stays selected
            Assert.Equal(0, Groups.SelectedIndices[0]);
            object gdm = F<object>(m_ctl, "m_groupDataManager");
            Point drop = Groups.PointToScreen(new Point(Groups.Items[0].Bounds.X + 20, Groups.Items[0].Bounds.Y + 20));
            // DragEventArgs carries screen coordinates, so the drop point on the first item is
            // converted with PointToScreen.
            Call(m_ctl, "GroupsControl_DragDrop", Groups, new DragEventArgs(new DataObject(Call(gdm, "GroupToDrag", p.X, p.Y)), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { "CHEST|THORAX|ABDOMEN|ABD" }, GroupTips());
            p.Offset(-1, -1);
            // 0x200 is WM_MOUSEMOVE, sent one pixel up and to the left of the earlier press, where
            // the merged-away item used to be.
            Send(items, 0x200, p);   // the drag's last move: the item control reads no removed item
            Assert.Null(Call(gdm, "GroupToDrag", -5, -5));   // and a point outside the list holds no group
        }

        [Fact]
        public void DictionaryMaintenanceShortcut_AfterTheToolsExit_TheWindowItCameFromHasTheKeyboardAgain()
        {
            // The shortcut manager is a shared instance. The temporary Ctrl+F12 binding is removed
            // in finally so later tests do not inherit it.
            Wnd_ShortcutManager sm = Wnd_ShortcutManager.Instance;
            UI_Login.LoginHandler = d => { d.User = "radiologist"; d.Password = "rad1"; return true; };
            SCN_Viewer.AttachShortcuts();
            sm.ApplyTemporaryShortcut("f12_ctrl", AECommand.AE_SCN_CLIENT_TOOLS_DICTIONARYMAINTENANCE);
            try
            {
                m_form = new Form();
                TextBox box = new TextBox();
                m_form.Controls.Add(box);
                m_form.Show();
                box.Focus();
                Assert.True(sm.ProcessShortcutEvent((int)Keys.F12, false, true, false));
                // The tool's form is found as the last open form whose only control is a
                // DictionaryTool.
                Form tool = Application.OpenForms.Cast<Form>().Last(f => f.Controls.Count == 1 && f.Controls[0] is DictionaryTool);
                Assert.False(m_form.ContainsFocus);
                F<Button>(tool.Controls[0], "btnExit").PerformClick();
                Application.DoEvents();
                Assert.True(m_form.ContainsFocus);
            }
            finally
            {
                sm.CleanTemporaryShortcuts();
            }
        }

        [Fact]
        public void Localisation_LabelsComeFromTheLanguageTables()
        {
            Open();
            Assert.Equal("DICOM tag:", C<Control>("lblTag").Text);
            Assert.Equal("Exit", C<Control>("btnExit").Text);
            Assert.Equal("Value", Values.Columns[0].HeaderText);
        }

        [Fact]
        public void BrowseAndFilterGroups_ByModalityAndSearchText()
        {
            Open();
            Modality.SelectedItem = "CT";
            Assert.Equal(new[] { "CHEST|THORAX", "ABDOMEN|ABD" }, GroupTips());
            C<TextBox>("txtSearch").Text = "abd";
            // The search box upper-cases what is typed.
            Assert.Equal("ABD", C<TextBox>("txtSearch").Text);
            Assert.Equal(new[] { "ABDOMEN|ABD" }, GroupTips());
            Assert.Equal(new[] { "ABDOMEN", "ABD" }, Shown(Active));
        }

        [Fact]
        public void EditGroups_AddRemoveExtractSplitMergeDelete()
        {
            Open();
            Modality.SelectedItem = "CT";
            // Return on the still empty box adds nothing. Only the next entry, upper-cased to
            // CHEST WALL, joins the active CT group.
            Call(m_ctl, "txtAddValue_KeyDown", C<TextBox>("txtAddValue"), new KeyEventArgs(Keys.Return));
            C<TextBox>("txtAddValue").Text = "chest wall";
            Call(m_ctl, "txtAddValue_KeyDown", C<TextBox>("txtAddValue"), new KeyEventArgs(Keys.Return));
            Assert.Equal("", C<TextBox>("txtAddValue").Text);
            Assert.Equal(new[] { "CHEST|THORAX|CHEST WALL", "ABDOMEN|ABD" }, GroupTips());

            Active.ClearSelection();
            // Row 1 of the active group is THORAX. Extracting it moves it to a new group at the
            // end of the list.
            Active.Rows[1].Selected = true;
            C<DevComponents.DotNetBar.ButtonItem>("mnuActiveGroupExtractValues").RaiseClick();
            Assert.Equal(new[] { "CHEST|CHEST WALL", "ABDOMEN|ABD", "THORAX" }, GroupTips());

            Active.ClearSelection();
            // After the extraction, row 1 is CHEST WALL, which is removed outright.
            Active.Rows[1].Selected = true;
            C<DevComponents.DotNetBar.ButtonItem>("mnuActiveGroupRemoveValues").RaiseClick();
            Assert.Equal(new[] { "CHEST", "ABDOMEN|ABD", "THORAX" }, GroupTips());

            // merge THORAX (dropped on the active group) into CHEST
            object gdm = F<object>(m_ctl, "m_groupDataManager");
            // Index 2 of the displayed groups is the THORAX group, the third tooltip above.
            // Merging it into CHEST leaves no empty group behind.
            object thorax = F<System.Collections.IList>(gdm, "m_displayedGroups")[2];
            Call(m_ctl, "ActiveGroupControl_DragDrop", Active, new DragEventArgs(new DataObject(thorax), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            Assert.Equal(new[] { "CHEST|THORAX", "ABDOMEN|ABD" }, GroupTips());
            Assert.Equal(new[] { "CHEST", "THORAX" }, Shown(Active));

            Groups.SelectedIndices.Clear();
            Groups.SelectedIndices.Add(1);
            // Breaking ABDOMEN|ABD gives one group per value, in place of the original.
            C<ToolStripMenuItem>("mnuGroupsBreakGroup").PerformClick();
            Assert.Equal(new[] { "CHEST|THORAX", "ABDOMEN", "ABD" }, GroupTips());

            Groups.SelectedIndices.Clear();
            Groups.SelectedIndices.Add(0);
            C<ToolStripMenuItem>("mnuGroupsDeleteGroup").PerformClick();
            Assert.Equal(new[] { "ABDOMEN", "ABD" }, GroupTips());
        }

        [Fact]
        public void ActiveGroup_ListsAnAddedValueOnce_AfterTheTagIsSwitchedAndBack()
        {
            Open();
            Tag.SelectedItem = "STUDY_DESCRIPTION";
            Tag.SelectedItem = "BODY_PART";
            C<TextBox>("txtAddValue").Text = "cranium";
            Call(m_ctl, "txtAddValue_KeyDown", C<TextBox>("txtAddValue"), new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "HEAD", "BRAIN", "SKULL", "CRANIUM" }, Shown(Active));
        }

        string WriteCsv()
        {
            string csv = Path.Combine(m_settings, "values.csv");
            // Tags here are column names; BODY_PART maps to BODY_PART_EXAMINED in the
            // configuration. The highest count is 40, so hits become shares of 40: chest CT 100,
            // CHEST CR 50, knee 25, BREAST 100. The quoted lower-case "chest" and the upper-case
            // CHEST end up as one value.
            File.WriteAllText(csv, "value,hits,modality,tag\n\"chest\",40,CT,BODY_PART_EXAMINED\nCHEST,20,CR,BODY_PART_EXAMINED\n"
                + "knee,10,CT,BODY_PART_EXAMINED\nBREAST,40,MG,BODY_PART_EXAMINED\nCT CHEST,10,CT,STUDY_DESCRIPTION\n");
            return csv;
        }

        [Fact]
        public void ImportCsv_ThroughTheImportForm()
        {
            Open();
            string csv = WriteCsv();
            // Mono's file dialog opens in the folder it last closed in (~/.mono/mwf_config) and hangs where an earlier run's is gone
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig")?.GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", m_settings });
            // The first step clicks "CSV..." only when the topmost dialog is the ImportForm. The
            // second waits for the file dialog's editable name box, types the path into it and
            // presses Open.
            Answer(f => f is ImportForm && Press("CSV...")(f),
                   f =>
                   {
                       ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown);
                       if (name == null) return false;
                       name.Text = csv;
                       return Press("Open")(f);
                   });
            C<Button>("btnImport").PerformClick();
            Application.DoEvents();
            Assert.Equal(new[] { "CHEST", "BREAST", "KNEE" }, Shown(Values));
            // the file's hits as shares of its highest count: KNEE 10 and BREAST 40 of 40
            Assert.Equal(new object[] { 100, 25 }, Values.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => r.Cells[1].Value));
        }

        [Fact]
        public void ScanTheDatabase_ThroughTheImportForm_RunsTheServerCommandAndReloads()
        {
            Open();
            // Three steps: scan from the ImportForm, then OK on each of the two messages that
            // follow.
            int[] done = Answer(f => f is ImportForm && Click(f, F<Button>(f, "btnScanDB")), Press("OK"), Press("OK"));
            C<Button>("btnImport").PerformClick();
            SettingsCopy.Pump(() => !F<bool>(m_ctl, "m_bScanInProgress"));
            Assert.False(F<bool>(m_ctl, "m_bScanInProgress"));
            Assert.Equal(3, done[0]);   // started, then the completion message
            Assert.Equal(new[] { "HEAD|BRAIN|SKULL" }, GroupTips());
            // BODY_PART, the grid's selected row, scanned over the sample: 3 of its 10 series are CT, all CHEST
            Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), new CFG_CFGClass().get_Value(@"imaginet\system\applications\default\dictionary\tool\tags\BODY_PART\last_scan"));
            Modality.SelectedItem = "CT";
            Assert.Equal(100, Values.Rows[0].Cells[1].Value);   // 3 of the 3 CT series, as the configuration held before
        }

        [Fact]
        public void FilterTheValuesGrid_MergesHitsOfAValueAcrossModalitiesOnce()
        {
            Open();
            // Loads the CSV straight into the values manager, bypassing the import dialogs.
            Call(F<object>(m_ctl, "m_valuesDataManager"), "InitValues", WriteCsv());
            // CHEST: 100 + 50 normalised hits, the file's shares of its highest count
            Assert.Equal(150, Values.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "CHEST").Cells[1].Value);
            C<TextBox>("txtTextFilter").Text = "e";
            Assert.Equal(150, Values.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "CHEST").Cells[1].Value);
            // All three BODY_PART values contain an E. Under CT only the CT rows remain, and the
            // other tag lists its own single value.
            Assert.Equal(new[] { "CHEST", "BREAST", "KNEE" }, Shown(Values));
            Modality.SelectedItem = "CT";
            Assert.Equal(new[] { "CHEST", "KNEE" }, Shown(Values));
            Tag.SelectedItem = "STUDY_DESCRIPTION";
            Assert.Equal(new[] { "CT CHEST" }, Shown(Values));
        }

        [Fact]
        public void AddSelectedValues_ToTheActiveOrANewGroup()
        {
            Open();
            Call(F<object>(m_ctl, "m_valuesDataManager"), "InitValues", WriteCsv());
            Values.ClearSelection();
            // The grid lists CHEST, BREAST, KNEE, so row 2 is KNEE.
            Values.Rows[2].Selected = true;   // KNEE
            C<ToolStripMenuItem>("mnuValuesAdd2Active").PerformClick();
            Assert.Equal(new[] { "HEAD|BRAIN|SKULL|KNEE" }, GroupTips());
            Values.ClearSelection();
            Values.Rows[0].Selected = true;   // CHEST
            Values.Rows[2].Selected = true;   // KNEE, already grouped
            C<ToolStripMenuItem>("mnuValuesAdd2New").PerformClick();
            Assert.Equal(new[] { "HEAD|BRAIN|SKULL|KNEE", "CHEST" }, GroupTips());
        }

        [Fact]
        public void AddSelectedValues_MovingTheOnlyValueOfAnEarlierGroup_ToTheActiveGroup()
        {
            Open();
            Call(F<object>(m_ctl, "m_valuesDataManager"), "InitValues", WriteCsv());
            Values.ClearSelection();
            Values.Rows[0].Selected = true;   // CHEST
            C<ToolStripMenuItem>("mnuValuesAdd2New").PerformClick();
            Values.ClearSelection();
            Values.Rows[2].Selected = true;   // KNEE
            // CHEST and KNEE each form a new group, at indices 1 and 2. Selecting index 2 makes
            // the KNEE group the active one.
            C<ToolStripMenuItem>("mnuValuesAdd2New").PerformClick();
            Groups.SelectedIndices.Clear();
            Groups.SelectedIndices.Add(2);
            Values.ClearSelection();
            Values.Rows[0].Selected = true;   // CHEST, the whole of the group before the active one
            // Moving CHEST empties its group, which is confirmed with Yes. The emptied group then
            // disappears from the list.
            Answer(Press("Yes"));
            C<ToolStripMenuItem>("mnuValuesAdd2Active").PerformClick();
            Assert.Equal(new[] { "HEAD|BRAIN|SKULL", "KNEE|CHEST" }, GroupTips());
            Assert.Equal(new[] { "KNEE", "CHEST" }, Shown(Active));
        }

        CFG_ITree Saved()
        {
            // Reloads the store from disk so the reads see what the tool wrote, not values held
            // from before.
            CFG_Store.Reload();
            return new CFG_CFGClass().get_SubTree(@"imaginet\system\applications\default\dictionary");
        }

        [Fact]
        public void Save_WritesTheDictionaryTreeBackToConfiguration()
        {
            Open();
            C<TextBox>("txtAddValue").Text = "cranium";
            Call(m_ctl, "txtAddValue_KeyDown", C<TextBox>("txtAddValue"), new KeyEventArgs(Keys.Return));
            C<Button>("btnSave").PerformClick();
            CFG_ITree d = Saved();
            Assert.Equal("BODY_PART", d.get_Value(@"item1\conditions\condition1\value"));
            Assert.Equal("CT", d.get_Value(@"item1\conditions\condition2\value"));
            Assert.Equal("ALL", d.get_Value(@"item2\conditions\condition2\value"));
            // HEAD, BRAIN and SKULL are value1 to value3 of item2, the ALL group, so the added
            // CRANIUM is value4.
            Assert.Equal("CRANIUM", d.get_Value(@"item2\items\item1\value4"));
            Assert.Equal("BODY_PART_EXAMINED", d.get_Value(@"tool\tags\BODY_PART\column_name"));
        }

        [Fact]
        public void Exit_AsksToSaveChanges()
        {
            Open();
            int exits = 0;
            m_ctl.ExitClicked += (s, e) => exits++;
            // With nothing changed, Exit leaves at once, without a question.
            C<Button>("btnExit").PerformClick();
            Assert.Equal(1, exits);

            C<TextBox>("txtAddValue").Text = "cranium";
            Call(m_ctl, "txtAddValue_KeyDown", C<TextBox>("txtAddValue"), new KeyEventArgs(Keys.Return));
            // Cancel keeps the tool open; Yes saves and then exits, which the saved CRANIUM below
            // confirms.
            Answer(Press("Cancel"));
            C<Button>("btnExit").PerformClick();
            Assert.Equal(1, exits);
            Answer(Press("Yes"));
            C<Button>("btnExit").PerformClick();
            Assert.Equal(2, exits);
            Assert.Equal("CRANIUM", Saved().get_Value(@"item2\items\item1\value4"));
        }

        [Fact]
        public void Migrate_ImportsLegacyDictionariesAndSaves()
        {
            Assert.True(Login("admin", "admin1"));
            m_ctl.PerformMigration();
            CFG_ITree d = Saved();
            var items = new List<string>();
            // Walks item1, item2, … until get_SubTreeExist returns 0. Each group is built as
            // condition1@condition2=value1,value2, with an empty value2 when there is none.
            for (int i = 1; d.get_SubTreeExist("item" + i) != 0; i++)
                items.Add(d.get_Value(@"item" + i + @"\conditions\condition1\value") + "@" + d.get_Value(@"item" + i + @"\conditions\condition2\value")
                    + "=" + d.get_Value(@"item" + i + @"\items\item1\value1") + "," + d.get_DefaultValue(@"item" + i + @"\items\item1\value2", ""));
            Assert.Contains("MR@BODY_PART=KNEE,GENU", items);
            Assert.Contains("LATERALITY@ALL=L,LEFT", items);
            Assert.Contains("BODY_PART@CT=CHEST,THORAX", items);
            Assert.Equal("1", d.get_Value(@"tool\supported_by_server"));
        }
    }
}
