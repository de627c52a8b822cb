/*
 * Forwards a ContextPaneConfigurationBase from EditorConfigurationBuilder to the base class and
 * keeps the helper that carries the build's user, group and level.
 */
using REPINFRA;

namespace REPCORE
{
    public class ContextPaneConfigurationImp : ContextPaneConfiguration
    {
        //PRIVATE DECLERATIONS      
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public ContextPaneConfigurationImp(ContextPaneConfigurationBase contextPaneConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(contextPaneConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
