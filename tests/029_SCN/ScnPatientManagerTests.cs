using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using COMMON;
using DevComponents.DotNetBar;
using PMUI;
using SCN;
using Talredex;
using WNDM;
using Xunit;

namespace Tests.SCN
{
    /// <summary>The Patient Manager as the program's start joins it to the viewer stand-in, over a copy of the settings.</summary>
    [Collection("CFG store")]
    public class ScnPatientManagerTests : IDisposable
    {
        PMUI_Manager m_pManager;
        Common_BaseMainForm m_pForm;

        static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T t in All<T>(c)) yield return t;
            }
        }

        void Start()
        {
            m_pManager = ProgramStart.Start(SettingsCopy.NewSettings("pmui"), ProgramStart.Sample, "rad1");
            m_pForm = Application.OpenForms.OfType<Common_BaseMainForm>().Last();
        }

        public void Dispose()
        {
            if (m_pManager == null) return;
            m_pManager.CloseSession();
            m_pForm.Dispose();
            System.IO.Directory.Delete(System.IO.Path.GetDirectoryName(CFGLib.CFG_Store.SettingsFolder), true); // the copy's root
        }

        // The start signs the user in before it creates the Patient Manager: Cancel ends the start
        // with no window, a wrong password shows the login's message and asks again, and the window
        // reads the signed-in user's rights (report enabled on the selected study, which has one).
        [Fact]
        public void Start_SignsInFirst_AndTheWindowReadsTheUsersRights()
        {
            string sSettings = SettingsCopy.NewSettings("pmui");
            int nForms = Application.OpenForms.Count;
            Assert.Null(ProgramStart.Start(sSettings, ProgramStart.Sample));
            Assert.Equal(nForms, Application.OpenForms.Count);

            string sMessage = null;
            int nAsked = 0;
            UILib.UI_Login.LoginHandler = l => { sMessage = l.ErrorMessage; l.User = "radiologist"; l.Password = nAsked++ == 0 ? "wrong" : "rad1"; return nAsked < 3; };
            try { m_pManager = Program.Start(ProgramStart.Sample); }
            finally { UILib.UI_Login.LoginHandler = null; }
            m_pForm = Application.OpenForms.OfType<Common_BaseMainForm>().Last();
            Assert.Equal(2, nAsked);
            Assert.NotEqual("", sMessage);
            Assert.True(((WNDM_DefaultBarModel)SettingsCopy.Find<pmui_ItemPanel>(m_pForm).BarModel).GetEnabled("pmui.report"));
        }

        // Toolbar clicks that the manager does not run itself go to the viewer and come back to the
        // manager: the layout button toggles the layout, the view menu's text view shows text.
        [Fact]
        public void ToolbarClicks_ComeBackToTheManagerThroughTheViewer()
        {
            Start();
            WND_BaseElementsContainer bar = SettingsCopy.Find<pmui_ItemPanel>(m_pForm).ElementsContainer;
            string sLayout = m_pForm.LayoutManager.CurrentLayout;
            bar.GetUiElementExistOnThisElementContainer("pmui.layout").RaiseClick();
            Assert.NotEqual(sLayout, m_pForm.LayoutManager.CurrentLayout);

            ButtonItem view = (ButtonItem)bar.GetUiElementExistOnThisElementContainer("pmui.viewtypes");
            view.Popup(0, 0);
            view.SubItems.Cast<BaseItem>().Single(b => (string)b.Tag == "pmui.text.view").RaiseClick();
            Assert.Equal(VIEW_TYPE.Text, m_pForm.CurrentViewType);
        }

        // A right-click on a study row opens the grid's popup with its items from the scene; its
        // Load loads the selected study as the Load command does (the viewer's hand-off).
        [Fact]
        public void StudiesGridPopup_OpensWithItsItems_AndItsLoadLoadsTheStudy()
        {
            Start();
            List<global::REPINFRA.BaseEventArgs> opened = new List<global::REPINFRA.BaseEventArgs>();
            Action<global::REPINFRA.BaseEventArgs> saved = SCN_Viewer.OpenReportEditor;
            SCN_Viewer.OpenReportEditor = opened.Add;
            try
            {
                DataGridView rows = SettingsCopy.Find<DataGridView>(SettingsCopy.Find<PMUI_StudiesListView>(m_pForm));
                Rectangle row = rows.GetRowDisplayRectangle(1, false);
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Right, 1, row.X + 100, row.Y + row.Height / 2, 0) });

                ButtonItem popup = Wnd_UiServices.Instance.OpenedFloatingPopup;
                Assert.Equal("pmui.studypopup", popup.Tag);
                Assert.Equal(new[] { "pmui.studypopup.query", "pmui.studypopup.loadstudy", "pmui.studypopup.loadswitchdp", "pmui.studypopup.loadkeyimage", "pmui.studypopup.loadsignificant" },
                    popup.SubItems.Cast<BaseItem>().Select(i => (string)i.Tag));
                popup.SubItems.Cast<BaseItem>().Single(i => (string)i.Tag == "pmui.studypopup.loadstudy").RaiseClick();
                popup.ClosePopup();

                LoadStudyEventArgs load = (LoadStudyEventArgs)opened.Single();
                Assert.Equal("ACC1002", load.StudyNode.get_Field("ACCESSION_NUMBER", -1));
            }
            finally
            {
                SCN_Viewer.OpenReportEditor = saved;
            }
        }

        // The start's monitor model sketches a desktop of the screens; a study section added below
        // the first shows its header's text.
        [Fact]
        public void Start_SketchesTheScreens_AndStudySectionsShowTheirHeaders()
        {
            Start();
            WND_MSDesktopCtl desktop = SettingsCopy.Find<WND_MSDesktopCtl>(SettingsCopy.Find<PMUI_MiniMonitorsView>(m_pForm));
            Assert.Equal(Screen.AllScreens.Length, All<WND_MSMonitorCtl>(desktop).Count());

            DevExpress.XtraGrid.Views.Grid.GridView rows = (DevExpress.XtraGrid.Views.Grid.GridView)SettingsCopy.Find<DevExpress.XtraGrid.GridControl>(m_pForm).MainView;
            rows.ClearSelection();
            rows.SelectRow(1);
            foreach (WNDM_IElementsContainer c in WNDM_ContainersRegistry.GetInstance().ActiveElementsContainers)
                c.SyncUI(); // as the viewer does when the message loop goes idle
            // The header's title line: the item panel's title container's first label.
            Label title = All<pmui_StudyItemPanel>(m_pForm)
                .Select(h => SettingsCopy.Find<Label>(SettingsCopy.Find<FlowLayoutPanel>(h).Controls.OfType<FlowLayoutPanel>().Single())).Single(l => l.Text.StartsWith("CR"));
            using (Bitmap shot = new Bitmap(title.Width, title.Height))
            {
                title.DrawToBitmap(shot, new Rectangle(Point.Empty, title.Size));
                Assert.Contains(Enumerable.Range(0, shot.Width), x => Enumerable.Range(0, shot.Height).Any(y => shot.GetPixel(x, y).ToArgb() == title.ForeColor.ToArgb()));
            }
        }
    }
}
