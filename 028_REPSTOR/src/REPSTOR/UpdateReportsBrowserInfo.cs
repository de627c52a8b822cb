/*
 * Bundles whether to quick-print, which report index to print and the owning Windows Forms window,
 * so the three values can be passed together as one object.
 */
namespace REPSTOR
{
    public class UpdateReportsBrowserInfo
    {
        public bool QuickPrint;
        public int ReportToPrintIndex;
        public System.Windows.Forms.Form OwnerForm;

        public UpdateReportsBrowserInfo(bool bQuickPrint, int iReportToPrintIndex,
                                            System.Windows.Forms.Form ownerForm)
        {
            QuickPrint = bQuickPrint;
            ReportToPrintIndex = iReportToPrintIndex;
            OwnerForm = ownerForm;
        }
    }
}
