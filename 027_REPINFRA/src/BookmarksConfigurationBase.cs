/*
 * Carries bookmark and hyperlink settings as twenty values that one constructor sets, with
 * protected setters so only a subclass can change them. The abstract derived class builds a new
 * instance from an existing one by reading every property and passing it back into that same
 * constructor. It then leaves two write operations for concrete subclasses to implement. Settings
 * move one way: from a source instance, through the base constructor, into the derived object.
 */
using System;

namespace REPINFRA
{
    /// <summary>
    /// Properties are declared in a different order from the constructor parameters. For example,
    /// EnableDetailsAdding is the third property but the tenth parameter, so check arguments
    /// against the parameter list and not the property list.
    /// </summary>
    public class BookmarksConfigurationBase : ConfigurationBase
    {
        #region Public Properties
        public Boolean EnableEditorHyperlinkBookmarks { get; protected set; }
        public Boolean EnableMeasurementAdding { get; protected set; }
        public Boolean EnableDetailsAdding { get; protected set; }
        public Boolean EnableAutojumpOnAdding { get; protected set; }
        public String MultiMeasurementSeperator { get; protected set; }
        public Boolean RemoveDocumentTargets { get; protected set; }
        public Boolean IncludePriorsInLastBookmark { get; protected set; }
        public Boolean DoubledInputPositionInHyperlinks { get; protected set; }
        public Boolean MeasurementParenthesis { get; protected set; }
        public String MeasurementParenthesisPrefix { get; protected set; }
        public String MeasurementParenthesisSuffix { get; protected set; }
        public String DetailsFullFormat { get; protected set; }
        public String DetailsFormatSeriesAndDate { get; protected set; }
        public String DetailsFormatSeriesAndImage { get; protected set; }
        public String DetailsFormatSeries { get; protected set; }
        public String DetailsFormatDate { get; protected set; }
        public Boolean AddDateForCurrentStudy { get; protected set; }
        public Boolean AddDateForPriorStudy { get; protected set; }
        public Boolean CheckHyperlinksExistence { get; protected set; }
        public Boolean AlwaysAddDetailsForBookmarkWithoutMeasurement { get; protected set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// All arguments are positional, and fourteen of the twenty are Boolean, so swapping two
        /// flags in a call still compiles. No value is validated, and strings, including null, are
        /// kept exactly as passed.
        /// </summary>
        public BookmarksConfigurationBase(Boolean bEnableEditorHyperlinkBookmarks,
            Boolean bEnableMeasurementAdding,
            Boolean bEnableAutojumpOnAdding,
            String sMultiMeasurementSeperator,
            Boolean bRemoveDocumentTargets,
            Boolean bDoubledInputPositionInHyperlinks,
            Boolean bMeasurementParenthesis,
            String sMeasurementParenthesisPrefix,
            String sMeasurementParenthesisSuffix,
            Boolean bEnableDetailsAdding,
            Boolean bIncludePriorsInLastBookmark,
            String sDetailsFullFormat,
            String sDetailsFormatSeriesAndDate,
            String sDetailsFormatSeriesAndImage,
            String sDetailsFormatSeries,
            String sDetailsFormatDate,
            Boolean bAddDateForCurrentStudy,
            Boolean bAddDateForPriorStudy,
            Boolean bCheckHyperlinksExistence,
            Boolean bAlwaysAddDetailsForBookmarkWithoutMeasurement)
        {
            EnableEditorHyperlinkBookmarks= bEnableEditorHyperlinkBookmarks;
            EnableMeasurementAdding= bEnableMeasurementAdding;
            EnableAutojumpOnAdding= bEnableAutojumpOnAdding;
            MultiMeasurementSeperator= sMultiMeasurementSeperator;
            RemoveDocumentTargets= bRemoveDocumentTargets;
            DoubledInputPositionInHyperlinks= bDoubledInputPositionInHyperlinks;
            MeasurementParenthesis= bMeasurementParenthesis;
            MeasurementParenthesisPrefix= sMeasurementParenthesisPrefix;
            MeasurementParenthesisSuffix= sMeasurementParenthesisSuffix;

            // The assignments from here on take parameters ten to twenty, which cover the details
            // flags and format strings.
            EnableDetailsAdding = bEnableDetailsAdding;
            IncludePriorsInLastBookmark = bIncludePriorsInLastBookmark;
            DetailsFullFormat = sDetailsFullFormat;
            DetailsFormatSeriesAndDate = sDetailsFormatSeriesAndDate;
            DetailsFormatSeriesAndImage = sDetailsFormatSeriesAndImage;
            DetailsFormatSeries = sDetailsFormatSeries;
            DetailsFormatDate = sDetailsFormatDate;
            AddDateForCurrentStudy = bAddDateForCurrentStudy;
            AddDateForPriorStudy = bAddDateForPriorStudy;
            CheckHyperlinksExistence = bCheckHyperlinksExistence;
            AlwaysAddDetailsForBookmarkWithoutMeasurement = bAlwaysAddDetailsForBookmarkWithoutMeasurement;
        }
        #endregion
    }

    /// <summary>
    /// A subclass starts with the same twenty values as the instance it is built from. It must
    /// implement the two write methods below.
    /// </summary>
    public abstract class BookmarksConfiguration: BookmarksConfigurationBase
    {
        #region Public Methods
        /// <summary>
        /// Every argument is read from the source before the base constructor runs, so a null
        /// source throws a NullReferenceException. The list follows the base parameter order one
        /// for one. Adding a setting means extending the base constructor and this call together,
        /// or later values shift into the wrong slots without a compile error.
        /// </summary>
        public BookmarksConfiguration(BookmarksConfigurationBase bookmarksConfigurationBase) :
            base(bookmarksConfigurationBase.EnableEditorHyperlinkBookmarks, bookmarksConfigurationBase.EnableMeasurementAdding,
                bookmarksConfigurationBase.EnableAutojumpOnAdding,  bookmarksConfigurationBase.MultiMeasurementSeperator,
                bookmarksConfigurationBase.RemoveDocumentTargets, bookmarksConfigurationBase.DoubledInputPositionInHyperlinks,
                bookmarksConfigurationBase.MeasurementParenthesis, bookmarksConfigurationBase.MeasurementParenthesisPrefix,
                bookmarksConfigurationBase.MeasurementParenthesisSuffix, bookmarksConfigurationBase.EnableDetailsAdding,
                bookmarksConfigurationBase.IncludePriorsInLastBookmark, bookmarksConfigurationBase.DetailsFullFormat,
                bookmarksConfigurationBase.DetailsFormatSeriesAndDate, bookmarksConfigurationBase.DetailsFormatSeriesAndImage,
                bookmarksConfigurationBase.DetailsFormatSeries, bookmarksConfigurationBase.DetailsFormatDate,
                bookmarksConfigurationBase.AddDateForCurrentStudy, bookmarksConfigurationBase.AddDateForPriorStudy,
                bookmarksConfigurationBase.CheckHyperlinksExistence, bookmarksConfigurationBase.AlwaysAddDetailsForBookmarkWithoutMeasurement)
        {
        }

        /// <summary>
        /// Concrete subclasses decide what writing this flag does. Only code inside the hierarchy
        /// can reassign the property, because its setter is protected.
        /// </summary>
        public abstract void WriteMeasurementParenthesis(Boolean bMeasurementParenthesis);

        /// <summary>
        /// Same pattern as the method above: the subclass supplies the behaviour for this Boolean.
        /// </summary>
        public abstract void WriteIncludePriorsInLastBookmark(Boolean bIncludePriorsInLastBookmark);
        #endregion
    }
}
