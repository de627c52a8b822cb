/*
 * Lists every study-type association of one template in a configurable grid and lets the user
 * remove them. ShowDialog binds the container's association list for the template's GUID and
 * subscribes to the container's deletion event. Right-clicking a row opens a menu, and either the
 * menu item or the Delete key (while the grid has focus) unmaps the focused row's context from the
 * template. The deletion event handler removes the matching row from the bound list. Closing
 * through OK or the title bar unsubscribes, drops the template, container and data source, and
 * hides the form so the instance can be shown again.
 */
namespace REPEDIT
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using REPINFRA;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using TemplateMatching;
    using UILib;
    using WLLib;
    using Talredex;
    using WNDM;
    using LNGM;

    public class TemplateAssociationListDialog : ReportingBaseDialog
    {
        private IContainer components = null;
        private GridControl gridControlStudyTypes;
        private System.Windows.Forms.Panel panelBottom;
        /// <summary>
        /// Set in ShowDialog and cleared by the OK handler; delete_study_type needs both this and
        /// the container to be set.
        /// </summary>
        private IDocumentTemplate m_template;
        private TemplateAssociationContainer m_associationContainer;
        private Panel panelDock;
        private Button buttonOK;
        private WND_CFGBaseGridView gridViewStudyTypes;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;

        public TemplateAssociationListDialog()
        {
            InitializeComponent();
            buttonOK.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");
            deleteToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_REMOVE_ASSOCIATION");

            // grid related stuff
            UPLib.UP_IManager upMgr = new UPLib.UP_ManagerClass();
            // This is the full configuration path for the column defaults. The paths passed to the
            // settings manager below are relative and omit its leading segments.
            gridViewStudyTypes.DefaultSettingsPath = "imaginet\\system\\applications\\mediprime\\reports\\templates\\association_table\\gui_typed\\field types";

            gridViewStudyTypes.ApplicationName = "rep";

            CFGLib.CFG_ITree settingsTreeWithValues = upMgr.get_SubTreeOnlyWithValues("reports\\templates\\association_table\\gui_typed\\field types");
            // Columns come from the settings subtree that holds values. The unbound-column handler
            // fills their cells, using each column's Tag as the context key.
            gridViewStudyTypes.InitColumns(settingsTreeWithValues, "reports\\templates\\association_table\\gui_typed");

            gridViewStudyTypes.ReadFontsFromCFG("reports\\appearance\\font");
            gridViewStudyTypes.ReadColorsFromCFG("reports\\appearance\\colors");
            gridViewStudyTypes.ApplyColors(Talredex.MONITOR_TYPE.RGB_TYPE);
            // Both handlers rely on the grid's DataSource being a TemplateAssociationList, which
            // ShowDialog binds.
            gridViewStudyTypes.MouseUp += new MouseEventHandler(gridViewStudyTypes_MouseUp);
            gridViewStudyTypes.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridViewStudyTypes_CustomUnboundColumnData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The container may still be null if the form is closed without a successful
            // ShowDialog. Unsubscribing keeps the container from calling into this hidden dialog
            // later.
            if (this.m_associationContainer != null)
            {
                this.m_associationContainer.AssociationDeletedEvent -= new TemplateAssociationContainer.AssociationDeletedDelegate(this.OnAssociationDeletedEvent);
            }
            this.m_template = null;
            this.m_associationContainer = null;
            this.gridControlStudyTypes.DataSource = null;
            this.Hide();
        }

        private void delete_study_type()
        {
            var columnView = gridViewStudyTypes as ColumnView;
            // Maps the focused view row to its list index, which can differ from the row handle
            // when the grid is sorted; a negative index means no data row is focused.
            int index = columnView.GetDataSourceRowIndex(columnView.FocusedRowHandle);
            var dataSource = gridControlStudyTypes.DataSource as TemplateAssociationList;
            if (dataSource == null || index < 0)
            {
                return;
            }
            var item = dataSource[index];
            // Removes this row's context for this template in the container. The grid row itself
            // is removed by OnAssociationDeletedEvent when the container raises its deletion
            // event.
            this.m_associationContainer.UnmapTemplate(item.AssociationContext, this.m_template.GUID);
            this.gridControlStudyTypes.RefreshDataSource();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            delete_study_type();
        }

        private void gridViewStudyTypes_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                var dataSource = gridViewStudyTypes.DataSource as TemplateAssociationList;
                // ListSourceRowIndex is the index in the bound list, not the visible row position.
                var item = dataSource[e.ListSourceRowIndex];

                // The association_type column (its name is compared case-insensitively) shows the
                // type; every other column treats its Tag as a context key.
                if (string.Compare(e.Column.Name, "association_type", true) == 0)
                {
                    e.Value = item.AssociationType;
                }
                else
                {
                    List<string> associationList;
                    // If the row's context lacks the key, the cell stays empty.
                    if (item.AssociationContext.TryGetValue(e.Column.Tag as string, out associationList))
                    {
                        e.Value = TemplateMatchingContext.from_list(associationList);
                    }
                }
            }
        }

        private void gridViewStudyTypes_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                GridView viewInstance = sender as GridView;
                GridHitInfo hitInfo = viewInstance.CalcHitInfo(p);

                // Only a right-click that lands on a data row opens the menu; clicks elsewhere are
                // ignored.
                if (hitInfo.InRow)
                {
                    Point showHitPoint;
                    Point pt = hitInfo.HitPoint;
                    // The hit point is relative to the grid. Adding the grid's and its parent
                    // panel's offsets gives form client coordinates before PointToScreen, e.g. a
                    // hit at (10,20) with all offsets 0 stays (10,20).
                    showHitPoint = new Point(pt.X + viewInstance.GridControl.Left + viewInstance.GridControl.Parent.Left,
                        hitInfo.HitPoint.Y + viewInstance.GridControl.Top + viewInstance.GridControl.Parent.Top);
                    Point screenPoint = this.PointToScreen(showHitPoint);
                    contextMenuStrip1.Show(screenPoint);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelDock = new System.Windows.Forms.Panel();
            this.gridControlStudyTypes = new DevExpress.XtraGrid.GridControl();
            this.gridViewStudyTypes = new Talredex.WND_CFGBaseGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBottom.SuspendLayout();
            this.panelDock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStudyTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStudyTypes)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 154);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(516, 49);
            this.panelBottom.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.buttonOK.Location = new System.Drawing.Point(221, 14);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelDock
            // 
            this.panelDock.Controls.Add(this.gridControlStudyTypes);
            this.panelDock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDock.Location = new System.Drawing.Point(0, 0);
            this.panelDock.Name = "panelDock";
            this.panelDock.Size = new System.Drawing.Size(516, 154);
            this.panelDock.TabIndex = 1;
            // 
            // gridControlStudyTypes
            // 
            this.gridControlStudyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlStudyTypes.Location = new System.Drawing.Point(0, 0);
            this.gridControlStudyTypes.MainView = this.gridViewStudyTypes;
            this.gridControlStudyTypes.Name = "gridControlStudyTypes";
            this.gridControlStudyTypes.Size = new System.Drawing.Size(516, 154);
            this.gridControlStudyTypes.TabIndex = 3;
            this.gridControlStudyTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewStudyTypes});
            // 
            // gridViewStudyTypes
            // 
            this.gridViewStudyTypes.ActiveColumn = null;
            this.gridViewStudyTypes.DefaultSettingsPath = null;
            this.gridViewStudyTypes.GridControl = this.gridControlStudyTypes;
            this.gridViewStudyTypes.Name = "gridViewStudyTypes";
            this.gridViewStudyTypes.OptionsBehavior.Editable = false;
            this.gridViewStudyTypes.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewStudyTypes.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridViewStudyTypes.OptionsView.ShowGroupPanel = false;
            this.gridViewStudyTypes.OptionsView.ShowIndicator = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(106, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(105, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // TemplateAssociationListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(516, 203);
            this.ControlBox = true;
            this.Controls.Add(this.panelDock);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateAssociationListDialog";
            this.Text = "Template Associations (<template name>)";
            this.panelBottom.ResumeLayout(false);
            this.panelDock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlStudyTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewStudyTypes)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void OnAssociationDeletedEvent(TemplateMatchingContext context, string templateId, TemplateAssociationType type)
        {
            // A linear scan with the context equality comparer. Only the first matching row is
            // removed, and nothing changes when no row matches.
            var dataSource = gridViewStudyTypes.DataSource as TemplateAssociationList;
            TemplateMatchingContextEqualityComparer c = new TemplateMatchingContextEqualityComparer();
            int index = 0;
            bool bFound = false;
            foreach (var item in dataSource)
            {
                if (c.Equals(context, item.AssociationContext))
                {
                    bFound = true;
                    break;
                }

                index++;
            }
            if (bFound)
            {
                dataSource.RemoveAt(index);
            }
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            bool bRet = false;

            // 0x100 is the Win32 key-down message, and WParam holds the virtual-key code that is
            // compared with Keys.Delete.
            if (m.Msg == 0x100)
            {
                switch ((int)m.WParam)
                {
                    case (int)Keys.Delete:
                        if (gridControlStudyTypes.Focused)
                        {
                            delete_study_type();
                            // Returning true marks the key as handled, so the base preview is
                            // skipped.
                            bRet = true;
                        }
                        break;
                }
            }

            if (!bRet)
            {
                bRet = base.ProcessKeyPreview(ref m);
            }
            return bRet;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Every user close, title bar included, takes the OK path and the close is cancelled,
            // so the form is hidden rather than disposed.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.buttonOK_Click(this, e);
                e.Cancel = true;
            }
        }

        public void ShowDialog(IDocumentTemplate template, TemplateAssociationContainer associationContainer)
        {
            // If either argument is null, the error is logged and the dialog is not shown.
            if (template == null)
            {
                Infra.Log.Error((Infra.PackageID)4810000, "ShowDialog template is null.");
                return;
            }
            if (associationContainer == null)
            {
                Infra.Log.Error((Infra.PackageID)4810000, "ShowDialog associationContainer is null.");
                return;
            }

            this.m_template = template;
            this.m_associationContainer = associationContainer;
            base.Text = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_TEMPL_ASSOC_LIST_TITLE"), template.name);

            TemplateAssociationList list = this.m_associationContainer.GetTemplateAssociations(template.GUID);

            this.gridControlStudyTypes.DataSource = list;
            // Subscribed on each ShowDialog and removed by the OK handler, which every user close
            // passes through, so subscriptions do not pile up when the dialog is reused.
            this.m_associationContainer.AssociationDeletedEvent += new TemplateAssociationContainer.AssociationDeletedDelegate(this.OnAssociationDeletedEvent);

            // The result is discarded, because deletions take effect at once through the container
            // rather than on OK.
            base.ShowDialog();
        }
    }
}
