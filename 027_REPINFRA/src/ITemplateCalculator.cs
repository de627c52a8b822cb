/*
 * Scores template usage from a last-used time held as a long and a usage counter, and tests both
 * recency and time range.
 */
using REPINFRA;

namespace REPINFRA
{
    #region ITemplateCalculator
    /// <summary>
	/// Template usage calculations
    /// </summary>
    /// <seealso cref="REPINFRA.ITemplateMatcher"/>
    public interface ITemplateCalculator
  {
    double GetRecentlyUsedFactor(long last_used, int usage_counter);
    bool IsRecentlyUsed(long last_used, int usage_counter);
    bool IsInTimeRange(long last_used);
  }
  #endregion
}
