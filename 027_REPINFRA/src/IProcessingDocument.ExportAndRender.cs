using System;
using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
    #region IProcessingDocument
	/// <summary>
	/// A document that is used to analyze the content of the report.
	/// </summary>
	/// <remarks>It is a proxy via interop to the ProcessingDocument object.</remarks>
    public interface IProcessingDocument : IProcessingDocumentBase, IDisposable
    {
		/// <summary>
		/// Convert the report content to a certain format.
		/// </summary>
		/// <remarks>Use <see cref="MINFRA.enSerializeFormat"/> for valid format.</remarks>
		/// <param name="format">format to convert the report content to</param>
		/// <returns>A <see cref="Infra.RawData"/> containing the content of the report in the specified format.</returns>
		Infra.RawData Export(string format);

        /// <summary>
        /// Convert the report content to a trueformat
        /// </summary>
        /// <returns>A <see cref="Infra.RawData"/> containing the content of the report in the specified format.</returns>
        Infra.RawData TrueFormatTextExport();

        /// <summary>
        /// Convert the report content to a plaintext format
        /// </summary>
        /// <returns>A <see cref="Infra.RawData"/> containing the content of the report in the specified format.</returns>
        Infra.RawData PlainTextExport(string format);

        /// <summary>
        /// Convert the report content to a impression text format
        /// </summary>
        /// <returns>A <see cref="Infra.RawData"/> containing the content of the report in the specified format.</returns>
        Infra.Status ImpressionTextExport(string format, string impressionSectionIdentifier, out Infra.RawData impressionTextData, out Infra.RawData bodyWithoutImpressionTextData);

		/// <summary>
		/// Renders the report in the given format, with options taken from RenderReportParams.
		/// </summary>
		Infra.RawData RenderReport(string format, RenderReportParams RenderReportParams);

		/// <summary>
		/// Renders the report in the given format with the given rendering options.
		/// </summary>
		Infra.RawData RenderReport(string format, RenderReportParams RenderReportParams, RenderReportSpecificOptions renderReportSpecificOptions);

		/// <summary>
		/// Renders the report like RenderReport; a rendering of the same format, parameters and options
		/// that is still valid is returned again instead of rendering anew.
		/// </summary>
		Infra.RawData RenderReportWithCache(string format, RenderReportParams RenderReportParams, RenderReportSpecificOptions renderReportSpecificOptions);

		/// <summary>
		/// Convert the report content to a certain format, with or without the key images bound in.
		/// </summary>
		Infra.RawData Export(string format, ExportMode exportMode);

		/// <summary>
		/// The structured fields of the report with their values, as XML.
		/// </summary>
		Infra.RawData ExportStructuredFieldsXml();
		/// <summary>
		/// Concat text in the report.
		/// </summary>
		/// <remarks>Use <see cref="MINFRA.enSerializeFormat"/> for valid format.</remarks>
		/// <param name="format"><see cref="MINFRA.enSerializeFormat"/>The format of the contents (format for the addendum?)</param>
		/// <param name="addendum"><see cref="Infra.RawData"/> additional text to concat</param>
		/// <param name="mainText"><see cref="Infra.RawData"/>The main text to conact to</param>
		/// <param name="location"><see cref="REPINFRA.TextLocationOption"/> Placement of the concat (start or end?)</param>
		/// <returns>The joined text obtained by concatenating 2 texts</returns>
		Infra.RawData AppendData(string format, Infra.RawData addendum, Infra.RawData mainText, TextLocationOption location);

		/// <summary>
		/// Reset all the colors applied during the different steps of the TMR to the ones they had before processing.
		/// </summary>
        void RestoreOriginalColors();
		/// <summary>
		/// Access the Raw data for this document.
		/// </summary>
		/// <see cref="Infra.RawData"/>
        RawData Data
        {
            // Setting Data replaces the whole content of the document.
            get;
            set;
        }

		/// <summary>
		/// Insert a raster layout in the document. 
		/// </summary>
		/// <remarks><see cref="Infra.RasterLayout"/>See RasterLayout for use details.</remarks>
		/// <see cref="Infra.RasterLayout"/>
        void InsertRasterLayout(RasterLayout rasterLayout);

		/// <summary>
		/// Insert a raster layout in the document, using the master template data and the study instance UID.
		/// </summary>
        void InsertRasterLayout(RasterLayout rasterLayout, RawData masterTemplateData, string studyInstanceUID);

		/// <summary>
		/// Print the document on the default printer.
		/// </summary>
        void Print();

		/// <summary>
		/// Insert HTML in the document
		/// </summary>
        void InsertHtml(string html);
    }
    #endregion
}
