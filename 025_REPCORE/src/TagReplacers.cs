/*
 * Provides two shared pieces for tag replacement. TagReplacerFormatsHelper reads the default date,
 * date-time and time formats and the aggregate tag delimiter from configuration once.
 * TagReplacerBase is an abstract base for ITagReplacer implementations: it forwards Replace to the
 * subclass's replace, removes the tag on Delete, and lets subclasses choose HowToReplace.
 */
using Qualerex.Infra.Log;
using CFGLib;
using REPINFRA;

namespace REPCORE
{
    #region TagReplacerFormatsHelper

    public static class TagReplacerFormatsHelper
    {
        private static string m_sDefaultDateFormat;
        private static string m_sDefaultDateTimeFormat;
        private static string m_sDefaultTimeFormat;
        private static string m_sAggregateTagDelimiter;

        #region public
        public static string DefaultDateFormat
        {
            get { return m_sDefaultDateFormat; }
        }

        public static string DefaultDateTimeFormat
        {
            get { return m_sDefaultDateTimeFormat; }
        }

        public static string DefaultTimeFormat
        {
            get { return m_sDefaultTimeFormat; }
        }

        public static string AggregateTagDelimiter
        {
            get { return m_sAggregateTagDelimiter; }
        }
        #endregion

        #region consturctor
        /// <summary>
        /// Runs once, before any property is first read, so the values stay fixed for the life of
        /// the process. The fallbacks are the .NET format strings "d" (short date), "G" (general
        /// date with long time) and "t" (short time), plus "#" for the delimiter. If this
        /// constructor throws, the type cannot be used.
        /// </summary>
        static TagReplacerFormatsHelper()
        {
            CFG_CFGClass cfg = new CFG_CFGClass();
            m_sDefaultDateFormat = ((CFG_ITree)cfg).get_DefaultValue(@"reports\editor\date_format", "d");
            m_sDefaultDateTimeFormat = ((CFG_ITree)cfg).get_DefaultValue(@"reports\editor\datetime_format", "G");
            m_sDefaultTimeFormat = ((CFG_ITree)cfg).get_DefaultValue(@"reports\editor\time_format", "t");
            m_sAggregateTagDelimiter = ((CFG_ITree)cfg).get_DefaultValue(@"imaginet\system\applications\mediprime\reports\aggregate_tag_delimiter", "#");
            
            Logger.CreateMessage(PkgID.REP).Debug("TagReplacerFormatsHelper formatters: date({0}) time({1}) datetime({2}) delimeter({3})", m_sDefaultDateFormat, m_sDefaultTimeFormat, m_sDefaultDateTimeFormat,m_sAggregateTagDelimiter);
        }
        #endregion
    }
    #endregion

    public abstract class TagReplacerBase : ITagReplacer
    {
        #region ITagReplacerIF Member
        public abstract TagReplacerType identifier
        {
            get;
        }

        public abstract bool replace(string tag, string code, ITagReplaceInserter inserter);

        public ReplaceMissingDataField HowToReplace
        {
            get { return get_how_to_replace(); }
        }
        
        public bool Replace(string tag, string code, ITagReplaceInserter inserter)
        {
            return replace(tag, code, inserter);
        }

        public bool Delete(string tag, string code, ITagReplaceInserter inserter)
        {
            // Reports success whatever happens, because the removal is left entirely to the
            // inserter.
            inserter.DeleteTag();
            return true;
        }

        #endregion

        #region protected methods

        /// <summary>
        /// Subclasses override this to change HowToReplace. The default value is DO_NOTHING.
        /// </summary>
        protected virtual ReplaceMissingDataField get_how_to_replace()
        {
            return ReplaceMissingDataField.DO_NOTHING;
        }
        #endregion
    }
}
