/*
 * A list of rendered reports whose Dispose disposes every entry in list order.
 */
using System;
using System.Collections.Generic;

namespace REPCORE
{
	public class RenderedReportContainer: List<RenderedReport>, IDisposable
	{
		public void Dispose()
		{
			foreach (RenderedReport renderedReport in this)
			{
				renderedReport.Dispose();
			}
		}
	}
}
