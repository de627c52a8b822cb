using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Talredex;
using UPLib;
using WLManaged;
using WNDM;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.Talredex
{
    public class ViewerWindowTests
    {
        // GDA strip and scrollbar of a content window: the strip shows in free mode; in hidden
        // mode the scrollbar shows when the mouse rests at the right edge and hides once it leaves.
        [Fact]
        public void ContentWindow_ShowsStrip_AndScrollbarOnHover()
        {
            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                Wnd_ContentProviderWnd cp = new Wnd_ContentProviderWnd();
                cp.Init((long)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW, (long)GRAPHIC_CONTEXT_TYPE.GCT_CONTENTPROVIDER);
                cp.Dock = DockStyle.Fill;
                form.Controls.Add(cp);
                form.Show();

                cp.SetGDAStripMode(UIConstants.WAVING_MODE_FREE);
                Assert.True(cp.GDAStrip.Visible);

                cp.SetScrollbarsMode(UIConstants.WAVING_MODE_HIDDEN);
                Wnd_ScrollbarControl bar = cp.GetScrollBar();
                bar.SetScrollRange(0, 100, false);
                Assert.False(bar.Visible);
                cp.HandleMouseMove(cp, cp.Width - 2, 50);
                Pump(() => bar.Visible, 3);
                Assert.True(bar.Visible);
                cp.HandleMouseLeaveScrollbar();
                Pump(() => !bar.Visible, 3);
                Assert.False(bar.Visible);
            }
        }

        // Image bar of an image window: shown with an image when enabled, moved and put back.
        [Fact]
        public void ImageWindow_ShowsImageBar_AndRestoresItsPlace()
        {
            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                Wnd_ImageWnd img = new Wnd_ImageWnd();
                img.Init((long)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW, (long)GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE);
                img.Dock = DockStyle.Fill;
                form.Controls.Add(img);
                form.Show();

                img.ShowImageBar = true;
                img.HandleShowUI(true);
                WND_ImageBar bar = img.ImageBarControl;
                Assert.True(bar.Visible);
                Point home = bar.Location;
                bar.SetLocation(new Point(home.X + 40, 0));
                bar.SetLocation(new Point(home.X + 80, 0));
                Assert.Equal(new Point(home.X + 80, home.Y), bar.Location);
                bar.ResetLocation();
                Assert.Equal(home, bar.Location);

                img.HandleShowUI(false);
                Assert.False(bar.Visible);
            }
        }

        // Panel window and its status bar: the status message of the UI services shows in the
        // panel's status bar (26 px in the settings), which the content leaves room for.
        [Fact]
        public void PanelWindow_StatusBarShowsTheStatusMessage()
        {
            using (Form form = new Form { ClientSize = new Size(400, 300) })
            {
                Wnd_PanelWnd panel = new Wnd_PanelWnd();
                panel.Init((long)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW, (long)GRAPHIC_CONTEXT_TYPE.GCT_PANEL);
                panel.Dock = DockStyle.Fill;
                form.Controls.Add(panel);
                form.Show();
                WNDM_DefaultBarModel bar = new WNDM_DefaultBarModel("panel");
                bar.RegisterLabelElement(Wnd_UiServices.STATUSBAR_MSG);
                panel.SetBarModel(bar);
                Wnd_UiServices.Instance.StatusBarMsgModel = bar;

                Wnd_UiServices.Instance.ShowStatusBarMsg("Loading study", 3000, 5000);
                // The viewer brings its bars up to date with their models.
                panel.StatusBar.SyncUI();

                BaseItem label = panel.StatusBar.ElementsContainer.GetUiElementExistOnThisElementContainer(Wnd_UiServices.STATUSBAR_MSG);
                Assert.Equal("Loading study", label.Text);
                int nBottom = panel.GetUIPadding().Bottom;
                panel.ShowCustomUIElements = false;
                Assert.Equal(26, nBottom - panel.GetUIPadding().Bottom);
            }
        }

        // A progress bar shows its model's value, set or stepped by the model.
        [Fact]
        public void ProgressBar_ShowsItsModelsValue()
        {
            ProgressBarItem item = new ProgressBarItem();
            WND_ProgressBarElement element = new WND_ProgressBarElement("task.progress", item);
            WNDM_ProgressBarModel model = new WNDM_ProgressBarModel(0, 10, 1, 3);
            element.Connect(model);
            element.SyncUI();
            Assert.Equal(3, item.Value);
            model.PerformStep();
            element.SyncUI();
            Assert.Equal(4, item.Value);
        }

        // Status line of the frame: "new viewer" asks for a viewer panel over the frame's columns;
        // "close" closes the application picked in the list.
        [Fact]
        public void StatusLine_RequestsPanels_AndClosesThePickedOne()
        {
            using (Wnd_MDIFrameWnd frame = new Wnd_MDIFrameWnd(2, new Size(800, 600)))
            {
                frame.MDIContentView.Size = new Size(800, 600);
                Wnd_StatusLine line = new Wnd_StatusLine { Monitors = 2 };
                frame.Controls.Add(line);
                frame.Show();
                Wnd_PanelFrameWnd panel = null;
                line.NewApplicationEvent += (s, e) =>
                {
                    EventNewApplicationArgs a = (EventNewApplicationArgs)e;
                    panel = frame.CreatePanel((PanelTypes)a.type, a.monitors, 0, a.form, true);
                    line.AddApplicationDesc(panel.ID);
                };
                ((Button)line.Controls.Find("newViewer", true)[0]).PerformClick();
                Assert.Equal(new Rectangle(0, 0, 800, 600), panel.Bounds);

                ((ComboBox)line.Controls.Find("comboBox1", true)[0]).SelectedIndex = 0;
                ((Button)line.Controls.Find("mClose", true)[0]).PerformClick();
                Assert.True(panel.IsDisposed);
            }
        }

        // Segmentation threshold: a typed minimum is held inside the slider's range, and the
        // slider's lower thumb sets the minimum in tenths.
        [Fact]
        public void SegmentationThreshold_ClampsTheMinimum_AndFollowsTheSlider()
        {
            using (WND_SegmentationThresholdDlg dlg = new WND_SegmentationThresholdDlg())
            {
                Dictionary<string, bool> allowed = Enum.GetNames(typeof(ThresholdUnits)).ToDictionary(n => n, n => true);
                dlg.UpdateThresholdUnitsItems(allowed);
                dlg.ShowDialog(ThresholdUnits.BW, 1, 4f, 10f, 2f, 15f, 100, 100, AnchorStyles.Top | AnchorStyles.Left, null);
                Assert.Equal(4f, dlg.ThresholdMin);
                Assert.Equal(15f, dlg.ThresholdMax);
                Assert.Equal((int)ThresholdUnits.BW, dlg.ThresholdUnits);

                dlg.ThresholdMin = 20f;
                Assert.Equal(15f, dlg.ThresholdMin);
                Assert.Equal(150, dlg.rangeTrackBarControl.Value.Minimum);

                dlg.rangeTrackBarControl.Value = new TrackBarRange(37, 150);
                Assert.Equal(3.7f, dlg.ThresholdMin);
            }
        }

        static T Child<T>(Control c, string sName) where T : class
        {
            return c.Controls.Find(sName, true)[0] as T;
        }

        // Assign-to: the dialog opens on the reading-group bridge's users, all of them shown with
        // the study's assignment checked; a reading-group setup cancelled leaves it usable, and OK
        // hands the assignment back.
        [Fact]
        public void AssignTo_OK_ReturnsTheCheckedUsers()
        {
            WND_AssignToUIMediator mediator = new WND_AssignToUIMediator();
            mediator.Create();
            mediator.AssignToInterface = WL_AssignToUIListener.Instance;
            mediator.Init(USER_LIST_ORIGIN.LOCAL_LIST, 1, 1, 0);
            // The worklist hands the dialog its user list, as the viewer did.
            UsersReadingGroupsBindingList users = WL_AssignToUIListener.Instance.LoadUserList(USER_LIST_ORIGIN.LOCAL_LIST, 0);
            mediator.DataSource = users;
            int nShown = -1;
            bool bEnabled = false;
            long result;
            using (Answer<WND_AssignToFrm>(dlg =>
            {
                nShown = Child<Panel>(dlg, "panel1").Controls.OfType<TALREDEX_UsersListCtl>().First().gridUsers.DataRowCount;
                using (Answer<WND_ReadingGroupSetupFrm>(f => { Child<IButtonControl>(f, "btnCancel").PerformClick(); return true; }))
                    Child<IButtonControl>(dlg, "btnCreateRG").PerformClick();
                bEnabled = dlg.Enabled;
                if (bEnabled) Child<IButtonControl>(dlg, "btnOK").PerformClick(); else dlg.DialogResult = DialogResult.Cancel;
                return true;
            }))
                result = mediator.Show(ASSIGN_TO_MODES.WND_ASSIGN_TO_STUDIES, "radiologist", 0, 0);

            Assert.Equal(users.Count, nShown);
            Assert.True(bEnabled);
            Assert.Equal(1, result);
            Assert.Equal("radiologist", mediator.GetAssignedToList());
        }

        // Shortcut list: the grids show the shortcut table's text and key columns with the icon
        // column, one row per shortcut.
        [Fact]
        public void ViewShortcuts_ListsEachShortcut()
        {
            Wnd_ShortcutManager manager = Wnd_ShortcutManager.Instance;
            int nRows = -1;
            string[] shown = null;
            using (Answer<WND_ViewShortcutsDlg>(dlg =>
            {
                GridView[] views = new[] { "gridControl1", "gridControl2" }.Select(n => (GridView)Child<GridControl>(dlg, n).MainView).ToArray();
                nRows = views.Sum(v => v.DataRowCount);
                shown = views[0].VisibleColumns.Cast<GridColumn>().Select(c => c.FieldName).ToArray();
                Child<IButtonControl>(dlg, "btnOK").PerformClick();
                return true;
            }))
                manager.ShowViewShortcutsDlg();

            Assert.Equal(manager.GetShortcutDicionary.Count + manager.GetDDPShortcutDicionary.Count, nRows);
            Assert.Equal(new[] { "Text", "Key", "Image" }, shown);
        }

        // SUV data: 70 kg and 3.7e8 Bq shown in lb and mCi after the units are switched, and
        // given back in kg and Bq on OK.
        [Fact]
        public void SUVData_UnitsSwitched_GivesBackWhatWasEntered()
        {
            using (WND_SUVDataForm form = new WND_SUVDataForm(70f, 175f, 3.7e8f, 0, "DOE^JANE", 3700000000u, 3700000000u, 3700003600u, "START"))
            {
                decimal lb = 0, mci = 0;
                float fWeight, fHeight, fDose;
                int iGender, iWeightUnits, iHeightUnits, iDoseUnits;
                uint iInjection;
                bool bOK;
                using (Answer<WND_SUVDataForm>(dlg =>
                {
                    Child<ComboBox>(dlg, "comboBoxWeight").SelectedIndex = 1;
                    Child<ComboBox>(dlg, "comboBoxDoes").SelectedIndex = 1;
                    lb = Child<NumericUpDown>(dlg, "numericUpDownWeight").Value;
                    mci = Child<NumericUpDown>(dlg, "numericUpDownDose").Value;
                    Child<IButtonControl>(dlg, "btnOK").PerformClick();
                    return true;
                }))
                    bOK = form.ShowDialog(out fWeight, out fHeight, out fDose, out iGender, out iInjection, out iWeightUnits, out iHeightUnits, out iDoseUnits);

                Assert.True(bOK);
                Assert.Equal(154m, lb);
                Assert.Equal(10m, Math.Round(mci, 1));
                Assert.Equal(70.0, fWeight, 3);
                Assert.Equal(175f, fHeight);
                Assert.InRange(fDose, 3.699e8f, 3.701e8f);
                Assert.Equal(1, iWeightUnits);
            }
        }

        // Layout wizard: opened on the viewer's monitor model with two tiled monitors, standard
        // mode and OK untile them.
        [Fact]
        public void LayoutWizard_StandardMode_UntilesTheMonitors()
        {
            WNDM_MSModelRoot model = new WNDM_MSModelRoot();
            model.Init(1, 2, 0);
            WNDM_MSModelDesktop desk = (WNDM_MSModelDesktop)model.CreateChild(2, (sbyte)'a');
            for (int i = 0; i < 2; i++)
            {
                WNDM_MSModelMonitor mon = new WNDM_MSModelMonitor { OrigRows = 1, OrigColumns = 2 };
                mon.Init(1);
                mon.AddChild(mon.CreateChild(null));
                desk.AddChild(mon);
                desk.MonitorTiled(i);
            }
            model.AddChild(desk);
            using (WND_LayoutWizardFrm wizard = new WND_LayoutWizardFrm())
            {
                wizard.Model = model;
                bool bOK;
                using (Answer<WND_LayoutWizardFrm>(dlg =>
                {
                    Child<RadioButton>(dlg, "optStandard").PerformClick();
                    Child<IButtonControl>(dlg, "btnOK").PerformClick();
                    return true;
                }))
                    bOK = wizard.OpenLayoutWizard();

                Assert.True(bOK);
                Assert.Equal(0, desk.NumOfTiledMonitors);
            }
        }
    }
}
