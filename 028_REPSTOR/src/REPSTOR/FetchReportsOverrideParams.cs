/*
 * Extends the procedure-loading override parameters with two read-only report-fetch settings; both
 * keep their initial values, MDLHasSrDoNotCare and false, because nothing in this class assigns
 * them afterwards.
 */
namespace REPSTOR
{
    public class FetchReportsOverrideParams : LoadProceduresOverrideParams
    {
        #region Properties

        private MDLHasSrEnumManaged m_hasSrShouldBeFetched = MDLHasSrEnumManaged.MDLHasSrDoNotCare;
        public MDLHasSrEnumManaged HasSrShouldBeFetched
        {
            get
            {
                return m_hasSrShouldBeFetched;
            }
        }

        private bool m_renderMlaReports = false;
        public bool RenderMlaReports
        {
            get
            {
                return m_renderMlaReports;
            }
        }
        #endregion
    }
}
