/*
 * Forwards the scroll base object from EditorConfigurationBuilder to the base class and stores the
 * helper for that build.
 */
using REPINFRA;

namespace REPCORE
{
    public class ScrollConfigurationImp : ScrollConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public ScrollConfigurationImp(ScrollConfigurationBase scrollConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(scrollConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
