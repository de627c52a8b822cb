/*
 * Gathers every export setting into one object that a single constructor fills, with protected
 * setters so values stay fixed after creation unless a subclass changes them. The settings cover
 * text table padding, PDF and RTF enable flags, per-format rendering behaviours, digital signature
 * inputs, an analysis table mode, server name and protocol, text encoding, extra URL parameters
 * and per-report-status notification flags. Nothing here reads or acts on the values.
 */
using System;
using Newtonsoft.Json.Linq;

namespace REPINFRA
{
    public class ExportConfigurationBase : ConfigurationBase
    {
        #region Public Properties

        /// <summary>
        /// The padding is an int count and is not checked, so zero or negative values pass through.
        /// </summary>
        public int TextTableColumnBlankPadding { get; protected set; }

        public String TextTableColumnSuffix { get; protected set; }

        public Boolean EnablePDFExport { get; protected set; }

        public Boolean EnableRTFExport { get; protected set; }

        public Boolean BoundKeyImages { get; protected set; }

        /// <summary>
        /// PDF and RTF each get the same four behaviour kinds: links, key images, analysis and
        /// structured fields. HTML has only a key images behaviour.
        /// </summary>
        public ReportRenderingHyperlinkBehaviour PDFLinksBehaviour { get; protected set; }

        public ReportRenderingKeyImagesBehavior PDFKeyImagesBehavior { get; protected set; }

        public ReportRenderingAnalysisBehavior PDFAnalysisBehavior { get; protected set; }

        public ReportRenderingStructuredFieldsBehavior PDFStructuredFieldsBehavior { get; protected set; }

        public ReportRenderingHyperlinkBehaviour RTFLinksBehaviour { get; protected set; }

        public ReportRenderingKeyImagesBehavior RTFKeyImagesBehavior { get; protected set; }

        public ReportRenderingAnalysisBehavior RTFAnalysisBehavior { get; protected set; }

        public ReportRenderingStructuredFieldsBehavior RTFStructuredFieldsBehavior { get; protected set; }

        public ReportRenderingKeyImagesBehavior HTMLKeyImagesBehavior { get; protected set; }

        /// <summary>
        /// The signature values are three plain strings kept exactly as passed. Nothing here checks
        /// that the file path exists or that the URL is well formed, whatever the enable flag says.
        /// </summary>
        public Boolean EnablePDFDigitalSignature { get; protected set; }

        public String PDFDigitalSignatureCertificateFile { get; protected set; }

        public String PDFDigitalSignatureCertificatePassword { get; protected set; }

        public String PDFDigitalSignatureTimeServerURL { get; protected set; }

        public AnalysisTableExportMode AnalysisTableExportMode { get; protected set; }

        public String VueMotionServerName { get; protected set; }

        public String VueMotionProtocol { get; protected set; }

        public Boolean AddNewLineSeparatorOnAddendum { get; protected set; }

        /// <summary>
        /// These two prelim notification flags are stored apart from the six ShowNotificationOn
        /// flags below, and nothing here reconciles the two groups.
        /// </summary>
        public Boolean ShowPrelimNotificationOnReviewedReport { get; protected set; }

        public Boolean ShowPrelimNotificationOnWetReadReport { get; protected set; }

        /// <summary>
        /// Paired with UseTextEncoding; the code page number is stored without checking that such a
        /// code page exists.
        /// </summary>
        public Boolean UseTextEncoding { get; protected set; }
        public int EncodingCodePage { get; protected set; }

        public Boolean ExportStructuredFieldXml { get; protected set; }

        public String AdditionalUrlParams { get; protected set; }

        /// <summary>
        /// There are six per-status flags, one per report status named. Each is independent, so any
        /// combination is allowed.
        /// </summary>
        public Boolean ShowNotificationOnWetReadReport { get; protected set; }
        public Boolean ShowNotificationOnPrelimReport { get; protected set; }
        public Boolean ShowNotificationOnAddendumReport { get; protected set; }
        public Boolean ShowNotificationOnReviewedReport { get; protected set; }
        public Boolean ShowNotificationOnApprovedReport { get; protected set; }
        public Boolean ShowNotificationOnFinalReport { get; protected set; }


        #endregion

        #region Public Methods
        /// <summary>
        /// The thirty-four parameters follow the property declaration order one for one, which lets
        /// you check a call by reading the property list top to bottom. Many neighbouring
        /// parameters share a type, such as the four behaviour enums per format and runs of
        /// Booleans, so a misplaced argument can still compile. When adding a setting, insert the
        /// parameter at the matching position and update every caller.
        /// </summary>
        public ExportConfigurationBase(int iTextTableColumnBlankPadding,
            String sTextTableColumnSuffix,
            Boolean bEnablePDFExport,
            Boolean bEnableRTFExport,
            Boolean bBoundKeyImages,
            ReportRenderingHyperlinkBehaviour ePDFLinksBehaviour,
            ReportRenderingKeyImagesBehavior ePDFKeyImagesBehavior,
            ReportRenderingAnalysisBehavior ePDFAnalysisBehavior,
            ReportRenderingStructuredFieldsBehavior ePDFStructuredFieldsBehavior,
            ReportRenderingHyperlinkBehaviour eRTFLinksBehaviour,
            ReportRenderingKeyImagesBehavior eRTFKeyImagesBehavior,
            ReportRenderingAnalysisBehavior eRTFAnalysisBehavior,
            ReportRenderingStructuredFieldsBehavior eRTFStructuredFieldsBehavior,
            ReportRenderingKeyImagesBehavior eHTMLKeyImagesBehavior,
            Boolean bEnablePDFDigitalSignature,
            String sPDFDigitalSignatureCertificateFile,
            String sPDFDigitalSignatureCertificatePassword,
            String sPDFDigitalSignatureTimeServerURL,
            AnalysisTableExportMode eAnalysisTableExportMode,
            String sVueMotionServerName,
            String sVueMotionProtocol,
            Boolean bAddNewLineSeparatorOnAddendum,
            Boolean bShowPrelimNotificationOnReviewedReport,
            Boolean bShowPrelimNotificationOnWetReadReport,
            Boolean bUseTextEncoding,
            Int32 iEncodingCodePage,
            Boolean bExportStructuredFieldXml,
            String sAdditionalUrlParams,
            Boolean bShowNotificationOnWetReadReport,
            Boolean bShowNotificationOnPrelimReport,
            Boolean bShowNotificationOnAddendumReport,
            Boolean bShowNotificationOnReviewedReport,
            Boolean bShowNotificationOnApprovedReport,
            Boolean bShowNotificationOnFinalReport)
        {
            // Each assignment uses only its own parameter, so the order of the statements does not
            // matter.
            TextTableColumnBlankPadding = iTextTableColumnBlankPadding;
            TextTableColumnSuffix = sTextTableColumnSuffix;
            EnablePDFExport = bEnablePDFExport;
            EnableRTFExport = bEnableRTFExport;
            BoundKeyImages = bBoundKeyImages;
            PDFLinksBehaviour = ePDFLinksBehaviour;
            PDFKeyImagesBehavior = ePDFKeyImagesBehavior;
            PDFAnalysisBehavior = ePDFAnalysisBehavior;
            PDFStructuredFieldsBehavior = ePDFStructuredFieldsBehavior;
            RTFLinksBehaviour = eRTFLinksBehaviour;
            RTFKeyImagesBehavior = eRTFKeyImagesBehavior;
            RTFAnalysisBehavior = eRTFAnalysisBehavior;
            RTFStructuredFieldsBehavior = eRTFStructuredFieldsBehavior;
            HTMLKeyImagesBehavior = eHTMLKeyImagesBehavior;
            EnablePDFDigitalSignature = bEnablePDFDigitalSignature;
            PDFDigitalSignatureCertificateFile = sPDFDigitalSignatureCertificateFile;
            PDFDigitalSignatureCertificatePassword = sPDFDigitalSignatureCertificatePassword;
            PDFDigitalSignatureTimeServerURL = sPDFDigitalSignatureTimeServerURL;
            AnalysisTableExportMode = eAnalysisTableExportMode;
            VueMotionServerName = sVueMotionServerName;
            VueMotionProtocol = sVueMotionProtocol;
            AddNewLineSeparatorOnAddendum = bAddNewLineSeparatorOnAddendum;
            ShowPrelimNotificationOnReviewedReport = bShowPrelimNotificationOnReviewedReport;
            ShowPrelimNotificationOnWetReadReport = bShowPrelimNotificationOnWetReadReport;
            UseTextEncoding = bUseTextEncoding;
            EncodingCodePage = iEncodingCodePage;
            ExportStructuredFieldXml = bExportStructuredFieldXml;
            AdditionalUrlParams = sAdditionalUrlParams;
            ShowNotificationOnWetReadReport = bShowNotificationOnWetReadReport;
            ShowNotificationOnPrelimReport = bShowNotificationOnPrelimReport;
            ShowNotificationOnAddendumReport = bShowNotificationOnAddendumReport;
            ShowNotificationOnReviewedReport = bShowNotificationOnReviewedReport;
            ShowNotificationOnApprovedReport = bShowNotificationOnApprovedReport;
            ShowNotificationOnFinalReport = bShowNotificationOnFinalReport;
        }
        #endregion
    }
}
