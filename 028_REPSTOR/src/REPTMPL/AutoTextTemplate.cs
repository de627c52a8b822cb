/*
 * Hands its stored bytes and meta data to an inserter, loading them from the store first if
 * needed.
 */
using REPINFRA;

namespace REPTMPL
{
    /// <summary>An automatic text whose bytes go to the inserter as they are.</summary>
    public class AutoTextTemplate : AutoTextBytesTemplate
    {
        public AutoTextTemplate(string sUserId) : base(sUserId)
        { }

        public override void InsertAutoText(IAutoTextInserter inserter)
        {
            LoadNow();
            // Only a successful load inserts and counts a use; with no container path or
            // undecodable content nothing happens.
            if (m_loadState == enLoadState.LOADED)
            {
                inserter.Insert(m_rawData, m_metaData);
                this.templateUsed = true;
            }
        }

        protected override string get_cfg_path()
        {
            return "auto_texts";
        }
    }
}
