using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_templatelists
{
    /// <summary>
    /// The template lists a user picks from, in the editor that the viewer's Report command opens: the templates pane
    /// beside the report and the template editor's master templates, each list under its panel's title.
    /// </summary>
    [Collection("CFG store")]
    public class TemplateListsTests
    {
        /// <summary>The list's row shows: at its middle the list's panel has the list, not its title, on top.</summary>
        static bool RowShows(DataGridView rows, int row)
        {
            Rectangle r = rows.GetRowDisplayRectangle(row, true);
            Control panel = rows.Parent;
            while (!(panel is DevComponents.DotNetBar.ExpandablePanel)) panel = panel.Parent;
            Control top = panel.GetChildAtPoint(panel.PointToClient(rows.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2))));
            return !r.IsEmpty && top != null && top.Contains(rows);
        }

        /// <summary>The mouse's message to the control (sMethod: its handler, e.g. OnMouseDown).</summary>
        static void Mouse(Control c, string sMethod, EventArgs e)
        {
            typeof(Control).GetMethod(sMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>The left button's message (sMethod: e.g. OnMouseDown) to the list at the row's left end, where the user clicks it.</summary>
        static void ClickRow(DataGridView rows, int row, string sMethod)
        {
            Rectangle at = rows.GetRowDisplayRectangle(row, true);
            Mouse(rows, sMethod, new MouseEventArgs(MouseButtons.Left, 1, at.X + 10, at.Y + at.Height / 2, 0));
        }

        /// <summary>The report saved as a template under the name: the ribbon's add template, the wizard's Body Part (the user's check committed) where given, its name and Finish.</summary>
        static void SaveTemplate(global::REPEDIT.EditorBase app, string name, string bodyPart = null)
        {
            using (Answer<Form>(w =>
            {
                if (w.Name != "TemplateSaveWizardForm") return false;
                if (bodyPart != null)
                {
                    var edit = (DevExpress.XtraEditors.CheckedComboBoxEdit)w.Controls.Find("checkedComboBoxEditBodyPart", true).First(c => c.Visible);
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in edit.Properties.Items)
                        i.CheckState = (string)i.Value == bodyPart ? CheckState.Checked : CheckState.Unchecked;
                    edit.RefreshEditValue();
                }
                w.Controls.Find("textBoxTemplateName", true)[0].Text = name;
                ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                return true;
            }))
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.template" });
        }

        /// <summary>The templates pane's template's row's menu (the right button).</summary>
        static void RowMenu(global::REPEDIT.ReportingForm form, string name)
        {
            DataGridView rows = Find<DataGridView>(form.TemplateControl.Controls.Find("allGrid", true)[0]);
            Rectangle at = rows.GetRowDisplayRectangle(rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Index, true);
            Mouse(rows, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, at.X + 10, at.Y + at.Height / 2, 0));
        }

        /// <summary>The templates pane's template associated with the study: its row's menu (the right button), Associate With Study, OK.</summary>
        static void AssociateWithStudy(global::REPEDIT.ReportingForm form, string name)
        {
            RowMenu(form, name);
            using (Answer<Form>(w =>
            {
                if (w.Name != "TemplateAssociationCreateDialog") return false;
                ((Button)w.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            }))
                ((ToolStripMenuItem)typeof(global::REPEDIT.TemplatesControl).GetField("associateWithStudyToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance)
                    .GetValue(form.TemplateControl)).PerformClick();
        }

        /// <summary>The sample radiologist's document templates as the store holds them, read anew.</summary>
        static global::REPTMPL.DocumentTemplateContainer StoredTemplates()
        {
            var stored = new global::REPTMPL.DocumentTemplateContainer();
            stored.Init("radiologist");
            stored.Load();
            return stored;
        }

        // The user shows the system's templates in the pane: the default template is listed and shows.
        [Fact]
        public void TemplatesPaneShowsTheSystemsTemplates()
        {
            try
            {
                var form = (global::REPEDIT.ReportingForm)ReportThroughViewer("pane").editorForm;
                var system = (DevComponents.DotNetBar.CheckBoxItem)typeof(global::REPEDIT.TemplatesControl)
                    .GetField("systemScopeCheckBoxItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.TemplateControl);
                system.Checked = true;
                DataGridView rows = Find<DataGridView>(form.TemplateControl.Controls.Find("allGrid", true)[0]);
                Pump(() => rows.RowCount > 0 && rows.Rows[0].Displayed);
                Assert.Equal("default", rows.Rows[0].Cells[0].Value);
                Assert.True(RowShows(rows, 0));
            }
            finally
            {
                CloseViewer();
            }
        }

        // The ribbon's template editor (the sample radiologist may save master templates) opens painted, with its ribbon's
        // tab, and lists the user's master templates.
        [Fact]
        public void TemplateEditorListsTheMasterTemplates()
        {
            bool ribbon = false, shows = false;
            Color surface = Color.Empty;
            string first = null;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("template-editor");
                Assert.True(app.BarModel.GetEnabled("reporting.template.editor.form.run"));
                using (Answer<global::REPEDIT.TemplateEditorForm>(editor =>
                {
                    DataGridView rows = Find<DataGridView>(editor.MasterTemplateControl);
                    if (rows.RowCount == 0 || !rows.Rows[0].Displayed) return false;
                    // the bars synchronised with their models, as the program's start does when its message loop is idle
                    typeof(global::PMUI.Program).GetMethod("SyncBars", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { null, System.EventArgs.Empty });
                    var tab = editor.Ribbon.Ribbon.SelectedRibbonTabItem;
                    ribbon = tab != null && tab.Panel.Visible;
                    surface = Find<DevExpress.XtraEditors.SplitContainerControl>(editor).Panel1.BackColor;
                    first = (string)rows.Rows[0].Cells[0].Value;
                    shows = RowShows(rows, 0);
                    editor.Close();
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.form.run" });
                Assert.True(ribbon);
                Assert.NotEqual(Color.Black, surface);
                Assert.Equal("General", first);
                Assert.True(shows);
            }
            finally
            {
                CloseViewer();
            }
        }

        // The template editor's master template (the system's General) edited and saved: the editor component gives its
        // content in the form the save takes. Edited again and closed, the editor asks yes or no; "no" drops the edit,
        // the editor closes and the reporting window is usable again.
        [Fact]
        public void TemplateEditorSavesTheMasterTemplateAndClosesWithoutTheNextEdit()
        {
            bool opened = false, closed = false;
            var asked = new System.Collections.Generic.List<string>();
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("template-save");
                global::UILib.UI_UI.MessageBoxHandler = null;
                using (Answer<Form>(box =>
                {
                    if (box.GetType().Name != "MessageBoxForm") return false;
                    asked.Add(string.Join("/", box.Controls.OfType<Button>().Select(b => b.Text)));
                    box.Controls.OfType<Button>().Last().PerformClick(); // the last button: No
                    return true;
                }))
                using (Answer<global::REPEDIT.TemplateEditorForm>(editor =>
                {
                    DataGridView rows = Find<DataGridView>(editor.MasterTemplateControl);
                    if (opened || rows.RowCount == 0 || !rows.Rows[0].Displayed) return false;
                    opened = true;
                    ClickRow(rows, 0, "OnMouseUp"); // the user double-clicks the first, General
                    Mouse(rows, "OnDoubleClick", EventArgs.Empty);
                    Tests.REPEDIT_savesign.SaveSignTests.Type(editor, "Saved ");
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.save" });
                    Tests.REPEDIT_savesign.SaveSignTests.Type(editor, "Dropped ");
                    editor.Close();
                    closed = !editor.Visible;
                    editor.Visible = false; // where the close left it open, the test ends it to report
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.form.run" });
                Assert.Equal(new[] { "Yes/No" }, asked);
                Assert.True(closed);
                Assert.True(app.editorForm.Enabled);
                var stored = new global::REPTMPL.MasterTemplateContainer();
                stored.Init("radiologist");
                stored.Load();
                string saved = ((global::REPTMPL.TemplateBase)stored.Find("General")).data.ToString();
                Assert.Contains("Saved __REPORT_BODY__", saved);
                Assert.DoesNotContain("Dropped", saved);
            }
            finally
            {
                CloseViewer();
            }
        }

        // The template editor's Preliminary template edited: the editor shows the preliminary's own Save, which stores it.
        [Fact]
        public void TemplateEditorSavesThePreliminaryTemplate()
        {
            bool opened = false, shown = false;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("preliminary-save");
                using (Answer<global::REPEDIT.TemplateEditorForm>(editor =>
                {
                    DataGridView rows = Find<DataGridView>(editor.PreliminaryMasterTemplateControl);
                    if (opened || rows.RowCount == 0 || !rows.Rows[0].Displayed) return false;
                    opened = true;
                    ClickRow(rows, 0, "OnMouseUp"); // the user double-clicks Preliminary
                    Mouse(rows, "OnDoubleClick", EventArgs.Empty);
                    Tests.REPEDIT_savesign.SaveSignTests.Type(editor, "Checked ");
                    shown = app.BarModel.GetVisible("reporting.template.editor.save.preliminary") && !app.BarModel.GetVisible("reporting.template.editor.save");
                    if (shown) app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.save.preliminary" });
                    editor.Close();
                    editor.Visible = false; // where the close left it open, the test ends it to report
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.form.run" });
                Assert.True(shown);
                var stored = new global::REPTMPL.PreliminaryMasterTemplateContainer();
                stored.Init("radiologist");
                stored.Load();
                Assert.Contains("Checked PRELIMINARY", ((global::REPTMPL.TemplateBase)stored.Find("Preliminary")).data.ToString());
            }
            finally
            {
                CloseViewer();
            }
        }

        // The report's selection saved as a macro (the ribbon's add auto text, named in its wizard): the macros pane lists it
        // at once, and inserted from there it puts the selected text into the report.
        [Fact]
        public void MacroSavedFromASelectionIsListedAndInsertsItsText()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("macro-add");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                RichTextBox box = Find<RichTextBox>(form);
                Tests.REPEDIT_savesign.SaveSignTests.Type(form, "Small nodule.");
                box.Select(box.Text.IndexOf("Small nodule."), 13);
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWizardForm") return false;
                    w.Controls.Find("textBoxTemplateName", true)[0].Text = "Nodule";
                    ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.auto.text" });
                DataGridView rows = Find<DataGridView>(form.AutoTextsControl.Controls.Find("allGrid", true)[0]);
                int nodule = rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Nodule").Index;
                ClickRow(rows, nodule, "OnMouseDown");
                box.Select(box.TextLength, 0);
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.insert.macro" });
                Assert.Equal(2, box.Text.Split(new[] { "Small nodule." }, StringSplitOptions.None).Length - 1);
            }
            finally
            {
                CloseViewer();
            }
        }

        // The sample radiologist may keep templates of the user scope only: a template of his own row's menu offers
        // Rename, Edit and Delete, the system's default template's does not.
        [Fact]
        public void RowMenuOffersRenameEditAndDeleteOnTheUsersOwnTemplateOnly()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("row-menu");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                SaveTemplate(app, "Chest");
                var flags = BindingFlags.NonPublic | BindingFlags.Instance;
                Func<string, bool> enabled = item => ((ToolStripMenuItem)typeof(global::REPEDIT.TemplatesControl).GetField(item, flags).GetValue(form.TemplateControl)).Enabled;
                var menu = (ContextMenuStrip)typeof(global::REPEDIT.TemplatesControl).GetField("contextMenuStrip1", flags).GetValue(form.TemplateControl);

                RowMenu(form, "Chest");
                menu.Close();
                Assert.True(enabled("renameToolStripMenuItem") && enabled("editToolStripMenuItem") && enabled("deleteToolStripMenuItem"));

                ((DevComponents.DotNetBar.CheckBoxItem)typeof(global::REPEDIT.TemplatesControl).GetField("systemScopeCheckBoxItem", flags).GetValue(form.TemplateControl)).Checked = true;
                RowMenu(form, "default");
                menu.Close();
                Assert.False(enabled("renameToolStripMenuItem") || enabled("editToolStripMenuItem") || enabled("deleteToolStripMenuItem"));
            }
            finally
            {
                CloseViewer();
            }
        }

        // The auto-texts pane and the templates pane each enable their own row menu's items.
        [Fact]
        public void EachPaneEnablesItsOwnRowMenu()
        {
            Func<global::REPEDIT.TemplatesControl, bool> enabled = c => ((ToolStripMenuItem)typeof(global::REPEDIT.TemplatesControl)
                .GetField("insertToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c)).Enabled;
            using (var autoTexts = new global::REPEDIT.TemplatesControl())
            using (var templates = new global::REPEDIT.TemplatesControl())
            {
                autoTexts.SetEnabled("reporting.insert.macro", false);
                Assert.False(enabled(autoTexts));
                Assert.True(enabled(templates));
            }
        }

        // A template saved and associated with the study: the templates pane's Most Relevant lists it, by the fitness
        // that the association gives it, and not the default template.
        [Fact]
        public void TemplateAssociatedWithTheStudyIsListedMostRelevant()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("most-relevant");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                SaveTemplate(app, "Chest");
                AssociateWithStudy(form, "Chest");
                DataGridView rows = Find<DataGridView>(form.TemplateControl.Controls.Find("mostRelevantGrid", true)[0]);
                Assert.Equal(new[] { "Chest" }, rows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }
            finally
            {
                CloseViewer();
            }
        }

        // The association removed again in the template's Template Associations (its row's menu; there the row's Remove
        // Association, OK): the row leaves that list, and the templates pane's Most Relevant no longer lists the template.
        [Fact]
        public void AssociationRemovedInTheTemplatesListLeavesMostRelevant()
        {
            int left = -1;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("association-removed");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                SaveTemplate(app, "Chest");
                AssociateWithStudy(form, "Chest");
                RowMenu(form, "Chest");
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateAssociationListDialog") return false;
                    DataGridView associations = Find<DataGridView>(w.Controls.Find("gridControlStudyTypes", true)[0]);
                    ClickRow(associations, 0, "OnMouseDown");
                    ((ToolStripMenuItem)w.GetType().GetField("deleteToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(w)).PerformClick();
                    left = associations.RowCount;
                    ((Button)w.Controls.Find("buttonOK", true)[0]).PerformClick();
                    return true;
                }))
                    ((ToolStripMenuItem)typeof(global::REPEDIT.TemplatesControl).GetField("templateAssociationsToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance)
                        .GetValue(form.TemplateControl)).PerformClick();
                Assert.Equal(0, left);
                DataGridView rows = Find<DataGridView>(form.TemplateControl.Controls.Find("mostRelevantGrid", true)[0]);
                Assert.DoesNotContain("Chest", rows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }
            finally
            {
                CloseViewer();
            }
        }

        // A template saved where one with the same conditions exists, associated with the study (the user confirms its
        // replacement): the templates pane's list holds it in the other's entry, and the store keeps it under the other's ID
        // and associations and no longer the other.
        [Fact]
        public void TemplateSavedOverOneWithTheSameConditionsTakesItsPlace()
        {
            bool asked = false;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("same-conditions");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                var listed = (global::REPTMPL.DocumentTemplateContainer)((DevExpress.XtraGrid.GridControl)form.TemplateControl.Controls.Find("allGrid", true)[0]).DataSource;
                SaveTemplate(app, "Chest");
                AssociateWithStudy(form, "Chest");
                var chest = (global::REPINFRA.ITemplateBase)listed.Find("Chest");
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWithSameConditionsDialog") return false;
                    asked = true;
                    ((Button)w.AcceptButton).PerformClick();
                    return true;
                }))
                    SaveTemplate(app, "Chest again");
                Assert.True(asked);
                Assert.Same(chest, listed.Find("Chest again"));
                Assert.Null(listed.Find("Chest"));
                global::REPTMPL.DocumentTemplateContainer stored = StoredTemplates();
                Assert.Null(stored.Find("Chest"));
                Assert.Equal(chest.GUID, ((global::REPINFRA.ITemplateBase)stored.Find("Chest again")).GUID);
                Assert.Single(new global::REPEDIT.TemplateAssociationSerializer().Read().GetTemplateAssociations(chest.GUID));
            }
            finally
            {
                CloseViewer();
            }
        }

        // A template saved where one with the same conditions exists, the replacement confirmed but the default type
        // that the user then set refused, and the wizard cancelled: the other template stays, listed and stored.
        [Fact]
        public void TemplateWizardCancelledAfterTheSameConditionsQuestionKeepsTheOther()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("same-conditions-cancel");
                SaveTemplate(app, "Chest");
                global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => global::UILib.UI_UI.IDCANCEL;
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWithSameConditionsDialog") return false;
                    ((Button)w.AcceptButton).PerformClick();
                    return true;
                }))
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWizardForm") return false;
                    w.Controls.Find("textBoxTemplateName", true)[0].Text = "Chest again";
                    ((Button)w.Controls.Find("btnNext", true)[0]).PerformClick();
                    ((CheckBox)w.Controls.Find("checkBoxDefault", true)[0]).Checked = true;
                    ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                    ((Button)w.Controls.Find("btnCancel", true)[0]).PerformClick();
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.template" });
                DataGridView rows = Find<DataGridView>(((global::REPEDIT.ReportingForm)app.editorForm).TemplateControl.Controls.Find("allGrid", true)[0]);
                Assert.Contains("Chest", rows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
                Assert.NotNull(StoredTemplates().Find("Chest"));
            }
            finally
            {
                global::UILib.UI_UI.MessageBoxHandler = (title, text, flags) => 1; // as the viewer's start answers them
                CloseViewer();
            }
        }

        // The wizard's Body Part, CHEST ticked (the user's check committed): the stored template holds the body part's condition.
        [Fact]
        public void BodyPartTickedInTheWizardIsStoredAsACondition()
        {
            try
            {
                SaveTemplate(ReportThroughViewer("wizard-body-part"), "Chest", "CHEST");
                var stored = new global::REPEDIT.TemplateConditionCFGSerializer().Read(((global::REPTMPL.TemplateBase)StoredTemplates().Find("Chest")).FullPath);
                Assert.Equal("CHEST", stored.Cast<global::REPINFRA.ITemplateCondition>().Single(c => c.tag == "EVVINEX_STUDY_BODY_PART").value);
            }
            finally
            {
                CloseViewer();
            }
        }

        // Two templates of the study's modality saved, one of another body part (HEAD) and one of the study's (CHEST), either
        // order (the user saves the other anyway where told that the study's would be chosen): the study's body part, which
        // the viewer gives the session, makes its template the one chosen and the first that the templates pane's Most Relevant lists.
        [Fact]
        public void TemplateOfTheStudysBodyPartIsChosen()
        {
            foreach (string[] order in new[] { new[] { "HEAD", "CHEST" }, new[] { "CHEST", "HEAD" } })
                try
                {
                    global::REPEDIT.EditorBase app = ReportThroughViewer("body-part-chosen");
                    using (Answer<Form>(w =>
                    {
                        if (w.Name != "TemplateSaveNoMatchDialog") return false;
                        ((Button)w.AcceptButton).PerformClick();
                        return true;
                    }))
                        foreach (string bodyPart in order)
                            SaveTemplate(app, "CT " + bodyPart, bodyPart);
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.close" });
                    app = OpenReport(REPMAIN.Reporting.SampleStudy(0));
                    var form = (global::REPEDIT.ReportingForm)app.editorForm;
                    Assert.Equal("CT CHEST", Templates(app).CurrentTemplate.name);
                    DataGridView rows = Find<DataGridView>(form.TemplateControl.Controls.Find("mostRelevantGrid", true)[0]);
                    Assert.Equal("CT CHEST", (string)rows.Rows[0].Cells[0].Value);
                }
                finally
                {
                    CloseViewer();
                }
        }

        // The sample radiologist's macros: the macros pane (its tab beside the templates) lists them, and the ribbon's
        // insert macro puts the one the user chose in the pane into the report.
        [Fact]
        public void InsertMacroPutsThePanesChosenMacroIntoTheReport()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("macro");
                var form = (global::REPEDIT.ReportingForm)app.editorForm;
                var host = ((DevExpress.XtraBars.Docking.DockPanel)form.AutoTextsControl.Parent.Parent).ParentPanel;
                host.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Auto Texts").PerformClick();
                DataGridView rows = Find<DataGridView>(form.AutoTextsControl.Controls.Find("allGrid", true)[0]);
                Pump(() => rows.RowCount == 2 && rows.Rows[1].Displayed);
                int chest = rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Normal chest").Index;
                ClickRow(rows, chest, "OnMouseDown");

                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.insert.macro" });
                Assert.Contains("No acute cardiopulmonary abnormality.", Find<RichTextBox>(form).Text);
            }
            finally
            {
                CloseViewer();
            }
        }

        // The user's Down key in the macros pane's list (its key-down message, which the window previews for the host's
        // shortcuts first) moves to the next macro.
        [Fact]
        public void DownKeyInThePanesListMovesToTheNextRow()
        {
            try
            {
                var form = (global::REPEDIT.ReportingForm)ReportThroughViewer("keys").editorForm;
                var host = ((DevExpress.XtraBars.Docking.DockPanel)form.AutoTextsControl.Parent.Parent).ParentPanel;
                host.Controls.OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Auto Texts").PerformClick();
                DataGridView rows = Find<DataGridView>(form.AutoTextsControl.Controls.Find("allGrid", true)[0]);
                Pump(() => rows.RowCount == 2 && rows.Rows[1].Displayed);
                ClickRow(rows, 0, "OnMouseDown");
                typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(rows, new object[] { Message.Create(rows.Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero) });
                Assert.Equal(1, rows.CurrentCell.RowIndex);
            }
            finally
            {
                CloseViewer();
            }
        }

        // In the template editor's master templates (the system's General and a new one) the user clicks General and
        // presses Down: the next row is current, the editor's window (a modal one) leaving the key to its list.
        [Fact]
        public void DownKeyInTheTemplateEditorsListMovesToTheNextRow()
        {
            int current = -1;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("editor-keys");
                global::UILib.UI_UI.MessageBoxHandler = null;
                using (Answer<Form>(box =>
                {
                    if (box.GetType().Name != "MessageBoxForm") return false;
                    box.Controls.OfType<Button>().Last().PerformClick(); // No: the new one is not kept
                    return true;
                }))
                using (Answer<global::REPEDIT.TemplateEditorForm>(editor =>
                {
                    DataGridView rows = Find<DataGridView>(editor.MasterTemplateControl);
                    if (rows.RowCount == 1) app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.new.master.template" });
                    if (rows.RowCount != 2 || !rows.Rows[1].Displayed) return false;
                    ClickRow(rows, 0, "OnMouseDown");
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(rows, new object[] { Message.Create(rows.Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero) });
                    current = rows.CurrentCell.RowIndex;
                    editor.Close();
                    editor.Visible = false; // where the close left it open, the test ends it to report
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.form.run" });
                Assert.Equal(1, current);
            }
            finally
            {
                CloseViewer();
            }
        }

        // The report's text saved as a template: the wizard's modality list holds the sample's modalities (the study's CT
        // checked); the user opens and closes it, and Finish stores the template.
        [Fact]
        public void TemplateWizardsModalityListHoldsTheSamplesModalitiesAndClosesIntoTheTemplate()
        {
            string[] listed = null;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("wizard-lists");
                using (Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWizardForm") return false;
                    var modality = (DevExpress.XtraEditors.CheckedComboBoxEdit)w.Controls.Find("checkedComboBoxEditModality", true).First(c => c.Visible);
                    listed = modality.Properties.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>().Select(i => i.Value + (i.CheckState == CheckState.Checked ? "+" : "")).ToArray();
                    modality.ShowPopup();
                    modality.ClosePopup();
                    w.Controls.Find("textBoxTemplateName", true)[0].Text = "Lungs";
                    ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.template" });
                Assert.Equal(new[] { "CR", "CT+", "MG", "US" }, listed);
                DataGridView rows = Find<DataGridView>(((global::REPEDIT.ReportingForm)app.editorForm).TemplateControl.Controls.Find("allGrid", true)[0]);
                Assert.Contains("Lungs", rows.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            }
            finally
            {
                CloseViewer();
            }
        }

        // The template editor's New master template, typed and saved under a name: the master templates stored are the
        // system's General and the new one under its name, not the placeholder it started as.
        [Fact]
        public void NewMasterTemplateSavedIsStoredOnceUnderItsName()
        {
            bool opened = false;
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("master-new");
                using (Answer<global::REPEDIT.MasterTemplateSaveForm>(save =>
                {
                    save.Controls.Find("textBoxMasterTemplateName", true)[0].Text = "Chest";
                    ((Button)save.Controls.Find("btnOK", true)[0]).PerformClick();
                    return true;
                }))
                using (Answer<global::REPEDIT.TemplateEditorForm>(editor =>
                {
                    if (opened) return false;
                    opened = true;
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.new.master.template" });
                    Tests.REPEDIT_savesign.SaveSignTests.Type(editor, "Chest ");
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.save" });
                    editor.Close();
                    editor.Visible = false; // where the close left it open, the test ends it to report
                    return true;
                }))
                    app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.template.editor.form.run" });
                var stored = new global::REPTMPL.MasterTemplateContainer();
                stored.Init("radiologist");
                stored.Load();
                Assert.Equal(new[] { "Chest", "General" }, stored.Cast<global::REPTMPL.TemplateBase>().Select(t => t.name).OrderBy(n => n));
            }
            finally
            {
                CloseViewer();
            }
        }

        // A user without templates of his own (the sample administrator) reports: the editor opens the report on the
        // system's default template.
        [Fact]
        public void ReportOfAUserWithoutTemplatesOpensOnTheSystemsDefaultTemplate()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("admin-report", user: "admin", password: "admin1");
                Assert.StartsWith("Findings:", Find<RichTextBox>(app.editorForm).Text);
            }
            finally
            {
                CloseViewer();
            }
        }
    }
}
