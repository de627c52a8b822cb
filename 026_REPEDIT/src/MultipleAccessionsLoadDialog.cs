/*
 * Adapts the multiple-accessions dialog for loading additional reported studies. It sets localized
 * load captions, ties the select-all checkbox to the load column, blocks editing in the dictate
 * column and replaces the selection-checkbox handling with an empty method.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using REPUI;
using REPUI;

namespace REPEDIT
{
    public class MultipleAccessionsLoadDialog: MultipleAccessionsDialog
    {
        public MultipleAccessionsLoadDialog(Form owner)
            : base(false, false, null, false, false, owner)
        {
            Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_LOAD_ADDITIONAL_REPORTED_STUDIES");
            checkBoxSelectAll.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_LOAD_ALL");
            // Select-all acts on the load checkbox column in this dialog.
            m_sSelectAllColumnName = m_sLoadCheckBoxColumn;
        }

        public DialogResult ShowDialog(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            return ShowDialog(lstMultipleProcedureInfo, false);
        }

        override protected void priorsGridView_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (priorsGridView.FocusedColumn.Name == m_sDictateCheckBoxColumn)
            {
                // Cancelling before the base handler runs keeps the dictate column read-only,
                // since the base handler receives e already cancelled.
                e.Cancel = true;
            }
            base.priorsGridView_ShowingEditor(sender, e);
        }

        /// <summary>
        /// The empty body replaces the base behaviour, so the flag is ignored in this dialog.
        /// </summary>
        override protected void enable_selection_checkbox(bool bPreventRemovalFromLinkedStudiesGroup)
        {
        }
    }
}
