/*
 * Wraps the category and operation strings in NonManagedString objects and passes them, with the
 * quantity, to NativeMethods.LogB; both wrappers are disposed after the call.
 */
using Infra;

namespace Qualerex.Infra.Log
{
	public class PerfLog
	{
		private PerfLog() {}

		public static unsafe void LogB(
			string		category,
			int			quantity,
			string		operation
			)
		{
			using (NonManagedString nmCategory = new NonManagedString(category))
			using (NonManagedString nmOperation = new NonManagedString(operation))
			{
				NativeMethods.LogB(
					nmCategory,
					quantity,
					nmOperation
					);
			}
		}
	}
}
