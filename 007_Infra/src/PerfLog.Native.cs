using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Infra
{
	public partial class PerfLog
	{
		private static readonly Dictionary<string, Stopwatch> m_started = new Dictionary<string, Stopwatch>();

		/// <summary>
		/// Records a performance event in the log file: quantity 1 starts operation, -1 ends it
		/// and logs the milliseconds since its start.
		/// </summary>
		public static void Log(string category, int quantity, string operation)
		{
			string key = category + "|" + operation;
			long elapsed = -1;
			lock(m_started)
			{
				Stopwatch watch;
				if(quantity == (int)Action.Start)
					m_started[key] = Stopwatch.StartNew();
				else if(quantity == (int)Action.End && m_started.TryGetValue(key, out watch))
				{
					elapsed = watch.ElapsedMilliseconds;
					m_started.Remove(key);
				}
			}
			Infra.Log.WritePerf(category, quantity, operation, elapsed);
		}
	}
}
