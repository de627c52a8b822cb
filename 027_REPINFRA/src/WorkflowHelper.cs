/*
 * Two event arguments without data, differing only in the fixed string each passes to
 * BaseEventArgs: one for cancellation, one for failure.
 */
using Infra;

namespace REPINFRA
{
	public class DictateReportWithoutStudyCancelledEventArgs : BaseEventArgs
	{
		public DictateReportWithoutStudyCancelledEventArgs()
			: base("reporting.dictate.report.without.study.cancelled")
		{

		}
	}

	public class DictateReportWithoutStudyFailedEventArgs : BaseEventArgs
	{
		public DictateReportWithoutStudyFailedEventArgs()
			: base("reporting.dictate.report.without.study.failed")
		{

		}
	}
}
