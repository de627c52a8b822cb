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

        // The user shows the user's templates in the pane: the user's default template is listed and shows.
        [Fact]
        public void TemplatesPaneShowsTheUsersTemplates()
        {
            try
            {
                var form = (global::REPEDIT.ReportingForm)ReportThroughViewer("pane").editorForm;
                var user = (DevComponents.DotNetBar.CheckBoxItem)typeof(global::REPEDIT.TemplatesControl)
                    .GetField("userScopeCheckBoxItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.TemplateControl);
                user.Checked = true;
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
    }
}
