/*
 * Passes the given base object straight to the base class constructor and stores nothing else.
 */
using REPINFRA;

namespace REPCORE
{
    public class ReviewReportConfigurationImp : ReviewReportConfiguration
    {
        //CTOR
        public ReviewReportConfigurationImp(ReviewReportConfigurationBase reviewReportConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(reviewReportConfigurationBase)
        {
        }
    }
}
