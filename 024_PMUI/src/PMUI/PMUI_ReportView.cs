/*
 * Shows one study's heading and report text on a read-only page. A study selection picks the study
 * by the selection manager's current patient and the list's first index. ShowStudy then moves the
 * ReportResponse subscription to that study and clears both texts, so the report appears only when
 * that study raises ReportResponse. ClearAll drops the subscription and empties the page.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using PM;

namespace PMUI
{
	/// <summary>
	/// The report view: a read-only page with the selected study's heading and the report text the
	/// model delivers for it (PM_BaseNodeBindingWrapper.ReportResponse).
	/// </summary>
	public class PMUI_ReportView : PMUI_BaseView
	{
		private System.Windows.Forms.Label lblStudy;
		private System.Windows.Forms.TextBox txtReport;
		/// <summary>
		/// The study whose ReportResponse this view listens to; null when none.
		/// </summary>
		private PM_BaseNodeBindingWrapper m_pReportStudy;

		public PMUI_ReportView()
		{
			InitializeComponent();
			m_eViewID = (int)COMMON.VIEW_TYPE.Report;
		}

		private void InitializeComponent()
		{
			this.lblStudy = new System.Windows.Forms.Label();
			this.txtReport = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblStudy
			// 
			this.lblStudy.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblStudy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
			this.lblStudy.Name = "lblStudy";
			this.lblStudy.Size = new System.Drawing.Size(400, 22);
			this.lblStudy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtReport
			// 
			this.txtReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtReport.Multiline = true;
			this.txtReport.Name = "txtReport";
			this.txtReport.ReadOnly = true;
			this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReport.BackColor = System.Drawing.Color.White;
			// 
			// PMUI_ReportView
			// 
			this.Controls.Add(this.txtReport);
			this.Controls.Add(this.lblStudy);
			this.Name = "PMUI_ReportView";
			this.Size = new System.Drawing.Size(400, 300);
			this.ResumeLayout(false);
		}

		/// <summary>The report text shown.</summary>
		public string ReportText
		{
			get { return txtReport.Text; }
		}

		/// <summary>The heading shown: description and date of the selected study.</summary>
		public string StudyTitle
		{
			get { return lblStudy.Text; }
		}

		public override void SelectChanged(object source, ArrayList pList, COMMON.SELECTION_TYPE eType)
		{
			// Ignores this view's own selections, empty lists and anything but study selections.
			if ((pList == null) || (pList.Count == 0) || (source == this) || (eType != COMMON.SELECTION_TYPE.STUDY_SEL))
				return;
			if (m_pNode == null || m_pSelectionManager == null)
				return;
			int nPatient = m_pSelectionManager.CurrentPatient;
			if (nPatient < 0 || nPatient >= m_pNode.Count)
				return;
			// Only the first selected study is shown: a list holding 2 and 5 shows study 2.
			int nStudy = (int)pList[0];
			if (nStudy < 0 || nStudy >= m_pNode[nPatient].Count)
				return;
			ShowStudy(m_pNode[nPatient][nStudy]);
		}

		/// <summary>Shows a study's heading and listens for its report; the previous study is let go.</summary>
		public void ShowStudy(PM_BaseNodeBindingWrapper pStudy)
		{
			// Unsubscribing first keeps a late report of the previous study from overwriting this
			// one.
			if (m_pReportStudy != null)
				m_pReportStudy.ReportResponse -= new PM_BaseNodeBindingWrapper.ReportResponseHandler(OnReportResponse);
			m_pReportStudy = pStudy;
			txtReport.Text = "";
			lblStudy.Text = "";
			if (pStudy == null)
				return;
			lblStudy.Text = pStudy.GetField("STUDY_DESCRIPTION", -1) + "  " + pStudy.GetField("STUDY_DATE_AND_TIME_NO_SEC", -1);
			pStudy.ReportResponse += new PM_BaseNodeBindingWrapper.ReportResponseHandler(OnReportResponse);
		}

		private void OnReportResponse(PM_Report pRep)
		{
			// A null report leaves the cleared text empty.
			if (pRep != null)
				txtReport.Text = pRep.sData;
		}

		public override void ClearAll()
		{
			ShowStudy(null);
		}
	}
}
