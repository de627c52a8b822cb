/*
 * Forwards the capitalization base object from EditorConfigurationBuilder to its base class and
 * keeps the helper created for that build call.
 */
using REPINFRA;

namespace REPCORE
{
    public class CapitalizationConfigurationImp : CapitalizationConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public CapitalizationConfigurationImp(CapitalizationConfigurationBase capitalizationConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(capitalizationConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
