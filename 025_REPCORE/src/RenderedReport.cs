/*
 * Bundles a rendered report with its session context and a linked-report flag, and releases both
 * when disposed.
 */
using System;
using REPSTOR;
using Infra;

namespace REPCORE
{
	public class RenderedReport: IDisposable
	{
		private SessionContextWrapper m_ptrContext	= null;
		private Report m_RenderedReport				= null;
		private bool m_bIsLinkedReport				= false;

		public RenderedReport(SessionContextWrapper ptrContext, Report renderedReport, bool bIsLinkedReport)
		{
			m_RenderedReport = renderedReport;
			m_ptrContext = ptrContext;
			m_bIsLinkedReport = bIsLinkedReport;
		}

		public SessionContextWrapper Context
		{
			get
			{
				return m_ptrContext;
			}
		}

		public Report Report
		{
			get
			{
				return m_RenderedReport;
			}
		}

		public bool IsLinkedReport
		{
			get
			{
				return m_bIsLinkedReport;
			}
		}

		public void Dispose()
		{
			// Only a linked report has its context uninitialized here; for other reports the
			// context is left untouched.
			if (m_bIsLinkedReport && m_ptrContext != null)
			{
				m_ptrContext.Uninitialize();
			}

			// The report may have been passed as null, so it is disposed only when present.
			if (m_RenderedReport != null)
			{
				m_RenderedReport.Dispose();
			}
		}
	}
}
