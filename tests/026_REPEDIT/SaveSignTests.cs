using System.IO;
using System.Windows.Forms;
using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_savesign
{
    /// <summary>
    /// Save and sign of the sample study's report, opened through REPMAIN's entries and typed into: the editor spools the
    /// transaction, the spooler process that it starts (REPSPOOL.EXE) runs its workflow transition, and the report
    /// reads back from storage.
    /// </summary>
    [Collection("CFG store")]
    public class SaveSignTests
    {
        const string Typed = "no acute findings.";

        // The viewer's start of the reporting module, its session on the sample study (a study not yet
        // reported is UNREAD) and the Report command.
        static global::REPEDIT.EditorBase OpenReport()
        {
            SignIn(NewSettings("savesign"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            // The transactions earlier tests left go, and a spooler process still sending them (or starting) ends first, so
            // that the one the editor starts now sends into this test's archive.
            Assert.Equal(global::Infra.Status.SUCCESS, global::REPEDIT.Spooler.Instance.Init());
            foreach (string left in Directory.GetDirectories(global::REPEDIT.Spooler.Instance.RootPath))
                try { Directory.Delete(left, true); } catch (IOException) { }
            WaitForSpooler();
            new global::REPSTOR.ReportStorage().Init(global::REPUI.ReportStorageConfigurationImp.Instance); // on this test's archive, as in a fresh start
            global::REPEDIT.EditorBase app = StartModule();
            WLLib.WL_ContextManager.Session.CurrentStatus = "UNREAD";
            DictateSampleStudy();
            return app;
        }

        // The report's document in the editor component.
        static global::REPINFRA.IDocument Document(global::REPEDIT.EditorBase app)
        {
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            return ((global::REPINFRA.IEditor)typeof(global::REPEDIT.EditorBase).GetField("m_IEditor", flags).GetValue(app)).ActiveDocument;
        }

        /// <summary>
        /// The user types into the window's document: each key reaches the text box as the keyboard's message, a character as
        /// WM_CHAR, a backspace ('\b') as its WM_KEYDOWN (which the window previews first).
        /// </summary>
        internal static void Type(Control window, string text)
        {
            RichTextBox box = Find<RichTextBox>(window);
            var wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            foreach (char c in text)
                wndProc.Invoke(box, new object[] { c == '\b' ? Message.Create(box.Handle, 0x0100, (System.IntPtr)Keys.Back, System.IntPtr.Zero)
                    : Message.Create(box.Handle, 0x0102, (System.IntPtr)c, System.IntPtr.Zero) });
        }

        // The study's latest report (signedOnly: its latest signed one) holding the typed text, once the spooler process stored it.
        internal static global::REPSTOR.Report Sent(bool signedOnly)
        {
            var study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", StudyUid);
            global::REPSTOR.Report report = null;
            Pump(() => (report = Latest(global::REPSTOR.ReportStorage.Instance, study, signedOnly)) != null && report.TextData.ToString().Contains(Typed), 60);
            Assert.NotNull(report);
            Assert.Contains(Typed, report.TextData.ToString());
            return report;
        }

        // The editor protects the report and opens its fields; a report without fields is open as a whole, so the
        // text typed at its end (a backspace taking back a slip) is there. The save command spools it; the spooler
        // process runs the workflow's save transition, which stores the report with the text and its status unchanged.
        [Fact]
        public unsafe void SaveCommandStoresTheTypedReport()
        {
            global::REPEDIT.EditorBase app = OpenReport();
            try
            {
                global::REPINFRA.IDocument document = Document(app);
                document.SelectEnd();
                Type(app.editorForm, "Impression: " + Typed + "x\b");
                Assert.EndsWith("Impression: " + Typed, document.Text);
                fixed (char* cmd = "reporting.save")
                    Assert.True(REPMAIN_Proxy.__HandleCommand(cmd));
                Assert.Equal("UNREAD", Sent(false).GetTag("EVVINEX_STUDY_STATUS"));
            }
            finally { CloseModule(); }
        }

        // The viewer's workflow signs the session's typed report: the editor spools the sign (with the session's primary
        // study), the spooler process runs the workflow's sign transition, the report is stored signed, in the final
        // status, and the sign is kept among the signed ones for the editor's alerts.
        [Fact]
        public void SignTransitionStoresTheReportSigned()
        {
            global::REPEDIT.EditorBase app = OpenReport();
            string signedCopies = Path.Combine(global::REPEDIT.Spooler.Instance.SignedPath, StudyUid);
            if (Directory.Exists(signedCopies)) Directory.Delete(signedCopies, true);
            int contextId = -1;
            try
            {
                Document(app).SelectEnd();
                Type(app.editorForm, "Impression: " + Typed);
                global::Workflow.Workflow.Instance.RegisterContext(new global::REPEDIT.RepContextInstance(WLLib.WL_ContextManager.Session), ref contextId, true);
                var answer = AnswerSignPassword();
                bool pending = false;
                global::Workflow.Workflow.Instance.PerformSign(ref pending, null, contextId);
                answer.Dispose();
                global::REPSTOR.Report signed = Sent(true);
                Assert.Equal("FINAL", signed.GetTag("EVVINEX_STUDY_STATUS"));
                Assert.Equal("Final", signed.GetTag("TAMAR_REPORT_VERSION_STATUS")); // its own status, by the spooler's workflow
                Assert.Equal("radiologist", signed.SignedByID);
                // the spooler copies the sign (its meta data last) after it stored the report: waited for as long as the report
                Pump(() => Directory.Exists(signedCopies) && Directory.GetFiles(signedCopies, "meta_data.xml", SearchOption.AllDirectories).Length > 0, 60);
                Assert.True(Directory.Exists(signedCopies));
                Assert.Single(Directory.GetFiles(signedCopies, "meta_data.xml", SearchOption.AllDirectories));
            }
            finally
            {
                global::Workflow.Workflow.Instance.UnRegisterContext(contextId);
                CloseModule();
            }
        }

        // With a mandatory field in the report only the field takes typing, and the editor's step before the sign
        // (the workflow's PreSign) refuses while the field holds no text: it hands the viewer a cancel with the
        // missing fields' message. Typed into, the field lets the step resume the sign.
        [Fact]
        public void MandatoryFieldHoldsTheSignUntilTypedInto()
        {
            global::REPEDIT.EditorBase app = OpenReport();
            try
            {
                global::REPINFRA.IDocument document = Document(app);
                global::REPINFRA.IStructuredFieldProperties properties = document.StructuredFieldManager.CreateStructuredFieldProperties();
                properties.Name = "Impression";
                properties.ShouldBeFilled = properties.IsEmpty = true;
                document.SelectEnd();
                document.StructuredFieldManager.AddStructuredField(properties);
                string before = document.Text;
                document.SelectStart();
                Type(app.editorForm, "x");
                Assert.Equal(before, document.Text);

                global::WNDM.WNDM_UiEventArgs click = null;
                app.ProduceClickEvent += (s, e) => click = e;
                bool pending = false;
                app.PreSign(ref pending);
                Assert.Equal("workflow.cancel.transition", click.ToolID);
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_MISSING_MANDATORY_FIELDS"), click.UserData);

                document.StructuredFieldManager.GetStructuredFieldCollection()[0].SelectField();
                Type(app.editorForm, Typed);
                Assert.EndsWith(Typed, document.Text);
                using (AnswerSignPassword())
                {
                    app.PreSign(ref pending);
                    Pump(() => click.ToolID != "workflow.cancel.transition");
                }
                Assert.Equal("workflow.resume.transition", click.ToolID);
            }
            finally { CloseModule(); }
        }
    }
}
