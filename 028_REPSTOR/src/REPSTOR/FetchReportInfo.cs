/*
 * Carries one report index, set at construction and held in a public mutable field.
 */
namespace REPSTOR
{
    public class FetchReportInfo
    {
        #region Construction
        public FetchReportInfo(int iReportIndex)
        {
            ReportIndex = iReportIndex;
        }
        #endregion

        #region Data
        public int ReportIndex;
        #endregion
    };
}
