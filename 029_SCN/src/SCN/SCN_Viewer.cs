using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infra;
using PMUI;
using REPMAIN;
using Talredex;
using XNODELib;

namespace SCN
{
    /// <summary>
    /// The native viewer's side of the SCN bridge. The viewer (absent) created the listeners,
    /// subscribed them to the managed windows and handled their calls; this class does that in
    /// its place: Attach subscribes the listeners, and every call they make reaches the events
    /// below, where the viewer's work happens (a Patient Manager Report command opens the report
    /// editor through OpenReportEditor).
    /// </summary>
    public static class SCN_Viewer
    {
        /// <summary>Patient Manager toolbar clicks that the PMA manager does not run itself.</summary>
        public static event Action<WNDM.WNDM_UiEventArgs> Click;

        /// <summary>Commands of the Patient Manager (report, order, selection, ...).</summary>
        public static event Action<REPINFRA.BaseEventArgs> Command;

        /// <summary>The other notifications of the listeners, by name ("pma.window_closing", "chat.alert_closed", ...).</summary>
        public static event Action<string, int> Notified;

        /// <summary>A shortcut key pressed the button it is bound to (SCN_ButtonPressImitation).</summary>
        public static event Action<int, bool, bool, bool> ButtonPress;

        /// <summary>A web message of the DP editor host form (SCN_DPEEventsProxy).</summary>
        public static event Action<DPEEventArgs> DPEditorMessage;

        /// <summary>
        /// Hand-off to 033_REPMAIN for a Report or Load command of the Patient Manager
        /// (OpenThroughRepMain unless replaced).
        /// </summary>
        public static Action<REPINFRA.BaseEventArgs> OpenReportEditor = OpenThroughRepMain;

        private static PMUI_Listener s_pmuiListener;
        private static PMUI_Manager s_manager;
        private static SCN_ShortcutListener s_shortcutListener;

        /// <summary>The study and patient fields that the viewer puts into the session's study message.</summary>
        private static readonly string[] s_studyTags = {
            "STUDY_INSTANCE_UID", "ACCESSION_NUMBER", "STUDY_DATE", "STUDY_TIME", "STUDY_DESCRIPTION", "MODALITIES_IN_STUDY",
            "BODY_PART_EXAMINED", "EVVINEX_STUDY_BODY_PART", "PATIENT_ID", "PATIENTS_NAME", "PATIENTS_BIRTH_DATE", "PATIENTS_SEX", "TAMAR_STUDY_HAS_REPORT" };

        /// <summary>The tools of the reporting window's ribbon (026 ReportingRibbon), registered in the handler model.</summary>
        private static readonly string[] s_reportingTools = {
            "reporting.save", "reporting.clear.report", "reporting.toggle.protection", "reporting.print.preview", "reporting.sign.immediate", "reporting.multiple.accessions",
            "reporting.default.template", "reporting.insert.template", "reporting.insert.macro", "reporting.add.template", "reporting.template.editor.form.run",
            "reporting.play", "reporting.rewind", "reporting.forward", "reporting.record", "reporting.stop",
            "reporting.tools.save.local", "reporting.load.local", "reporting.create.report.without.study", "reporting.failed.reports.monitor", "reporting.application.settings" };

        /// <summary>
        /// The viewer's workflow bar: the workflow tools that the module enables and updates (a tool's
        /// ".end" twin also goes back to the archive from a worklist) and the dictation tools.
        /// </summary>
        private static readonly string[] s_workflowTools = {
            "scn.sign", "scn.sign.end", "scn.direct.sign", "scn.preliminary.sign", "scn.preliminary.sign.end", "scn.confirm", "scn.confirm.end",
            "scn.transcribe", "scn.transcribe.end", "scn.direct.transcribe", "scn.done.transcribe", "scn.done.transcribe.end", "scn.close", "scn.close.end",
            "scn.dictate.toggle", "scn.load.and.dictate" };

        private static bool s_bReportingStarted;
        private static IOD_MsgWrapper s_sessionStudy;
        private static XNODE_INode s_sessionNode;
        private static WNDM.WNDM_DefaultBarModel s_workflowBar;
        private static RibbonContainer s_viewerRibbon;

        /// <summary>
        /// What the viewer does on a Report or Load command, where the module's licence allows: it starts the reporting module once
        /// (REPMAIN create, context, init) and opens the session on the command's study. A Load
        /// then moves the viewer to "study loaded" (the browser shows itself where configured to);
        /// a Report to "study selected", and dictates the study's report, or shows its reports where no editor dictates.
        /// </summary>
        public static unsafe void OpenThroughRepMain(REPINFRA.BaseEventArgs args)
        {
            ReportEventArgs report = args as ReportEventArgs;
            LoadStudyEventArgs load = args as LoadStudyEventArgs;
            XNODE_INode study = report != null ? report.StudyNode : load != null ? load.StudyNode : null;
            // The module runs only where its reports feature is licensed (VIEW_REPORT), as the viewer asked before it started or used it.
            if (study == null || !REPMAIN_Proxy.__IsFeatureAvailable())
            {
                return;
            }
            try
            {
                if (!s_bReportingStarted)
                {
                    // The viewer sets the object factory's user profile before it loads the modules.
                    CFGLib.CFG_CFGClass cfg = new CFGLib.CFG_CFGClass();
                    ObjectFactory.InitCFG(null, cfg.get_Properties("CurrApp"), cfg.get_Properties("CurrMachine"), cfg.get_Properties("CurrUser"), cfg.get_Properties("CurrGroup"));
                    // The session starts on the shared workflow engine, read from the session's workflow configuration.
                    try
                    {
                        Workflow.Workflow.Instance.Init(WLLib.WL_ContextManager.Session.WorkFlowPath, WLLib.WL_ContextManager.Session.CFGSubTree);
                    }
                    catch (Workflow.WorkflowException ex)
                    {
                        Log.Error(PackageID.REPMAIN, "The workflow engine failed to initialise", ex);
                    }
                    REPMAIN_Proxy.__CreateInstance();
                    REPMAIN_Proxy.__CreateContext();
                    REPMAIN_Proxy.__Init(false);
                    SetBarModels();
                    // The viewer's session context is the workflow's default context; the module's clicks come up to the viewer.
                    REPCORE.SessionContextWrapper.CreateWrapper(WLLib.WL_ContextManager.Session).RegisterContext(Workflow.Workflow.Instance, true);
                    // The status that a transition commits on the session goes to the patient model.
                    WLLib.WL_ContextManager.Session.Committed -= StatusCommitted;
                    WLLib.WL_ContextManager.Session.Committed += StatusCommitted;
                    if (RepMain.Instance.EditorApplication != null)
                    {
                        RepMain.Instance.EditorApplication.ProduceClickEvent += ReportingClick;
                    }
                    s_bReportingStarted = true;
                }
                // While the module holds a document, a Report shows it again where it is the study's; for another study the
                // viewer first closes it through the workflow (the editor stores it; an unsigned addendum it cancels, storing
                // nothing), and opens the study once it is closed.
                if (report != null && REPMAIN_Proxy.EditMode != REPMAIN_Proxy.enEditorMode.EM_NONE)
                {
                    if (s_sessionNode != null && s_sessionNode.get_Field("STUDY_INSTANCE_UID", -1) == study.get_Field("STUDY_INSTANCE_UID", -1))
                    {
                        REPMAIN_Proxy.__RestoreEditor();
                        REPMAIN_Proxy.__FocusEditor();
                        return;
                    }
                    Perform(REPMAIN_Proxy.EditMode == REPMAIN_Proxy.enEditorMode.EM_ADDENDUM ? TransitionID.CANCEL_TRNS : TransitionID.CLOSE_TRNS, SessionContextId());
                    if (REPMAIN_Proxy.EditMode != REPMAIN_Proxy.enEditorMode.EM_NONE)
                    {
                        return;
                    }
                }
                OpenSession(study);
                // The session's study is loaded (Load) or selected without its images (Report: the editor offers to load it).
                new WLLib.WL_UIStates().SetState(load != null ? WLLib.WL_ApplicationState.WL_APP_STUDY_LOADED : WLLib.WL_ApplicationState.WL_APP_STUDY_SELECTED);
                if (load != null)
                {
                    return;
                }
                // The editor first checks the session's context and offers to recover unsaved work; where it refuses, no report opens.
                if (RepMain.Instance.EditorApplication != null && !REPMAIN_Proxy.__HandleRecovery())
                {
                    return;
                }
                // Dictating a report needs the module's authorisation (DIAGNOSER); without it the study's reports show.
                bool bIsAsync = false;
                if (!REPMAIN_Proxy.__IsFeatureAuthorized() || REPMAIN_Proxy.__DictateReport(&bIsAsync) != (int)Status.SUCCESS)
                {
                    REPMAIN_Proxy.__ShowReports(0);
                }
                else
                {
                    // A Patient Manager session, not a worklist's; its workflow tools are on while the editor holds a report (not where it shows a signed study's reports).
                    REPMAIN_Proxy.__UpdateWorkflowButtons(REPMAIN_Proxy.EditMode != REPMAIN_Proxy.enEditorMode.EM_NONE, false);
                }
                REPMAIN_Proxy.__UpdateDictationButtons(true); // the dictate toggle while the editor holds a report, else the drop-down
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPMAIN, "The report command failed", ex);
            }
        }

        /// <summary>
        /// Hands the reporting module the viewer's handler, root and workflow bar models, each in
        /// a native wrapper holding the model's GC handle 8 bytes in (the handles stay allocated).
        /// </summary>
        private static unsafe void SetBarModels()
        {
            long* wrappers = stackalloc long[6];
            WNDM.WNDM_DefaultBarModel handler = new WNDM.WNDM_DefaultBarModel("reporting");
            s_workflowBar = new WNDM.WNDM_DefaultBarModel("reporting.workflow");
            WNDM.WNDM_AggregateBarModel root = new WNDM.WNDM_AggregateBarModel("reporting.root"); // the window's bars show the handler's and the workflow's tools
            root.AddBarModel(handler);
            root.AddBarModel(s_workflowBar);
            // The handler model holds the reporting window's ribbon tools, which the module enables and handles.
            foreach (string tool in s_reportingTools) handler.RegisterPushButton(tool);
            // The viewer's workflow bar holds the workflow tools, which the module enables and the viewer handles (ReportingClick).
            foreach (string tool in s_workflowTools) s_workflowBar.RegisterPushButton(tool);
            s_workflowBar.RegisterDropDownButton("scn.dictate.dropdownbase");
            s_workflowBar.RegisterDropDownItemButton("scn.dictate.dropdownitem", "scn.dictate.dropdownbase");
            WNDM.WNDM_IBarModel[] models = { handler, root, s_workflowBar };
            for (int i = 0; i < 3; i++)
            {
                GCHandle handle = GCHandle.Alloc(models[i]);
                *(int*)((byte*)(wrappers + 2 * i) + 8) = (int)GCHandle.ToIntPtr(handle);
            }
            REPMAIN_Proxy.__SetBarModels((WNDM_BarModelWrapper*)wrappers, (WNDM_BarModelWrapper*)(wrappers + 2), (WNDM_BarModelWrapper*)(wrappers + 4));
            ShowWorkflowBar(root);
        }

        /// <summary>
        /// Shows the viewer's ribbon (034 RibbonContainer), bound to the handler's and the workflow's
        /// models: the module shows its tab there (reporting.tab), whose scene bar holds the workflow
        /// tools (confirm, whose drop-down signs, signs as preliminary and transcribes, and dictate);
        /// its clicks come to ReportingClick.
        /// </summary>
        private static void ShowWorkflowBar(WNDM.WNDM_IBarModel model)
        {
            if (s_viewerRibbon == null || s_viewerRibbon.IsDisposed)
            {
                s_viewerRibbon = new RibbonContainer(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM, UPLib.GRAPHIC_CONTEXT_TYPE.GCT_PANEL, new Dictionary<string, string>());
                s_viewerRibbon.ElementsContainer.Click += ReportingClick;
                Form viewer = new Form();
                viewer.Text = s_viewerRibbon.Text;
                viewer.ClientSize = s_viewerRibbon.Size;
                viewer.StartPosition = FormStartPosition.Manual; // below the other windows, as the viewer's ribbon was
                viewer.Location = new System.Drawing.Point(0, Screen.PrimaryScreen.WorkingArea.Bottom - viewer.Height);
                s_viewerRibbon.Dock = DockStyle.Fill;
                viewer.Controls.Add(s_viewerRibbon);
                viewer.Show();
            }
            s_viewerRibbon.BarModel = model;
        }

        /// <summary>
        /// A click of the viewer's workflow bar, or one that the reporting module passes up to the
        /// viewer: a workflow tool, where the bar has it enabled, runs its transition on the session
        /// (a ".end" twin the same; confirm the one the module allows), a dictation tool, where the module
        /// authorises dictating (DIAGNOSER), toggles the editor or dictates; the module's own commands
        /// (reporting.*) go back to its handler.
        /// </summary>
        private static unsafe void ReportingClick(object source, WNDM.WNDM_UiEventArgs e)
        {
            if (e.ToolID != null && e.ToolID.StartsWith("reporting.", StringComparison.Ordinal))
            {
                RepMain.Instance.HandleCommand(e.ToolID); // the module's own bar commands go back to its handler
                return;
            }
            if (e.ToolID == null || s_workflowBar[e.ToolID] == null || !s_workflowBar.GetEnabled(e.ToolID))
            {
                return;
            }
            int contextId = SessionContextId();
            bool bIsAsync = false;
            switch (e.ToolID.EndsWith(".end", StringComparison.Ordinal) ? e.ToolID.Substring(0, e.ToolID.Length - 4) : e.ToolID)
            {
                case "scn.sign": case "scn.direct.sign": Perform(TransitionID.SIGN_TRNS, contextId); break;
                case "scn.preliminary.sign": Perform(TransitionID.PRELIMINARY_SIGN_TRNS, contextId); break;
                case "scn.confirm": Perform(REPMAIN_Proxy.__GetAllowedWorkflowOperation(contextId), contextId); break;
                case "scn.transcribe": case "scn.direct.transcribe": Perform(TransitionID.TRANSCRIBE_TRNS, contextId); break;
                case "scn.done.transcribe": Perform(TransitionID.DONETRANSCRIBE_TRNS, contextId); break;
                case "scn.close": Perform(TransitionID.CLOSE_TRNS, contextId); break;
                case "scn.dictate.toggle": if (REPMAIN_Proxy.__IsFeatureAuthorized()) REPMAIN_Proxy.__ToggleEditor(); break;
                default: if (REPMAIN_Proxy.__IsFeatureAuthorized()) REPMAIN_Proxy.__DictateReport(&bIsAsync); break; // the dictate drop-down, load and dictate
            }
        }

        /// <summary>The id of the viewer's session context (-1 where it is none).</summary>
        private static int SessionContextId()
        {
            int contextId;
            return int.TryParse(WLLib.WL_ContextManager.Session.ID, out contextId) ? contextId : -1;
        }

        /// <summary>Runs the workflow's call for the transition on the context; a refused or failed transition is logged.</summary>
        private static void Perform(TransitionID transition, int contextId)
        {
            bool bPending = false;
            try
            {
                // What the engine's Perform* calls do: the transition, a save with alwaysCommit.
                Workflow.Workflow.Instance.PerformTransition(transition, ref bPending, null, contextId, transition == TransitionID.SAVE_TRNS);
            }
            catch (Workflow.WorkflowException ex)
            {
                Log.Error(PackageID.REPMAIN, "The workflow transition " + transition + " failed", ex);
            }
        }

        /// <summary>
        /// Makes the study the session's primary study, as a study message with its patient's fields,
        /// in the workflow status whose display name the study's status is.
        /// </summary>
        private static void OpenSession(XNODE_INode study)
        {
            IOD_MsgWrapper msg = StudyMessage(study);
            // The study's workitem is that of the session's linked group that holds it.
            msg.SetTag("TAMAR_WORKITEM_ID", WLLib.WL_ContextManager.Session.WorkitemOf(msg.GetTag("STUDY_INSTANCE_UID")));
            // The viewer's archive knows every study of the patient, as the PACS does: it gets a procedure of each that it lacks.
            REP_Remote.REP_RemoteManager archive = new REP_Remote.REP_RemoteManager();
            for (int i = 0; i < study.Parent.NoChildNodes; i++)
            {
                XNODE_INode other = study.Parent.get_ChildNode(i);
                string uid = other.get_Field("STUDY_INSTANCE_UID", -1);
                if (other.Type == XNODE_NodeType.XNODE_NT_STUDY && !archive.HasProcedure(uid))
                {
                    IOD_MsgWrapper.Serialize(StudyMessage(other), archive.ProcedureFile(uid), false);
                }
            }
            // The viewer's archive marks the study as having a report once one is stored for it.
            if (archive.ReportFiles(msg.GetTag("STUDY_INSTANCE_UID")).Count > 0)
            {
                msg.SetTag("TAMAR_STUDY_HAS_REPORT", "Y");
            }
            unsafe
            {
                WLLib.WL_ContextManager.Session.SetPrimaryStudy(msg.GetTag("STUDY_INSTANCE_UID"), new IntPtr(msg.GetMsg()),
                    Workflow.Workflow.Instance.GetStateName(study.get_Field("EVVINEX_STUDY_STATUS", -1)));
            }
            if (s_sessionStudy != null)
            {
                s_sessionStudy.Dispose();
            }
            s_sessionStudy = msg;
            s_sessionNode = study;
        }

        /// <summary>The study's message: its study and patient fields in the patient model.</summary>
        private static IOD_MsgWrapper StudyMessage(XNODE_INode study)
        {
            IOD_MsgWrapper msg = new IOD_MsgWrapper();
            foreach (string tag in s_studyTags)
            {
                // The patient model shows the study's date and time in display form; the message holds them in DICOM form (yyyyMMdd, HHmmss).
                string value = study.get_Field(tag, -1);
                msg.SetTag(tag, tag == "STUDY_DATE" || tag == "STUDY_TIME" ? value.Replace("-", "").Replace(":", "") : value);
            }
            return msg;
        }

        /// <summary>
        /// The viewer writes the status committed on the session to its patient model: the session
        /// study's status field, and those of the studies linked with it, take the status's display name,
        /// and the Patient Manager's list, bound to the model, shows it.
        /// </summary>
        private static void StatusCommitted(WLLib.WL_SessionContext session)
        {
            XNODE_Node study = s_sessionNode as XNODE_Node;
            if (study != null && study.get_Field("STUDY_INSTANCE_UID", -1) == session.PrimaryStudyUID)
            {
                for (int i = 0; i < study.Parent.NoChildNodes; i++)
                {
                    XNODE_Node linked = (XNODE_Node)study.Parent.get_ChildNode(i);
                    if (linked == study || session.LinkedStudyUIDs.Contains(linked.get_Field("STUDY_INSTANCE_UID", -1)))
                    {
                        linked.set_Field("EVVINEX_STUDY_STATUS", Workflow.Workflow.Instance.GetDisplayName(session.CurrentStatus));
                    }
                }
            }
        }

        /// <summary>
        /// Creates the Patient Manager's listener and the shortcut listener and subscribes them,
        /// as the native viewer did on start, and takes the scene's popup clicks. The listener
        /// follows the manager last attached; a second call for the same manager returns it.
        /// </summary>
        public static unsafe PMUI_Listener Attach(PMUI_Manager manager)
        {
            if (s_manager == manager)
            {
                return s_pmuiListener;
            }
            PMUI_Listener listener = s_pmuiListener ?? new PMUI_Listener();
            manager.Click += listener.Click;
            manager.ProduceCommand += listener.ProduceCommand;
            manager.WindowClosing += listener.WindowClosing;
            manager.ShowStripView += listener.ShowStripView;
            manager.DetachStripViews += listener.DetachStripViews;
            manager.HideSeriesGroupView += listener.HideSeriesGroupView;
            manager.ShowSeriesGroupView += listener.ShowSeriesGroupView;
            if (s_pmuiListener == null && Wnd_UiServices.Instance.SharedPopupUserControl != null)
            {
                Wnd_UiServices.Instance.SharedPopupUserControl.ElementsContainer.Click += PopupClick;
            }
            s_pmuiListener = listener;
            s_manager = manager;
            AttachShortcuts();
            ArchivedStatuses(manager.ModelManager);
            return listener;
        }

        /// <summary>
        /// The viewer's patient model holds a study's status as the archive does: where the archive holds reports
        /// of the study, the status of its latest stored report that is not an addendum (an addendum leaves the study
        /// in its signed report's status; the list and the sessions read it there).
        /// </summary>
        private static void ArchivedStatuses(PM.PM_BaseNodeBindingWrapper model)
        {
            REP_Remote.REP_RemoteManager archive = new REP_Remote.REP_RemoteManager();
            foreach (PM.PM_BaseNodeBindingWrapper patient in model)
            {
                foreach (PM.PM_BaseNodeBindingWrapper study in patient)
                {
                    List<string> reports = archive.ReportFiles(study.GetField("STUDY_INSTANCE_UID", -1));
                    for (int i = reports.Count - 1; i >= 0; i--)
                    {
                        using (IOD_MsgWrapper report = IOD_MsgWrapper.Deserialize(reports[i], false))
                        {
                            if (report == null || report.GetTag("TAMAR_REPORT_ADDENDUM_TEXT_DATA").Length > 0)
                            {
                                continue;
                            }
                            if (report.GetTag("TAMAR_REPORT_VERSION_STATUS").Length > 0)
                            {
                                ((XNODE_Node)study.XNode).set_Field("EVVINEX_STUDY_STATUS", report.GetTag("TAMAR_REPORT_VERSION_STATUS"));
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A click in a popup of the scene: the studies grid's query goes back to the Patient
        /// Manager as its other commands do; its loads (with key images or significant series
        /// where asked) load the selected study as the Load command does.
        /// </summary>
        private static void PopupClick(object source, WNDM.WNDM_UiEventArgs e)
        {
            if (e.ToolID == "pmui.studypopup.query")
            {
                PmaClick(e.ToolID, e.MonitorID, e.UserData, e.KeyboardStatus, e.ButtonStatus);
            }
            else if (e.ToolID != null && e.ToolID.StartsWith("pmui.studypopup.load", StringComparison.Ordinal))
            {
                PmaCommand(new LoadStudyEventArgs(s_manager.get_SelectedStudy(), e.ToolID == "pmui.studypopup.loadkeyimage" ? 1 : 0,
                    e.ToolID == "pmui.studypopup.loadsignificant" ? 1 : 0));
            }
        }

        /// <summary>
        /// Subscribes the shortcut listener to the shortcut manager once: a shortcut key then
        /// presses its button in the viewer (ButtonPress).
        /// </summary>
        public static unsafe void AttachShortcuts()
        {
            if (s_shortcutListener != null)
            {
                return;
            }
            // The press imitation lives as long as the program, as the viewer's did.
            s_shortcutListener = new SCN_ShortcutListener((SCN_ButtonPressImitation*)Module1.@new(4u));
            Wnd_ShortcutManager.Instance.ShortcutEvent += new ShortcutEventDelegate(s_shortcutListener.ShortcutEventListener);
        }

        internal static void PmaClick(string toolID, int monitorID, string userData, int keyboardStatus, int buttonStatus)
        {
            Action<WNDM.WNDM_UiEventArgs> handler = Click;
            if (handler != null)
            {
                WNDM.WNDM_UiEventArgs e = new WNDM.WNDM_UiEventArgs();
                e.ToolID = toolID;
                e.MonitorID = monitorID;
                e.UserData = userData;
                e.KeyboardStatus = keyboardStatus;
                e.ButtonStatus = buttonStatus;
                handler(e);
            }
        }

        internal static void PmaCommand(REPINFRA.BaseEventArgs args)
        {
            if ((args is ReportEventArgs || args is LoadStudyEventArgs) && OpenReportEditor != null)
            {
                OpenReportEditor(args);
            }
            Action<REPINFRA.BaseEventArgs> handler = Command;
            if (handler != null)
            {
                handler(args);
            }
        }

        internal static void Notify(string name, int value)
        {
            Action<string, int> handler = Notified;
            if (handler != null)
            {
                handler(name, value);
            }
        }

        internal static void RaiseDPEditorMessage(DPEEventArgs dea)
        {
            Action<DPEEventArgs> handler = DPEditorMessage;
            if (handler != null)
            {
                handler(dea);
            }
        }

        internal static void RaiseButtonPress(int keyCode, bool bShiftPressed, bool bCtrlPressed, bool bAltPressed)
        {
            Action<int, bool, bool, bool> handler = ButtonPress;
            if (handler != null)
            {
                handler(keyCode, bShiftPressed, bCtrlPressed, bAltPressed);
            }
        }
    }
}
