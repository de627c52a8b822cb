using REPINFRA;
using UPLib;

namespace REPTMPL
{
    /// <summary>
    /// An internal automatic text.
    /// </summary>
    public class AutoTextInternalTemplate : AutoTextBytesTemplate
    {
        public AutoTextInternalTemplate(string sUserId) : base(sUserId)
        { }

        /// <summary>
        /// Inserts the automatic text through the given inserter.
        /// </summary>
        /// <param name="inserter">The inserter that receives the text.</param>
        public override void InsertAutoText(IAutoTextInserter inserter)
        {
            // LoadNow may leave the template unloaded, so the state is checked again before the
            // data is used.
            LoadNow(); //now if neccessary
            // When loading fails nothing is inserted and the template is not marked as used.
            if (m_loadState == enLoadState.LOADED)
            {
                inserter.InsertInternal(m_rawData, m_metaData);
                this.templateUsed = true;
            }
        }
    }
}
