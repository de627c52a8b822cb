/*
 * A reusable modal dialog that lists procedures (studies and orders) in a configuration-driven
 * grid and lets the user tick which ones to dictate and which to load. ShowDialog clones the
 * caller's ReportMultipleProcedureInfo entries and binds their procedures to the grid. The unbound
 * Dictate and Load columns read and write those clones through CustomUnboundColumnData, so edits
 * land in the clones that MultipleProcedureInfo returns. Row visibility comes from a chain of
 * custom filters, and two counters drive the tri-state select-all checkbox. OK asks the user to
 * confirm linked-group changes before hiding the form, and EndSession clears the per-session state
 * so the instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Talredex;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using Infra;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using REPSTOR;
using System.Text;

namespace REPEDIT
{
    public class MultipleAccessionsDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Cloned entries in the same order as the grid's ProcedureList, indexed by the grid's
        /// list-source row index. Filled by ShowDialog and set to null by EndSession.
        /// </summary>
        protected List<ReportMultipleProcedureInfo> m_lstMultipleProcedureInfo;
        /// <summary>
        /// Localized strings that serve as field name, column name and caption of the unbound
        /// columns, so column lookups by name depend on the current language strings.
        /// </summary>
        protected string m_sDictateCheckBoxColumn;
        protected string m_sLoadCheckBoxColumn;
        protected string m_sProcedureTypeColumn;
        /// <summary>
        /// When it has a value, the list-source row with this index is hidden by filter_by_row;
        /// null hides nothing.
        /// </summary>
        protected int? m_rowFilter;
        /// <summary>
        /// Turn on the order-only and status filters in priorsGridView_CustomRowFilter; the status
        /// list is compared case-insensitively.
        /// </summary>
        protected bool m_bFilterOnlyOrders;
        protected bool m_bFilterByStatus;
        protected string[] m_lstStatusFilterList;
        /// <summary>
        /// Policy flags for linked study groups, checked by ShowingEditor,
        /// enable_selection_checkbox and verify_linked_studies_changes.
        /// </summary>
        protected bool m_bAllowEditingLinkedStudiesGroup;
        protected bool m_bNotifyOnLinkedStudiesGroupChanges;
        protected bool m_bPreventRemovalFromLinkedStudiesGroup;
        /// <summary>
        /// True when at least one entry passed to ShowDialog is marked Linked; recomputed on each
        /// ShowDialog call.
        /// </summary>
        protected bool m_bIsLinkedStudy;
        /// <summary>
        /// Counts that decide the select-all checkbox state: visible rows, and visible rows whose
        /// select-all column is checked.
        /// </summary>
        protected int m_nVisibleRows;
        protected int m_nCheckedRows;
        /// <summary>
        /// Column that the select-all checkbox toggles and counts; the constructor points it at the
        /// Dictate column.
        /// </summary>
        protected string m_sSelectAllColumnName; 

        /// <summary>
        /// Stores the filter and linked-group options, builds the grid columns from configuration,
        /// adds the Dictate, Load and procedure-type unbound columns, and wires the grid events.
        /// The order matters: columns must exist before the check editors read their ColumnType.
        /// </summary>
        public MultipleAccessionsDialog(bool bFilterOnlyOrders, bool bFilterByStatus, string[] lstStatusFilterList
            , bool bAllowEditingLinkedStudiesGroup,bool bNotifyOnLinkedStudiesGroupChanges, Form owner)
            : base(owner)
        {
            m_rowFilter = null;
            m_bFilterOnlyOrders = bFilterOnlyOrders;
            m_bFilterByStatus = bFilterByStatus;
            m_lstStatusFilterList = lstStatusFilterList;
            m_bAllowEditingLinkedStudiesGroup = bAllowEditingLinkedStudiesGroup;
            m_bNotifyOnLinkedStudiesGroupChanges = bNotifyOnLinkedStudiesGroupChanges;
            Log.Debug(PackageID.REPEDIT, "MultipleAccessionsDialog() ctor started.");
            
            // Layout is suspended for all column setup; the finally block resumes it even if
            // configuration reading throws.
            SuspendLayout();
            try
            {
                InitializeComponent();

                // Forces the grid to initialize so its view and Columns collection are ready
                // before InitColumns adds configured columns.
                priorsGridControl.ForceInitialize();
                priorsGridView.OptionsView.EnableAppearanceEvenRow = true;
                priorsGridView.OptionsView.EnableAppearanceOddRow = true;

                priorsGridView.DefaultSettingsPath = "imaginet\\system\\applications\\mediprime\\reports\\editor\\multiple_accessions\\node types\\study\\field types";
                priorsGridView.ApplicationName = "rep";
                UPLib.UP_IManager up = new UPLib.UP_ManagerClass();
                // Reads the configuration subtree that holds only the field types with values;
                // InitColumns builds the grid columns from it.
                CFGLib.CFG_ITree ctTreeMainWindow = up.get_SubTreeOnlyWithValues("reports\\editor\\multiple_accessions\\node types\\study\\field types");
                priorsGridView.InitColumns(ctTreeMainWindow, "reports\\editor\\multiple_accessions\\node types\\study");

                priorsGridView.ReadFontsFromCFG("reports\\appearance\\font");
                priorsGridView.ReadColorsFromCFG("reports\\appearance\\colors");

                priorsGridView.ApplyColors(MONITOR_TYPE.PALLETTE_TYPE);

                // STUDY_DATE is shown with the "d" format, the short date pattern of the current
                // culture; if configuration did not create that column it is skipped.
                GridColumn date = priorsGridView.Columns.ColumnByName("STUDY_DATE");
                if (date != null)
                {
                    date.DisplayFormat.FormatString = "d";
                    date.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                }

                Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDC_REP_MULTIPLE_ACCESSIONS_DIALOG");
                // These handlers supply unbound values, hide rows, cascade Dictate into Load and
                // block edits; each relies on the columns added below.
                priorsGridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(priorsGridView_CustomUnboundColumnData);
                priorsGridView.CustomRowFilter += new RowFilterEventHandler(priorsGridView_CustomRowFilter);
                priorsGridView.CellValueChanging += new CellValueChangedEventHandler(priorsGridView_CellValueChanging);
                priorsGridView.ShowingEditor += new CancelEventHandler(priorsGridView_ShowingEditor);

                this.MinimizeBox = false;
                this.MaximizeBox = false; 


                m_sDictateCheckBoxColumn = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_DICTATE");
                // Dictate is an unbound boolean column placed first; its values live in
                // m_lstMultipleProcedureInfo, not in the bound procedures.
                DevExpress.XtraGrid.Columns.GridColumn column = priorsGridView.Columns.AddField(m_sDictateCheckBoxColumn);
                column.FieldName = m_sDictateCheckBoxColumn;
                column.Name = m_sDictateCheckBoxColumn;
                column.Caption = m_sDictateCheckBoxColumn;
                column.VisibleIndex = 0;
                column.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                column.OptionsColumn.AllowEdit = true;
                column.OptionsColumn.AllowFocus = true;
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                // The checked and unchecked values are converted to the column's own type so the
                // editor's values match what the grid stores.
                repositoryItemCheckEdit1.ValueChecked = Convert.ChangeType(true, priorsGridView.Columns[m_sDictateCheckBoxColumn].ColumnType);
                repositoryItemCheckEdit1.ValueUnchecked = Convert.ChangeType(false, priorsGridView.Columns[m_sDictateCheckBoxColumn].ColumnType);
                priorsGridControl.RepositoryItems.Add(repositoryItemCheckEdit1);

                // Load is an unbound boolean column placed second, set up the same way as Dictate.
                m_sLoadCheckBoxColumn = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_LOAD");
                column = priorsGridView.Columns.AddField(m_sLoadCheckBoxColumn);
                column.FieldName = m_sLoadCheckBoxColumn;
                column.Name = m_sLoadCheckBoxColumn;
                column.Caption = m_sLoadCheckBoxColumn;
                column.VisibleIndex = 1;
                column.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                column.OptionsColumn.AllowEdit = true;
                column.OptionsColumn.AllowFocus = true;
                DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                repositoryItemCheckEdit2.ValueChecked = Convert.ChangeType(true, priorsGridView.Columns[m_sLoadCheckBoxColumn].ColumnType);
                repositoryItemCheckEdit2.ValueUnchecked = Convert.ChangeType(false, priorsGridView.Columns[m_sLoadCheckBoxColumn].ColumnType);
                priorsGridControl.RepositoryItems.Add(repositoryItemCheckEdit2);


                // Read-only string column at visible index 8 showing whether a row is a study or
                // an order.
                m_sProcedureTypeColumn = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCEDURE_TYPE");
                column = priorsGridView.Columns.AddField(m_sProcedureTypeColumn);
                column.FieldName = m_sProcedureTypeColumn;
                column.Name = m_sProcedureTypeColumn;
                column.Caption = m_sProcedureTypeColumn;
                column.VisibleIndex = 8;
                column.UnboundType = DevExpress.Data.UnboundColumnType.String;
                column.OptionsColumn.AllowEdit = false;
                column.OptionsColumn.AllowFocus = true;

                checkBoxSelectAll.Click += new EventHandler(checkBoxSelectAll_Click);
                checkBoxSelectAll.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_DICTATE_ALL");
                // The select-all checkbox works on the Dictate column; the Load column follows
                // through update_cell_dependencies.
                m_sSelectAllColumnName = m_sDictateCheckBoxColumn; 

                Init();
            }

            finally
            {
                ResumeLayout(false);            
            }

            Log.Debug(PackageID.REPEDIT, "MultipleAccessionsDialog() ctor ended.");
        }

        /// <summary>
        /// Shows the dialog for one session: clones the entries, binds their procedures, counts
        /// visible and checked rows for the select-all box, then blocks until OK or Cancel hides
        /// the form. The caller reads the edited clones from MultipleProcedureInfo and should call
        /// EndSession afterwards.
        /// </summary>
        public DialogResult ShowDialog(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, bool bPreventRemovalFromLinkedStudiesGroup)
        {
            m_bPreventRemovalFromLinkedStudiesGroup = bPreventRemovalFromLinkedStudiesGroup;
            m_bIsLinkedStudy = false;

            // The grid binds to this list, so source row i matches clone i in
            // m_lstMultipleProcedureInfo.
            ProcedureList currentStudies = new ProcedureList();

            // Clone the structures so we can detect changes in caller.
            m_lstMultipleProcedureInfo = new List<ReportMultipleProcedureInfo>(lstMultipleProcedureInfo.Count);
            foreach (ReportMultipleProcedureInfo info in lstMultipleProcedureInfo)
            {
                m_lstMultipleProcedureInfo.Add(info.Clone());
                currentStudies.Add(info.Procedure);
                // One linked entry is enough to treat the whole set as a linked study group.
                m_bIsLinkedStudy |= info.Linked;
            }

            priorsGridControl.DataSource = currentStudies;

            // needed in case some rows were filtered when we are reopening the dialog.
            priorsGridView.RefreshData();


            // Evaluate number of hidden rows.
            m_nVisibleRows = 0;
            m_nCheckedRows = 0;
            GridColumn column = priorsGridView.Columns.ColumnByName(m_sSelectAllColumnName);
            // Walks the visible rows and counts those whose select-all column is checked. Example:
            // four procedures, one hidden by a filter, two of the three visible ones dictated
            // gives 3 visible and 2 checked, which shows as Indeterminate.
            for (int row = 0; row < priorsGridView.RowCount; row++)
            {
                int rowHandle = priorsGridView.GetRowHandle(row);

                if (rowHandle != int.MinValue)
                {
                    m_nVisibleRows += 1;

                    // The value comes from CustomUnboundColumnData, which reads the clone's
                    // Dictate flag.
                    if ((bool)priorsGridView.GetRowCellValue(rowHandle, column) == true)
                    {
                        m_nCheckedRows += 1;
                    }
                }
            }

            set_selection_checkbox_state();

            enable_selection_checkbox(bPreventRemovalFromLinkedStudiesGroup);

            // The base ShowDialog blocks until a button handler sets DialogResult and hides the
            // form.
            return ShowDialog();
        }

        /// <summary>
        /// Unbinds the grid and drops the row filter and clones; MultipleProcedureInfo returns null
        /// after this call.
        /// </summary>
        public void EndSession()
        {
            priorsGridControl.DataSource = null;
            m_rowFilter = null;
            m_lstMultipleProcedureInfo = null;
        }

        /// <summary>
        /// Returns the edited clones, not the list passed to ShowDialog, so the caller can compare
        /// the two to find changes.
        /// </summary>
        public List<ReportMultipleProcedureInfo> MultipleProcedureInfo
        {
            get
            {
                return m_lstMultipleProcedureInfo;
            }
        }

        #region Private Methods

        /// <summary>
        /// Supplies and stores the values of the unbound columns. Dictate and Load map to the clone
        /// at the list-source index; every other unbound column is read from the procedure's IOD
        /// tag named in the column's Tag and converted to the column type. An out-of-range index is
        /// logged and leaves the value unset.
        /// </summary>
        private void priorsGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.IsGetData)
            {
                if (e.Column.Name == m_sDictateCheckBoxColumn)
                {
                    if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < m_lstMultipleProcedureInfo.Count)
                    {
                        e.Value = m_lstMultipleProcedureInfo[e.ListSourceRowIndex].Dictate;
                    }
                    else
                    {
                        Log.Error(Infra.PackageID.REPEDIT, string.Format("priorsGridView_CustomUnboundColumnData get check box index({0}) out of range", e.ListSourceRowIndex));
                    }
                    return;
                }
                if (e.Column.Name == m_sLoadCheckBoxColumn)
                {
                    if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < m_lstMultipleProcedureInfo.Count)
                    {
                        e.Value = m_lstMultipleProcedureInfo[e.ListSourceRowIndex].Load;
                    }
                    else
                    {
                        Log.Error(Infra.PackageID.REPEDIT, string.Format("priorsGridView_CustomUnboundColumnData get check box index({0}) out of range", e.ListSourceRowIndex));
                    }
                    return;
                }

                // Every column other than Dictate and Load takes its value from the bound
                // procedure at the same source index.
                ProcedureList lstPriors = (priorsGridView.DataSource as ProcedureList);
                if (priorsGridView.DataSource != null)
                {
                    Procedure procedure = lstPriors[e.ListSourceRowIndex];
                    // A procedure with a study is labeled a study even if it also has an order;
                    // one with neither gets no value.
                    if (e.Column.Name == m_sProcedureTypeColumn)
                    {
                        if (procedure.HasStudy)
                        {
                            e.Value = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_STUDY");
                        }
                        else if (procedure.HasOrder)
                        {
                            e.Value = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ORDER");
                        }
                        return;
                    }

                    // Get the value from procedure's IOD.
                    IOD_MsgWrapper iod = procedure.IODMsg;
                    string sValue = iod.GetTag((string)e.Column.Tag);
                    object sConverted = sValue;
                    // Dates convert only when the tag is non-empty, so an empty date stays an
                    // empty string. Integers map "" to 0 and "12" to 12. Decimal and other types
                    // keep the raw tag string.
                    switch (e.Column.UnboundType)
                    {
                        case DevExpress.Data.UnboundColumnType.DateTime:
                            if (!sValue.Equals(""))
                            {
                                sConverted = Convert.ToDateTime(sValue);
                            }
                            break;
                        case DevExpress.Data.UnboundColumnType.Integer:
                            if (!sValue.Equals(""))
                            {
                                sConverted = Convert.ToInt32(sValue);
                            }
                            else
                            {
                                sConverted = 0;
                            }
                            break;
                        case DevExpress.Data.UnboundColumnType.Decimal:
                        default:
                            sConverted = sValue;
                            break;
                    }
                    e.Value = sConverted;
                }
            }
            else if (e.IsSetData)
            {
                if (e.Column.Name == m_sDictateCheckBoxColumn)
                {
                    if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < m_lstMultipleProcedureInfo.Count)
                    {
                        m_lstMultipleProcedureInfo[e.ListSourceRowIndex].Dictate = (bool)e.Value;
                    }
                    else
                    {
                        Log.Error(Infra.PackageID.REPEDIT, string.Format("priorsGridView_CustomUnboundColumnData set check box index({0}) out of range", e.ListSourceRowIndex));
                    }
                }
                else if (e.Column.Name == m_sLoadCheckBoxColumn)
                {
                    if (e.ListSourceRowIndex >= 0 && e.ListSourceRowIndex < m_lstMultipleProcedureInfo.Count)
                    {
                        m_lstMultipleProcedureInfo[e.ListSourceRowIndex].Load = (bool)e.Value;
                    }
                    else
                    {
                        Log.Error(Infra.PackageID.REPEDIT, string.Format("priorsGridView_CustomUnboundColumnData set check box index({0}) out of range", e.ListSourceRowIndex));
                    }
                }
            }
        }

        /// <summary>
        /// Filters run in a fixed order: the single hidden row, then orders only, then status. The
        /// later filters act only while the row is still visible, so a row hidden earlier stays
        /// hidden.
        /// </summary>
        private void priorsGridView_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            filter_by_row(e);
            if (m_bFilterOnlyOrders)
            {
                filter_by_order(e);
            }
            if (m_bFilterByStatus)
            {
                filter_by_status(e);
            }
        }

        /// <summary>
        /// Hides just the one source row held in m_rowFilter, if any.
        /// </summary>
        private void filter_by_row(RowFilterEventArgs e)
        {
            if (m_rowFilter.HasValue && e.ListSourceRow == m_rowFilter.Value)
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps a row only if it has no study instance UID and non-empty order text, so pure
        /// orders stay and studies go. If the procedure cannot be found the row is left to the
        /// grid's default filtering.
        /// </summary>
        private void filter_by_order(RowFilterEventArgs e)
        {
            if (e.Visible)
            {
                Procedure procedure = get_procedure(e.ListSourceRow);

                if (procedure != null)
                {
                    if (procedure.StudyInstanceUID == string.Empty &&
                        procedure.order.TextData != RawData.Empty)
                    {
                        e.Visible = true;
                    }
                    else
                    {
                        e.Visible = false;
                    }
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Keeps a visible row only when its status passes is_in_status_filter; a procedure that
        /// cannot be found fails that check and is hidden.
        /// </summary>
        private void filter_by_status(RowFilterEventArgs e)
        {
            if (e.Visible)
            {
                if (is_in_status_filter(e))
                {
                    e.Visible = true;
                }
                else
                {
                    e.Visible = false;
                }

                e.Handled = true;
            }

        }

        /// <summary>
        /// Looks up the bound procedure by list-source index. It logs and returns null when the
        /// data source is not a ProcedureList, the index is past the end, or the entry is null.
        /// </summary>
        private Procedure get_procedure(int index)
        {
            Procedure procedure = null;
            ProcedureList lstPriors = (priorsGridView.DataSource as ProcedureList);
            if (lstPriors == null)
            {
                Log.Error(Infra.PackageID.REPEDIT, "filter_by_order failed to convert data source.");
            }
            else if (index >= lstPriors.Count)
            {
                Log.Error(Infra.PackageID.REPEDIT, string.Format("filter_by_order invalid index({0}).", index));
            }
            else
            {
                procedure = lstPriors[index];
                if (procedure == null)
                {
                    Log.Error(Infra.PackageID.REPEDIT, string.Format("filter_by_order null procedure, index({0}).", index));
                }
            }
            return procedure;
        }

        /// <summary>
        /// Returns true when the procedure's status is empty or null, or matches an entry of
        /// m_lstStatusFilterList ignoring case. Example: "Completed" matches a filter entry
        /// "COMPLETED". A missing procedure returns false.
        /// </summary>
        private bool is_in_status_filter(RowFilterEventArgs e)
        {
            string sStatus;
            Procedure procedure = get_procedure(e.ListSourceRow);
           
            if (procedure != null)
            {
                sStatus = procedure.Status;
                
                // No status - the procedure appeard before the ADT server removal
                if (sStatus == string.Empty || sStatus == null)
                    return true;
                else
                {
                    foreach (string sFilterStatus in m_lstStatusFilterList)
                    {
                        if (string.Compare(sStatus, sFilterStatus, true) == 0)
                        {
                            return true;
                        }
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Runs while a cell is being edited: a Dictate change cascades into Load. A change in the
        /// select-all column moves m_nCheckedRows by one. Example: 3 visible and 3 checked,
        /// unchecking one gives 2 and the box turns Indeterminate.
        /// </summary>
        protected void priorsGridView_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            update_cell_dependencies(e.RowHandle, e.Column.Name, (bool)e.Value);
            if (e.Column.Name == m_sSelectAllColumnName)
            {                
                m_nCheckedRows += ((bool)e.Value == true) ? 1 : -1;
                set_selection_checkbox_state();
            }
           
            
        }

        /// <summary>
        /// Decides whether a cell may be edited. Load is locked for rows with an order and for rows
        /// not marked to dictate. Dictate is locked for a linked group when editing the group is
        /// not allowed. When removal is prevented, a linked row that is dictated cannot be
        /// unticked, while an unticked linked row can still be ticked.
        /// </summary>
        protected virtual void priorsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if ((priorsGridView as GridView).FocusedColumn.Name == m_sLoadCheckBoxColumn)
            {
                int index = priorsGridView.GetDataSourceRowIndex(priorsGridView.FocusedRowHandle);

                Procedure procedure = get_procedure(index);

                bool bOrder = (procedure != null && procedure.HasOrder);

                bool bDictate = (bool)priorsGridView.GetRowCellValue(priorsGridView.FocusedRowHandle, m_sDictateCheckBoxColumn);

                if (bOrder || !bDictate)
                {
                    e.Cancel = true;
                }
            }

            if ((priorsGridView as GridView).FocusedColumn.Name == m_sDictateCheckBoxColumn)
            {
                if (m_bIsLinkedStudy && !m_bAllowEditingLinkedStudiesGroup)
                {
                    e.Cancel = true;
                    return;
                }

                if (m_bIsLinkedStudy && m_bPreventRemovalFromLinkedStudiesGroup)
                {
                    int index = priorsGridView.GetDataSourceRowIndex(priorsGridView.FocusedRowHandle);
                    // The data-source index also indexes the clones, since both follow the same
                    // order.
                    ReportMultipleProcedureInfo multipleProcedureInfo = m_lstMultipleProcedureInfo[index];

                    if (multipleProcedureInfo.Linked)
                    {
                        bool bDictate = (bool)priorsGridView.GetRowCellValue(priorsGridView.FocusedRowHandle, m_sDictateCheckBoxColumn);
                        if (bDictate)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes with OK only if the user accepts any linked-group changes; otherwise the dialog
        /// stays open. Hide keeps the form alive for the next ShowDialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (verify_linked_studies_changes())
            {
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
        }

        /// <summary>
        /// Cancel skips the linked-group check; the caller should ignore the clones when the result
        /// is Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// The select-all box is disabled for a linked group when editing is not allowed or removal
        /// is prevented, matching the Dictate rules in priorsGridView_ShowingEditor.
        /// </summary>
        protected virtual void enable_selection_checkbox(bool bPreventRemovalFromLinkedStudiesGroup)
        {
            checkBoxSelectAll.Enabled = true;
            if (m_bIsLinkedStudy)
            {
                if (!m_bAllowEditingLinkedStudiesGroup || bPreventRemovalFromLinkedStudiesGroup)
                {
                    checkBoxSelectAll.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Checked when every visible row is checked, Unchecked when none is, Indeterminate
        /// otherwise. With no visible rows both counts are 0, and the first test yields Checked.
        /// </summary>
        protected void set_selection_checkbox_state()
        {
            CheckState state;
            if (m_nCheckedRows == m_nVisibleRows)
            {
                state = CheckState.Checked;
            }
            else if (m_nCheckedRows == 0)
            {
                state = CheckState.Unchecked;
            }
            else
            {
                state = CheckState.Indeterminate;
            }

            checkBoxSelectAll.CheckState = state; 
        }

        /// <summary>
        /// Reads the checkbox state after the click and writes it into the select-all column of
        /// every visible row. It calls update_cell_dependencies itself so that Load follows Dictate
        /// just as it does for a hand edit. The counter is then set directly: all visible rows or
        /// none.
        /// </summary>
        private void checkBoxSelectAll_Click(object sender, EventArgs e)
        {
            bool bChecked = checkBoxSelectAll.Checked;

            for (int row = 0; row < priorsGridView.RowCount; row++)
            {
                int rowHandle = priorsGridView.GetRowHandle(row);             

                if (rowHandle != int.MinValue)
                {
                    priorsGridView.SetRowCellValue(rowHandle, m_sSelectAllColumnName, bChecked);
                    update_cell_dependencies(rowHandle, m_sSelectAllColumnName, bChecked);
                }
            }
            m_nCheckedRows = bChecked ? m_nVisibleRows : 0;
        }

        /// <summary>
        /// Copies a Dictate change into Load only for rows that have a study. Other columns and
        /// rows without a study are left as they are. The copy goes through SetRowCellValue, so it
        /// lands in the clone's Load flag.
        /// </summary>
        private void update_cell_dependencies(int iRowHandle, string sColumnName, bool bChecked)
        {
            if (sColumnName == m_sDictateCheckBoxColumn)
            {
                int index = priorsGridView.GetDataSourceRowIndex(iRowHandle);

                Procedure procedure = get_procedure(index);

                bool bStudy = (procedure != null && procedure.HasStudy);

                if (bStudy)
                {
                    // Only studies can be loaded. Orders or priors with no images can not be loaded.
                    priorsGridView.SetRowCellValue(iRowHandle, m_sLoadCheckBoxColumn, bChecked); 
                }
            }
        }

        /// <summary>
        /// When the set is linked, editing is allowed and notification is on, this collects studies
        /// newly ticked for dictation and linked studies that were unticked. Orders and Load
        /// changes are ignored. If any were found it builds a prompt and asks the user. It returns
        /// true when nothing changed, when the check does not apply, or when the user answers with
        /// a result of 1.
        /// </summary>
        private bool verify_linked_studies_changes()
        {
            bool bRes = true;
            if (m_bIsLinkedStudy && m_bAllowEditingLinkedStudiesGroup && m_bNotifyOnLinkedStudiesGroupChanges)
            {
                // Identify if any changes were made to the list of studies that are part of a linked studies group.
                // We are ignoring the changed made to the load flags, because these changes are irrelevant to the linked studies group first opening. 
                // Changes in the load flags only affect the DESR section mapping area, not the available and linked studies.

                List<Procedure> priorsAdded = new List<Procedure>();
                List<Procedure> priorsRemoved = new List<Procedure>();

                foreach (ReportMultipleProcedureInfo info in m_lstMultipleProcedureInfo)
                {
                    // A study counts as added when it is dictated but was not linked, and as
                    // removed when it was linked but is no longer dictated.
                    if (info.Dictate && !info.Linked && info.Procedure.HasStudy)
                    {
                        priorsAdded.Add(info.Procedure);
                    }

                    if (!info.Dictate && info.Linked && info.Procedure.HasStudy)
                    {
                        priorsRemoved.Add(info.Procedure);
                    }
                }

                if (priorsAdded.Count > 0 || priorsRemoved.Count > 0)
                {
                    // The changes include adding or removing studies from the linked studies group so confirm with the user.
                    StringBuilder sbPrompt = new StringBuilder();
                    if (priorsAdded.Count > 0)
                    {
                        // One item uses the singular text; more use the numbered format. Example:
                        // 3 added studies gives the formatted text with 3, followed by the
                        // addition message.
                        string sAddedCountMessage = (priorsAdded.Count == 1) ? LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ONE_STUDY") :
                            string.Format(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_STUDIES_NUM"), priorsAdded.Count);
                        sbPrompt.Append(sAddedCountMessage);
                        sbPrompt.AppendLine(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_CHANGES_ADDITION"));

                    }

                    if (priorsRemoved.Count > 0)
                    {
                        string sRemovedCountMessage = (priorsRemoved.Count == 1) ? LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ONE_STUDY") :
                          string.Format(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_STUDIES_NUM"), priorsRemoved.Count);
                        sbPrompt.Append(sRemovedCountMessage);
                        sbPrompt.AppendLine(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_CHANGES_REMOVAL"));
                    }

                    sbPrompt.AppendLine();
                    sbPrompt.Append(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_CHANGES_VERIFICATION"));
                    
                    string sMessage = sbPrompt.ToString();
                    try
                    {
                        int nResult = 0;
                        // bRes follows the returned result; if the message box throws, the
                        // exception is swallowed and bRes keeps its value of true.
                        UIHelper.Instance.MessageBox(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_TITLE"), 0,
                            sMessage, 48, UILib.SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION, ref nResult);

                        bRes = (nResult == 1);
                    }
                    catch { }
                }
            }
            return bRes;
        }

        /// <summary>
        /// Builds a one-line summary of a procedure: a study label, then accession, study date,
        /// modalities, body part and description, each value in parentheses after its localized
        /// label.
        /// </summary>
        private string get_procedure_description(Procedure procedure)
        {
            return string.Format("{0} {1}({2}) {3}({4}) {5}({6}) {7}({8}) {9}({10})", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_STUDY"),
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ACCESSION"), procedure.Accession, LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_DATE"), procedure.StudyDate,
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_MODALITY"), procedure.IODMsg.GetTag("MODALITIES_IN_STUDY"),
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_BODY_PART"), procedure.IODMsg.GetTag("EVVINEX_STUDY_BODY_PART"),
                LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_DESCRIPTION"), procedure.Description);
        }

        #endregion

        #region Windows Generated Code

        #region Component Designer generated code

        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected WND_CFGBaseGridView priorsGridView;
        protected System.Windows.Forms.Panel panelBottom;
        protected System.Windows.Forms.CheckBox checkBoxSelectAll;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        protected DevExpress.XtraGrid.GridControl priorsGridControl;

        /// <summary>
        /// Disposes the designer component container only on explicit disposal, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid fills the form, and a bottom panel holds the select-all
        /// checkbox above a group box with the OK and Cancel buttons, whose clicks go to
        /// btnOK_Click and btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.priorsGridControl = new DevExpress.XtraGrid.GridControl();
            this.priorsGridView = new Talredex.WND_CFGBaseGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridView)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // priorsGridControl
            // 
            this.priorsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorsGridControl.Location = new System.Drawing.Point(0, 0);
            this.priorsGridControl.MainView = this.priorsGridView;
            this.priorsGridControl.Name = "priorsGridControl";
            this.priorsGridControl.Size = new System.Drawing.Size(808, 153);
            this.priorsGridControl.TabIndex = 4;
            this.priorsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.priorsGridView});
            // 
            // priorsGridView
            // 
            this.priorsGridView.ActiveColumn = null;
            this.priorsGridView.DefaultSettingsPath = null;
            this.priorsGridView.GridControl = this.priorsGridControl;
            this.priorsGridView.Name = "priorsGridView";
            this.priorsGridView.OptionsCustomization.AllowGroup = false;
            this.priorsGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.priorsGridView.OptionsView.ShowDetailButtons = false;
            this.priorsGridView.OptionsView.ShowGroupPanel = false;
            this.priorsGridView.OptionsView.ShowIndicator = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.checkBoxSelectAll);
            this.panelBottom.Controls.Add(this.groupBox1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 153);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(808, 103);
            this.panelBottom.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOK);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(808, 66);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.Location = new System.Drawing.Point(284, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 28);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.Location = new System.Drawing.Point(444, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBoxSelectAll
            // 
            this.checkBoxSelectAll.AutoSize = true;
            this.checkBoxSelectAll.Location = new System.Drawing.Point(4, 7);
            this.checkBoxSelectAll.Name = "checkBoxSelectAll";
            this.checkBoxSelectAll.Size = new System.Drawing.Size(99, 23);
            this.checkBoxSelectAll.TabIndex = 5;
            this.checkBoxSelectAll.Text = "Dictate All";
            this.checkBoxSelectAll.UseVisualStyleBackColor = true;
            // 
            // MultipleAccessionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 286);
            this.Controls.Add(this.priorsGridControl);
            this.Controls.Add(this.panelBottom);
            this.Font = new System.Drawing.Font("Comic Sans MS", 10F);
            this.Name = "MultipleAccessionsDialog";
            this.Text = "MultipleAccessionsDialog";
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridView)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
