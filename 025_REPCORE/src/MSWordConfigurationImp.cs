/*
 * Forwards the MSWordConfigurationBase from EditorConfigurationBuilder to the base class and keeps
 * the per-build helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class MSWordConfigurationImp : MSWordConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public MSWordConfigurationImp(MSWordConfigurationBase msWordConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(msWordConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
