using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CFGLib;
using COMMON;
using DevComponents.DotNetBar;
using DevExpress.XtraGrid.Views.Grid;
using PMUI;
using Talredex;
using WNDM;
using Xunit;

namespace Tests.PMUI
{
    // The Patient Manager's jobs, each run from the program's start over a copy of the settings
    // (the layout manager and the window write back to the configuration store).
    [Collection("CFG store")]
    public class WindowJobTests : IDisposable
    {
        PMUI_Manager m_pManager;
        Common_BaseMainForm m_pForm;

        void Start(string sData)
        {
            m_pManager = ProgramStart.Start(SettingsCopy.NewSettings("pmui"), sData, "rad1");
            m_pForm = Application.OpenForms.OfType<Common_BaseMainForm>().Last();
            // The viewer hands the window's commands back; where its bridge (029) is not in the
            // test build, the hand-back is made here and the start's selection of the primary study again.
            if (typeof(Common_ManagerViews).GetField("ProduceCommand", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(m_pManager) == null)
            {
                m_pManager.ProduceCommand += m_pManager.HandleCommand;
                GridView rows = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).MainView;
                rows.ClearSelection();
                rows.SelectRow(0);
            }
        }

        public void Dispose()
        {
            m_pManager.CloseSession();
            m_pForm.Dispose();
            Directory.Delete(Path.GetDirectoryName(CFG_Store.SettingsFolder), true); // the copy's root
        }

        // Print menu: opening the drop-down asks the host for the print state; an item of the menu
        // then reaches the host through the command event.
        [Fact]
        public void PrintMenu_ItemClick_ReachesTheHost()
        {
            Start(ProgramStart.Sample);
            m_pManager.PrinterExists = true;
            pmui_ItemPanel panel = SettingsCopy.Find<pmui_ItemPanel>(m_pForm);
            WNDM_DefaultBarModel bar = (WNDM_DefaultBarModel)panel.BarModel;
            // The viewer registers the tools of the window in its bar model.
            foreach (string sTool in new[] { "pmui.print", "pmui.print.group", "pmui.print.group.immediately", "pmui.print.study", "pmui.print.study.immediately" })
                bar.RegisterPushButton(sTool);
            string sToolID = null;
            m_pManager.Click += e => sToolID = e.ToolID;

            ButtonItem print = (ButtonItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.print");
            print.Popup(0, 0);
            ButtonItem study = print.SubItems.Cast<BaseItem>().OfType<ButtonItem>().Single(b => (string)b.Tag == "pmui.print.study");
            Assert.True(study.Enabled && study.Visible);
            study.RaiseClick();
            Assert.Equal("pmui.print.study", sToolID);
        }

        // Layout toggle: the host's "pmui.layout" steps through the configured toggle layouts.
        [Fact]
        public void LayoutCommand_TogglesBetweenTheConfiguredLayouts()
        {
            Start(ProgramStart.Sample);
            Control list = SettingsCopy.Find<PMUI_StudiesListView>(m_pForm);
            Assert.Equal("horizontal_list_view", m_pForm.LayoutManager.CurrentLayout);

            m_pManager.HandleCommand("pmui.layout");
            Assert.Equal("vertical_list_view", m_pForm.LayoutManager.CurrentLayout);
            Assert.Equal(DockStyle.Left, list.Parent.Dock);

            m_pManager.HandleCommand("pmui.layout");
            Assert.Equal("horizontal_list_view", m_pForm.LayoutManager.CurrentLayout);
        }

        // Strip mode: a strip per monitor, one tab per study (newest first), sharing one selection;
        // leaving the strip restores the window.
        [Fact]
        public void StripMode_ShowsTheStudiesOnEachMonitorsStrip()
        {
            Start(ProgramStart.Sample);
            m_pManager.CreateStripViews(2);
            m_pManager.StartStripSession();
            Common_BaseView series = SettingsCopy.Find<PMUI_StudiesListView>(m_pForm);
            Assert.True(series.InNewStripView);
            for (int i = 0; i < 2; i++)
            {
                DevComponents.DotNetBar.TabControl tabs = SettingsCopy.Find<DevComponents.DotNetBar.TabControl>(m_pManager.GetStudiesStripView(i));
                Assert.Equal(3, tabs.Tabs.Count);
                Assert.EndsWith("\nNo Study", tabs.Tabs[0].Text);
                Assert.EndsWith("\nCHEST", tabs.Tabs[2].Text);
                Assert.Equal(0, m_pManager.GetStudiesStripView(i) is PMUI_StStudiesStripView s ? s.GetSelectedStudy : -1);
            }
            Assert.Null(m_pManager.GetStudiesStripView(2));

            // A study inserted before the others gets its own tab, and the others move on by one.
            PMUI_StStudiesStripView strip = (PMUI_StStudiesStripView)m_pManager.GetStudiesStripView(0);
            global::PM.PM_BaseNodeBindingWrapper studies = (global::PM.PM_BaseNodeBindingWrapper)typeof(PMUI_StStudiesStripView).GetField("m_pNode", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(strip);
            studies.Insert(0, new global::PM.PM_BaseNodeBindingWrapper(studies[2].XNode));
            Assert.Equal(new[] { 0, 1, 2, 3 }, SettingsCopy.Find<DevComponents.DotNetBar.TabControl>(strip).Tabs.Cast<TabItem>().Select(t => Convert.ToInt32(t.ItemData)).OrderBy(n => n));

            m_pManager.HidePMAStripView();
            Assert.False(series.InNewStripView);

            // A disposed strip no longer follows the studies.
            DevComponents.DotNetBar.TabControl other = SettingsCopy.Find<DevComponents.DotNetBar.TabControl>(m_pManager.GetStudiesStripView(1));
            m_pManager.GetStudiesStripView(1).Dispose();
            int nTabs = other.Tabs.Count;
            studies.RemoveAt(0);
            Assert.Equal(nTabs, other.Tabs.Count);
        }

        // Mini monitors: the sketch shows a control per desktop, as wide as their monitor columns.
        [Fact]
        public void MiniMonitors_SketchTheDesktopsOfTheModel()
        {
            Start(ProgramStart.Sample);
            // The viewer's model: desktops of 2 and 1 monitors, a screen area on each monitor.
            LM2_MSModelRoot model = new LM2_MSModelRoot();
            model.Init(2, 2, 1);
            foreach (int nMonitors in new[] { 2, 1 })
            {
                WNDM_MSModelBaseContainer desk = model.CreateChild(nMonitors, (sbyte)'a');
                for (int i = 0; i < nMonitors; i++)
                {
                    WNDM_MSModelMonitor mon = new WNDM_MSModelMonitor();
                    mon.Init(1);
                    mon.AddChild(mon.CreateChild(null));
                    desk.AddChild(mon);
                }
                model.AddChild(desk);
            }
            m_pManager.MonitorSkecthesModel = model;

            WND_MSMainCtl sketch = SettingsCopy.Find<WND_MSMainCtl>(SettingsCopy.Find<PMUI_MiniMonitorsView>(m_pForm));
            Assert.Equal(2, sketch.Controls.OfType<WND_MSDesktopCtl>().Count());
            Assert.Equal(750, sketch.Width);
        }

        static void Raise(Control c, string sMethod, EventArgs e)
        {
            typeof(Control).GetMethod(sMethod, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        // Studies list: a double-click loads the selected study (the loaded primary study is not
        // loaded again); a double-click on a series group's thumbnail shows that group.
        [Fact]
        public void DoubleClicks_LoadTheStudy_AndTheSeriesGroup()
        {
            Start(ProgramStart.Sample);
            System.Collections.Generic.List<global::REPINFRA.BaseEventArgs> cmds = new System.Collections.Generic.List<global::REPINFRA.BaseEventArgs>();
            m_pManager.ProduceCommand += e => cmds.Add(e);

            DevExpress.XtraGrid.GridControl grid = SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm));
            Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 50, 60, 0));
            Assert.Empty(cmds.OfType<LoadStudyEventArgs>());
            GridView rows = (GridView)grid.MainView;
            rows.ClearSelection();
            rows.SelectRow(1);
            // The viewer's hand-off of a load to the reporting module (029) is not this job's.
            System.Reflection.FieldInfo handOff = Type.GetType("SCN.SCN_Viewer, SCN")?.GetField("OpenReportEditor");
            object saved = handOff?.GetValue(null);
            handOff?.SetValue(null, null);
            try
            {
                Raise(grid, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 50, 60, 0));
            }
            finally
            {
                handOff?.SetValue(null, saved);
            }
            LoadStudyEventArgs load = cmds.OfType<LoadStudyEventArgs>().Single();
            Assert.Equal("pmui.load", load.cmdId);

            PMUI_SeriesGroupIconUnit unit = SettingsCopy.Find<PMUI_SeriesGroupIconUnit>(m_pForm);
            MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
            Raise(unit, "OnMouseDown", press);
            Raise(unit, "OnMouseUp", press);
            Raise(unit, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("pmui.load.series", cmds.OfType<LoadSeriesEventArgs>().Single().cmdId);
        }

        // Study header: after a change of the study's data (its status), a double-click on the header of
        // a partially loaded study asks for its load once.
        [Fact]
        public void StudyHeader_DoubleClick_LoadsThePartiallyLoadedStudyOnce()
        {
            Start(ProgramStart.Sample);
            System.Collections.Generic.List<global::REPINFRA.BaseEventArgs> cmds = new System.Collections.Generic.List<global::REPINFRA.BaseEventArgs>();
            m_pManager.ProduceCommand += e => cmds.Add(e);
            SettingsCopy.Find<DevComponents.DotNetBar.TabControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).SelectedTabIndex = 1;
            PMUI_StudyContentCtl study = SettingsCopy.Find<PMUI_StudyContentCtl>(m_pForm);
            Assert.Equal("ACC2001", study.AccessibleName);
            ((XNODELib.XNODE_Node)study.Node.XNode).set_Field("EVVINEX_STUDY_STATUS", "Read");
            Raise(SettingsCopy.Find<pmui_StudyItemPanel>(study).ItemPanel, "OnDoubleClick", EventArgs.Empty);
            Assert.Single(cmds.OfType<LoadStudyEventArgs>());
        }

        // Studies list: a click on a row chooses its study, the row focused at start too after another was chosen.
        [Fact]
        public void StudiesList_ClickOnARow_ChoosesItsStudy()
        {
            Start(ProgramStart.Sample);
            DataGridView rows = SettingsCopy.Find<DataGridView>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm));
            foreach (int nRow in new[] { 1, 0 })
            {
                var at = rows.GetRowDisplayRectangle(nRow, true);
                MouseEventArgs press = new MouseEventArgs(MouseButtons.Left, 1, at.X + 60, at.Y + at.Height / 2, 0);
                Raise(rows, "OnMouseDown", press);
                Raise(rows, "OnMouseUp", press);
                Assert.Equal(nRow == 1 ? "ACC1002" : "ACC1001", m_pManager.get_SelectedStudy().get_Field("ACCESSION_NUMBER", -1));
            }
        }

        // Studies list: a right-click on a row other than the chosen one chooses its study, so its popup acts on that study.
        [Fact]
        public void StudiesList_RightClickOnAnotherRow_ChoosesItsStudy()
        {
            Start(ProgramStart.Sample);
            DataGridView rows = SettingsCopy.Find<DataGridView>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm));
            foreach (MouseButtons button in new[] { MouseButtons.Left, MouseButtons.Right })
            {
                var at = rows.GetRowDisplayRectangle(button == MouseButtons.Left ? 1 : 0, true);
                Raise(rows, "OnMouseDown", new MouseEventArgs(button, 1, at.X + 60, at.Y + at.Height / 2, 0));
            }
            Wnd_UiServices.Instance.OpenedFloatingPopup?.ClosePopup();
            Assert.Equal("ACC1001", m_pManager.get_SelectedStudy().get_Field("ACCESSION_NUMBER", -1));
        }

        // Toolbar: the mouse resting on a button (its art a blank placeholder) shows its tooltip.
        [Fact]
        public void Toolbar_HoveredButton_ShowsItsTooltip()
        {
            Start(ProgramStart.Sample);
            pmui_ItemPanel panel = SettingsCopy.Find<pmui_ItemPanel>(m_pForm);
            string sShown = null;
            panel.m_userControlSuperTooltip.BeforeTooltipDisplay += (s, e) => sShown = e.TooltipInfo.HeaderText;
            panel.SyncUI(); // as the program's start does when the message loop goes idle
            BaseItem layout = (BaseItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.layout");
            Control view = (Control)typeof(BaseItem).GetField("m_View", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(layout);
            Raise(view, "OnMouseEnter", EventArgs.Empty);
            for (DateTime end = DateTime.Now.AddSeconds(5); sShown == null && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            Assert.Equal("Layout", sShown);
        }

        // View types and Icon size: a click on the button (not only on its expand edge) opens its menu.
        [Fact]
        public void ViewTypesAndIconSize_Click_OpensTheirMenus()
        {
            Start(ProgramStart.Sample);
            pmui_ItemPanel panel = SettingsCopy.Find<pmui_ItemPanel>(m_pForm);
            panel.SyncUI(); // as the program's start does when the message loop goes idle
            foreach (string sTool in new[] { "pmui.viewtypes", "pmui.icon.size" })
            {
                ButtonItem button = (ButtonItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer(sTool);
                Control view = (Control)typeof(BaseItem).GetField("m_View", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(button);
                Raise(view, "OnClick", EventArgs.Empty);
                Assert.True(button.Expanded, sTool);
                button.Expanded = false;
            }
        }

        // Filter: the host's filter command filters the studies by the primary study's modality;
        // "all studies" clears the filter.
        [Fact]
        public void FilterCommand_FiltersByThePrimaryStudy()
        {
            Start(ProgramStart.Sample);
            GridView grid = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).MainView;
            m_pManager.HandleCommand("pmui.filter.modality");
            Assert.Equal("[MODALITIES_IN_STUDY] Like '%CT%'", grid.ActiveFilterString);
            m_pManager.HandleCommand("pmui.filter.all_studies");
            Assert.Equal("", grid.ActiveFilterString);
        }

        // Filter: the same body part shows the patient's studies of the primary study's body part
        // (both chest studies) and hides the others (the head order).
        [Fact]
        public void BodyPartFilter_ShowsThePatientsStudiesOfTheSameBodyPart()
        {
            Start(ProgramStart.Sample);
            GridView grid = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).MainView;
            m_pManager.HandleCommand("pmui.filter.body_part");
            Assert.Equal(new[] { "ACC1001", "ACC1002" }, Enumerable.Range(0, grid.DataRowCount).Select(r => grid.GetRowCellDisplayText(r, "ACCESSION_NUMBER")).OrderBy(a => a));
        }

        // Body part filter: a primary study with no body part synonym keeps only the studies of its body part.
        [Fact]
        public void BodyPartFilter_WithoutSynonym_ShowsOnlyTheSameBodyPart()
        {
            string sData = Path.Combine(Path.GetTempPath(), "pmui-bodypart-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(sData, "<patients><patient PATIENTS_NAME='Doe^Jane'>" +
                "<study primary='1' ACCESSION_NUMBER='ACC1' STUDY_DATE='2024-03-12' MODALITIES_IN_STUDY='CT' BODY_PART_EXAMINED='CHEST' TAMAR_STUDY_BODY_PART='CHEST'/>" +
                "<study ACCESSION_NUMBER='ACC2' STUDY_DATE='2023-01-05' MODALITIES_IN_STUDY='CT' BODY_PART_EXAMINED='HEAD' TAMAR_STUDY_BODY_PART='HEAD'/></patient></patients>");
            try
            {
                Start(sData);
                GridView grid = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).MainView;
                m_pManager.HandleCommand("pmui.filter.body_part");
                Assert.Equal(new[] { "ACC1" }, Enumerable.Range(0, grid.DataRowCount).Select(r => grid.GetRowCellDisplayText(r, "ACCESSION_NUMBER")));
            }
            finally
            {
                File.Delete(sData);
            }
        }

        // Patient switch: the study controls of the patient shown before leave their study nodes, so
        // a study explored again after the switch back (the order ACC1003, which has no series) reaches
        // only its new control.
        [Fact]
        public void PatientSwitch_StudyExploredAgainReachesItsNewControl()
        {
            Start(ProgramStart.Sample);
            PMUI_StudiesListView list = SettingsCopy.Find<PMUI_StudiesListView>(m_pForm);
            GridView rows = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(list).MainView;
            DevComponents.DotNetBar.TabControl tabs = SettingsCopy.Find<DevComponents.DotNetBar.TabControl>(list);
            rows.ClearSelection();
            rows.SelectRow(2);
            tabs.SelectedTabIndex = 1;
            tabs.SelectedTabIndex = 0;
            rows.ClearSelection();
            rows.SelectRow(2);
            Assert.Equal("ACC1003", m_pManager.get_SelectedStudy().get_Field("ACCESSION_NUMBER", -1));
        }

        // A patient without studies: no study is selected, so none is the selected study.
        [Fact]
        public void PatientWithoutStudies_HasNoSelectedStudy()
        {
            string sData = Path.Combine(Path.GetTempPath(), "pmui-empty-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(sData, "<patients><patient PATIENTS_NAME='Doe^Jane'/></patients>");
            try
            {
                Start(sData);
                Assert.Null(m_pManager.get_SelectedStudy());
            }
            finally
            {
                File.Delete(sData);
            }
        }

        // Studies list: an order without a study shows the no-study text in its modality cell.
        [Fact]
        public void StudiesList_OrderRow_ShowsNoStudy()
        {
            string sData = Path.Combine(Path.GetTempPath(), "pmui-order-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(sData, "<patients><patient PATIENTS_NAME='Doe^Jane'>" +
                "<study primary='1' STUDY_DATE='2024-03-12' STUDY_DATE_AND_TIME='2024-03-12 09:30:15' MODALITIES_IN_STUDY='CT'/>" +
                "<order STUDY_DATE='2024-04-01' STUDY_DESCRIPTION='MR BRAIN'/></patient></patients>");
            try
            {
                Start(sData);
                GridView grid = (GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm)).MainView;
                string[] cells = Enumerable.Range(0, grid.DataRowCount).Select(r => grid.GetRowCellDisplayText(r, "MODALITIES_IN_STUDY")).ToArray();
                Assert.Contains("CT", cells);
                Assert.Contains("No Study", cells);
            }
            finally
            {
                File.Delete(sData);
            }
        }
    }
}
