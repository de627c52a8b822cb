using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPMAIN
{
    /// <summary>
    /// The report editor reached from the Patient Manager's Report command through the viewer stand-in, over a copy of
    /// the settings: the clicks that the editor passes up to the viewer come back as its save and its workflow's sign.
    /// </summary>
    [Collection("CFG store")]
    public class ViewerSignTests
    {
        static string Spooled(string uid)
        {
            return global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(uid, "");
        }

        /// <summary>The viewer started (StartViewer), the spooler process bypassed by the configuration: the spooled transaction stays for the test to read; the sample patient's first study (Unread).</summary>
        static XNODELib.XNODE_INode Start()
        {
            return StartViewer("viewer", configure: cfg => cfg.set_Value(@"imaginet\system\applications\mediprime\reports\spooler\start_spooler", "0"));
        }

        /// <summary>The Report command on the study; the user types into the editor that opens.</summary>
        static global::REPEDIT.EditorBase OpenAndType(XNODELib.XNODE_INode study)
        {
            global::REPEDIT.EditorBase app = OpenReport(study);
            RichTextBox text = Find<RichTextBox>(app.editorForm);
            Assert.NotNull(text);
            text.SelectedText = "Impression: no acute findings.";
            return app;
        }

        /// <summary>The study's one complete spooled transaction (waited for), which the test then removes.</summary>
        static global::REPEDIT.SpoolTransaction SpooledTransaction(string uid)
        {
            List<string> removed, moved;
            bool wait;
            List<global::REPEDIT.SpoolTransaction> list = null;
            Pump(() => (list = (global::REPEDIT.Spooler.Instance.GetTransactionList(global::REPEDIT.Spooler.GetTransactionListOption.VALID, out removed, out moved, out wait)
                ?? new System.ComponentModel.BindingList<global::REPEDIT.SpoolTransaction>()).Where(t => t.Path.Contains(uid)).ToList()).Count == 1 && list[0].IsComplete, 10);
            Assert.Single(list);
            Assert.True(list[0].IsComplete);
            return list[0];
        }

        static void Close(string uid)
        {
            if (Directory.Exists(Spooled(uid))) Directory.Delete(Spooled(uid), true); // the spooler process, bypassed here, would send and remove it
            CloseViewer();
        }

        /// <summary>The tool's item on the viewer's ribbon (the window that shows the viewer's workflow bar), brought up to the bar's model, where the user sees it (on the shown tab).</summary>
        static DevComponents.DotNetBar.BaseItem ViewerTool(string tag)
        {
            foreach (Form f in Application.OpenForms)
            {
                var ribbon = Find<global::Talredex.RibbonContainer>(f);
                if (ribbon == null) continue;
                ribbon.ElementsContainer.SyncUI();
                var item = ribbon.ElementsContainer.GetUiElementExistOnThisElementContainer(tag);
                Assert.True(item.Displayed, tag + " is not shown");
                return item;
            }
            return null;
        }

        // The viewer shows its workflow bar: its confirm runs the transition the module allows (sign, on an unread
        // report), the editor spools the sign transaction, and the new status comes back to the study in the
        // patient model, which the Patient Manager's list shows.
        [Fact]
        public void WorkflowBarConfirmSignsAndTheStatusComesBackToTheStudy()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null;
            try
            {
                OpenAndType(study);
                Assert.Equal("UNREAD", WLLib.WL_ContextManager.Session.CurrentStatus);

                answer = AnswerSignPassword();
                ViewerTool("scn.confirm").RaiseClick();
                Assert.Equal("Sign", SpooledTransaction(uid).MetaData.Method);
                Assert.Equal("Final", study.get_Field("EVVINEX_STUDY_STATUS", -1));
            }
            finally
            {
                if (answer != null) answer.Dispose();
                Close(uid);
            }
        }

        // A workflow tool that the module passes up to the viewer runs its own call: preliminary sign saves the
        // report as preliminary, and the study shows the new status.
        [Fact]
        public void PreliminarySignFromTheWorkflowBarSpoolsItAndTheStudyShowsIt()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null;
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                answer = AnswerSignPassword();
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.preliminary.sign" });
                Assert.Equal("PreliminarySign", SpooledTransaction(uid).MetaData.Method);
                Assert.Equal("Preliminary", study.get_Field("EVVINEX_STUDY_STATUS", -1));
            }
            finally
            {
                if (answer != null) answer.Dispose();
                Close(uid);
            }
        }

        // The sign's password confirmation cancelled: the transition stops, nothing is spooled, the status stays.
        [Fact]
        public void SignCancelledAtItsConfirmationLeavesTheReportUnsigned()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null;
            try
            {
                OpenAndType(study);
                answer = Answer<global::REPEDIT.ConfirmSignDialog>(d => { ((Button)d.Controls["btnCancel"]).PerformClick(); return true; });
                ViewerTool("scn.confirm").RaiseClick();
                System.Func<bool> spooled = () => Directory.Exists(Spooled(uid)) && Directory.GetDirectories(Spooled(uid)).Length > 0;
                Pump(spooled, 10); // as long as a sign's transaction may take to come
                Assert.False(spooled());
                Assert.Equal("UNREAD", WLLib.WL_ContextManager.Session.CurrentStatus);
                Assert.Equal("Unread", study.get_Field("EVVINEX_STUDY_STATUS", -1));
            }
            finally
            {
                if (answer != null) answer.Dispose();
                Close(uid);
            }
        }

        // Save as template on the CT study (the radiologist's sign-in allows the user scope): the wizard gets the condition that the shipped weight function makes
        // (the study's modality), its attributes show the new template's priority and scope, its Finish saves the template with them, and a CT study is then offered it.
        [Fact]
        public void SavedTemplateKeepsTheStudysModalityAndIsOfferedForACtStudy()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null;
            string shown = null;
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                answer = Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWizardForm") return false;
                    w.Controls.Find("textBoxTemplateName", true)[0].Text = "Chest CT";
                    ((Button)w.Controls.Find("btnNext", true)[0]).PerformClick();
                    shown = w.Controls.Find("comboBoxPriority", true)[0].Text + ", " + w.Controls.Find("comboBoxScope", true)[0].Text;
                    ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                    return true;
                });
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.template" });
                Assert.Equal("Medium, User", shown);
                var stored = new global::REPTMPL.DocumentTemplateContainer();
                stored.Init("radiologist");
                stored.Load();
                Assert.Equal(global::REPINFRA.TemplateScope.User, ((global::REPINFRA.ITemplate)stored.Find("Chest CT")).scope);

                global::REPEDIT.TemplateManager templates = Templates(app);
                var saved = (global::REPINFRA.ITemplate)templates.TemplateContainer.Find("Chest CT");
                var condition = (global::REPINFRA.ITemplateCondition)saved.Conditions[0];
                Assert.Equal("MODALITIES_IN_STUDY", condition.tag);
                Assert.Equal("CT", condition.values[0]);

                var ct = new global::Infra.IOD_MsgWrapper();
                ct.SetTag("MODALITIES_IN_STUDY", "CT");
                templates.NewSession(ct);
                Assert.Equal(global::REPEDIT.TemplateManager.TemplateMatchingType.ATTRIBUTE_BASED, templates.ChooseTemplate(ct));
                Assert.Equal("Chest CT", templates.CurrentTemplate.name);
            }
            finally
            {
                if (answer != null) answer.Dispose();
                Close(uid);
            }
        }

        // Two modalities ticked in the wizard (CT and MG): Finish saves without the question that the template would not be
        // chosen, and a CT study is then offered it, a CR study not.
        [Fact]
        public void TemplateOfTwoModalitiesSavesWithoutTheNoMatchQuestion()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            Timer answer = null, noMatch = null;
            bool asked = false;
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                noMatch = Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveNoMatchDialog") return false;
                    asked = true;
                    ((Button)w.AcceptButton).PerformClick();
                    return true;
                });
                answer = Answer<Form>(w =>
                {
                    if (w.Name != "TemplateSaveWizardForm") return false;
                    var modality = (DevExpress.XtraEditors.CheckedComboBoxEdit)w.Controls.Find("checkedComboBoxEditModality", true).First(c => c.Visible);
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem i in modality.Properties.Items)
                        i.CheckState = (string)i.Value == "CT" || (string)i.Value == "MG" ? CheckState.Checked : CheckState.Unchecked;
                    modality.RefreshEditValue();
                    w.Controls.Find("textBoxTemplateName", true)[0].Text = "CT or MG";
                    ((Button)w.Controls.Find("btnFinish", true)[0]).PerformClick();
                    return true;
                });
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.add.template" });
                Assert.False(asked);

                global::REPEDIT.TemplateManager templates = Templates(app);
                foreach (string modality in new[] { "CT", "CR" })
                {
                    var msg = new global::Infra.IOD_MsgWrapper();
                    msg.SetTag("MODALITIES_IN_STUDY", modality);
                    templates.NewSession(msg);
                    Assert.Equal(modality == "CT", templates.ChooseTemplate(msg) == global::REPEDIT.TemplateManager.TemplateMatchingType.ATTRIBUTE_BASED);
                }
            }
            finally
            {
                if (answer != null) answer.Dispose();
                if (noMatch != null) noMatch.Dispose();
                Close(uid);
            }
        }

        // The ribbon's insert template names no template: the one chosen in the templates pane goes into the report.
        [Fact]
        public void RibbonInsertTemplatePutsThePanesChosenTemplateIntoTheReport()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                global::REPEDIT.TemplateManager templates = Templates(app);
                var template = (global::REPINFRA.IDocumentTemplate)templates.TemplateContainer.Create(global::REPINFRA.enSerializeFormat.String);
                template.name = "Normal chest";
                template.scope = global::REPINFRA.TemplateScope.User;
                ((global::REPTMPL.TemplateBase)template).FromString("Lungs are clear.");
                templates.TemplateContainer.Add(template);
                var pane = ((global::REPEDIT.ReportingForm)app.editorForm).TemplateControl;
                pane.FilterScope = global::REPINFRA.TemplateScope.User; // the user shows the user's templates
                pane.FocusTemplate(template); // and chooses one
                Pump(() => false, 0.5);

                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "reporting.insert.template" });
                Pump(() => Find<RichTextBox>(app.editorForm).Text.Contains("Lungs are clear."));
                Assert.Contains("Lungs are clear.", Find<RichTextBox>(app.editorForm).Text);
            }
            finally
            {
                Close(uid);
            }
        }

        // The first Report leaves the editor ribbon's Save enabled (the viewer has the session's study selected), and
        // its click goes up to the viewer, which hands it back to the module's handler: the editor spools the save.
        [Fact]
        public void RibbonSaveThroughTheViewerSpoolsTheSave()
        {
            XNODELib.XNODE_INode study = Start();
            string uid = study.get_Field("STUDY_INSTANCE_UID", -1);
            try
            {
                global::REPEDIT.EditorBase app = OpenAndType(study);
                if (Directory.Exists(Spooled(uid))) Directory.Delete(Spooled(uid), true); // left by an earlier run

                var ribbon = ((global::REPEDIT.ReportingForm)app.editorForm).Ribbon;
                var buttons = (List<global::Talredex.WND_MpLargeButtonItem>)typeof(global::REPEDIT.ReportingRibbon)
                    .GetField("m_commandButtons", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ribbon);
                var save = buttons.Single(b => (string)b.Tag == "reporting.save");
                Pump(() => false, 0.5); // what the viewer posted meanwhile arrives
                ribbon.SyncUI();
                Assert.True(save.Enabled);
                save.RaiseClick();
                Assert.Equal("Save", SpooledTransaction(uid).MetaData.Method);
            }
            finally
            {
                Close(uid);
            }
        }

        // The Multiple Accessions dialog from the reporting window's ribbon, Dictate All, OK (where the user sees it, in its
        // group box): the worklist links the ticked study to the session, so the Patient Manager's linked-study check and
        // the editor's recovery see it.
        [Fact]
        public void DictateAllInTheDialogLinksTheStudyInTheSession()
        {
            XNODELib.XNODE_INode study = StartViewer("link", configure: cfg =>
                cfg.set_Value(@"imaginet\system\applications\mediprime\reports\editor\multiple_accessions\filter_by_time", "0")); // the sample's other study is a year older
            string prior = REPMAIN.Reporting.SampleStudy(1).get_Field("STUDY_INSTANCE_UID", -1);
            bool okShown = false;
            Timer answer = Answer<global::REPEDIT.MultipleAccessionsDialog>(d =>
            {
                TickAll(d);
                Button ok = (Button)d.Controls.Find("btnOK", true)[0];
                okShown = ok.Parent.ClientRectangle.Contains(ok.Bounds);
                ok.PerformClick();
                return true;
            });
            try
            {
                global::REPEDIT.EditorBase app = OpenReport(study);
                var ribbon = ((global::REPEDIT.ReportingForm)app.editorForm).Ribbon;
                ribbon.SyncUI();
                var button = ribbon.ElementsContainer.GetUiElementExistOnThisElementContainer("reporting.multiple.accessions");
                Assert.True(button.Displayed && button.Enabled);
                button.RaiseClick();
                Assert.True(okShown, "OK lies outside its group box");
                var session = WLLib.WL_ContextManager.Session;
                Pump(() => session.ShouldNavigateLinkedStudy(prior) != 0, 10);
                Assert.Equal((int)WLLib.WL_NavigateLinkedStudyType.NAVIGATETYPE_NAVIGATE, session.ShouldNavigateLinkedStudy(prior));
                var recovery = (global::REPEDIT.RecoveryHelper)typeof(global::REPEDIT.EditorBase)
                    .GetField("m_recoveryHelper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app);
                Assert.Equal(new[] { prior }, recovery.GetLinkedStudiesUIDs());
            }
            finally
            {
                answer.Dispose();
                WLLib.WL_ContextManager.Session.UnLinkStudies(WLLib.WL_ContextManager.Session.WorkitemOf(StudyUid));
                CloseViewer();
            }
        }

        // A group of two studies linked in the dialog, one unticked in its grid, OK (the change confirmed): the worklist keeps
        // the other; the document closed through the workflow, the next Report on the study brings the group back, and leaves
        // the group's spooled close to the spooler.
        [Fact]
        public void EditedGroupIsKeptAndComesBackWithTheNextReport()
        {
            XNODELib.XNODE_INode study = StartViewer("group");
            string prior = REPMAIN.Reporting.SampleStudy(1).get_Field("STUDY_INSTANCE_UID", -1), other = "1.2.826.0.1.3680043.8.498.1004";
            ArchiveStudy(other, "ACC1004"); // another study of the patient that the archive holds
            int shown = 0;
            Timer answer = Answer<global::REPEDIT.MultipleAccessionsDialog>(d =>
            {
                var grid = Find<DataGridView>(d);
                if (shown++ == 0)
                    TickAll(d);
                else
                    foreach (DataGridViewRow row in grid.Rows)
                        if ((string)row.Cells["ACCESSION_NUMBER"].Value == "ACC1004")
                        {
                            grid.CurrentCell = row.Cells["Dictate"];
                            grid.CurrentCell.Value = false; // the user unticks the study
                        }
                ((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            var session = WLLib.WL_ContextManager.Session;
            try
            {
                global::REPEDIT.EditorBase app = OpenReport(study);
                for (int i = 0; i < 2; i++)
                    ClickMultipleAccessions(app);
                app.ProduceClick(new global::WNDM.WNDM_UiEventArgs { ToolID = "scn.close" });
                Assert.Equal(global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE, global::REPMAIN.REPMAIN_Proxy.EditMode);
                OpenReport(study);
                Assert.True(global::REPEDIT.Spooler.Instance.LockTransaction(SpooledTransaction(StudyUid)), "the Report holds the group's spooled close");
                Assert.Equal((int)WLLib.WL_NavigateLinkedStudyType.NAVIGATETYPE_NAVIGATE, session.ShouldNavigateLinkedStudy(prior));
                Assert.Equal((int)WLLib.WL_NavigateLinkedStudyType.NAVIGATETYPE_NONE, session.ShouldNavigateLinkedStudy(other));
            }
            finally
            {
                answer.Dispose();
                string workitem = session.WorkitemOf(StudyUid);
                session.UnLinkStudies(workitem);
                string group = Path.GetDirectoryName(global::REPEDIT.Spooler.Instance.GetStudyTransactionsPath(StudyUid, workitem)); // the close spooled the group
                if (workitem.Length > 0 && Directory.Exists(group)) Directory.Delete(group, true);
                Close(StudyUid);
            }
        }

        // A study of the patient that never had a report stored (the archive holds no procedure of it) is offered by the
        // Multiple Accessions dialog, since the viewer's archive knows the patient's studies, and Dictate All, OK links it.
        [Fact]
        public void StudyWithoutStoredReportIsOfferedAndLinks()
        {
            XNODELib.XNODE_INode study = StartViewer("unreported");
            string other = "1.2.826.0.1.3680043.8.498.1004";
            XNODELib.XNODE_Node added = ((XNODELib.XNODE_Node)study.Parent).AddChild(XNODELib.XNODE_NodeType.XNODE_NT_STUDY); // a study of the patient's data file
            added.set_Field("STUDY_INSTANCE_UID", other);
            added.set_Field("ACCESSION_NUMBER", "ACC1004");
            Timer answer = Answer<global::REPEDIT.MultipleAccessionsDialog>(d =>
            {
                TickAll(d);
                ((Button)d.Controls.Find("btnOK", true)[0]).PerformClick();
                return true;
            });
            var session = WLLib.WL_ContextManager.Session;
            try
            {
                ClickMultipleAccessions(OpenReport(study));
                Pump(() => session.ShouldNavigateLinkedStudy(other) != 0, 10);
                Assert.Equal((int)WLLib.WL_NavigateLinkedStudyType.NAVIGATETYPE_NAVIGATE, session.ShouldNavigateLinkedStudy(other));
            }
            finally
            {
                answer.Dispose();
                session.UnLinkStudies(session.WorkitemOf(StudyUid));
                CloseViewer();
            }
        }

        // A session licensed for the reports alone (no DIAGNOSER): on a loaded study the ribbon's dictate toggle and
        // dictate drop-down neither show the editor nor open a report; once DIAGNOSER is licensed the drop-down dictates.
        [Fact]
        public void RibbonDictatesOnlyWithDiagnoser()
        {
            XNODELib.XNODE_INode study = Start();
            SECMCOMLib.SECM_UserStore.SetFeatureLicensed("DIAGNOSER", false);
            try
            {
                new global::PMUI_Listener().ProduceCommand(new global::PMUI.LoadStudyEventArgs(study, 0, 0));
                ViewerTool("scn.dictate.toggle").RaiseClick();
                ViewerTool("scn.dictate.dropdownbase").RaiseClick();
                Pump(() => global::REPMAIN.REPMAIN_Proxy.EditMode != global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE);
                Assert.Equal(global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE, global::REPMAIN.REPMAIN_Proxy.EditMode);
                Assert.False(((global::REPEDIT.EditorBase)global::REPMAIN.RepMain.Instance.EditorApplication).editorForm.Visible);
                SECMCOMLib.SECM_UserStore.SetFeatureLicensed("DIAGNOSER", true);
                ViewerTool("scn.dictate.dropdownbase").RaiseClick();
                Pump(() => global::REPMAIN.REPMAIN_Proxy.EditMode != global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE);
                Assert.NotEqual(global::REPMAIN.REPMAIN_Proxy.enEditorMode.EM_NONE, global::REPMAIN.REPMAIN_Proxy.EditMode);
            }
            finally
            {
                Close(study.get_Field("STUDY_INSTANCE_UID", -1));
            }
        }
    }
}
