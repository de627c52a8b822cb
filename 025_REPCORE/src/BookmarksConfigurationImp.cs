/*
 * Wraps the bookmarks base object from EditorConfigurationBuilder and adds two writers. Each
 * writer saves a flag through the helper's CFGManager, then copies it into the matching property.
 */
using System;
using REPINFRA;

namespace REPCORE
{
    public class BookmarksConfigurationImp : BookmarksConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public BookmarksConfigurationImp(BookmarksConfigurationBase bookmarksConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(bookmarksConfigurationBase)
        {
            m_helper = helper;
        }

        //PUBLIC FUNCTIONS
        public override void WriteMeasurementParenthesis(bool bMeasurementParenthesis)
        {
            // Convert.ToInt32 stores true as 1 and false as 0, under the reports path for the
            // helper's own level. The property changes only after SetIntegerValue returns, so a
            // write that throws leaves it as it was.
            m_helper.CFGManager.SetIntegerValue(
                m_helper.TranslateCFGReportsPath(@"editor\bookmarks_in_editor\measurement_in_parenthesis"),
                Convert.ToInt32(bMeasurementParenthesis));
            MeasurementParenthesis = bMeasurementParenthesis;
        }
        
        public override void WriteIncludePriorsInLastBookmark(bool bIncludePriorsInLastBookmark)
        {
            m_helper.CFGManager.SetIntegerValue(
                m_helper.TranslateCFGReportsPath(@"editor\bookmarks_in_editor\include_priors_in_hyperlink_to_last_bookmark"),
                Convert.ToInt32(bIncludePriorsInLastBookmark));
            IncludePriorsInLastBookmark = bIncludePriorsInLastBookmark;
        }
    }
}
