/*
 * Turns a running event total, reported through UpdateCount, into average rates since construction
 * and over a recent window of a chosen number of minutes. Each call records the positive increase
 * with a timestamp, drops records older than the window, and recomputes both per-second averages.
 * The per-minute properties are derived from those.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Qualerex.Common.Utils.Monitoring
{
    public class ThroughputCounter
    {
        int RecentMs;
        int LastKnownCount;
        DateTime StartTime;
        HashSet<Tuple<DateTime, int>> RecentIncreases = new HashSet<Tuple<DateTime, int>>();

        public double TotalAvgPerSec { get; private set; }
        public double RecentAvgPerSec { get; private set; }

        public double TotalAvgPerMin
        {
            get
            {
                // The result is capped at the number of events seen, so early readings stay
                // realistic. For example, 5 events in 2 s gives 150 per minute, which is capped to
                // 5.
                return Math.Min(LastKnownCount, TotalAvgPerSec * 60);
            }
        }
        public double RecentAvgPerMin
        {
            get
            {
                return Math.Min(LastKnownCount, RecentAvgPerSec * 60);
            }
        }

        public ThroughputCounter(int avgMinutes)
        {
            if (avgMinutes < 1) throw new ArgumentException("The number of recent minutes must be 1 or more.");
            RecentMs = avgMinutes * 60000; //milliseconds in a minute
            StartTime = DateTime.Now;
        }

        public void UpdateCount(int totalEvents)
        {
            var now = DateTime.Now;
            // On the first call LastKnownCount is 0, so the whole total counts as one increase.
            int diff = totalEvents - LastKnownCount;

            LastKnownCount = totalEvents;
            if (diff > 0)
            {
                RecentIncreases.Add(new Tuple<DateTime, int>(now, diff));
            }
            else if (diff < 0)
            {
                throw new ArgumentException("The total events number has decreased.");
            }

            double totalMs = (now - StartTime).TotalMilliseconds + 1; //+1 to avoid dividing by 0
            // The per-second rate is also capped at the total, because a run shorter than a second
            // would otherwise inflate it.
            TotalAvgPerSec = Math.Min(totalEvents, (totalEvents * 1000d) / totalMs);

            RecentIncreases.RemoveWhere(record => (now - record.Item1).TotalMilliseconds > RecentMs);
            // Until a full window has passed, the recent rate is the same as the overall rate.
            if (totalMs < RecentMs)
            {
                RecentAvgPerSec = TotalAvgPerSec;
            }
            else
            {
                // The sum of increases inside the window is divided by the window length in
                // seconds. For example, 600 events in a 5-minute window (300 s) gives 2 per
                // second.
                RecentAvgPerSec = (double)RecentIncreases.Sum(tup => tup.Item2) / (RecentMs / 1000);
            }
        }
    }
}
