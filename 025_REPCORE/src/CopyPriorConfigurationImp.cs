/*
 * Wraps the copy-prior base object from EditorConfigurationBuilder. The constructor hands it to
 * the base class and stores the helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class CopyPriorConfigurationImp : CopyPriorConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public CopyPriorConfigurationImp(CopyPriorConfigurationBase copyPriorConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(copyPriorConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
