/*
 * Pairs the alternative cursor base object built by EditorConfigurationBuilder with the per-build
 * helper, and forwards the object to the base class constructor.
 */
using REPINFRA;

namespace REPCORE
{
    public class AlternativeCursorConfigurationImp : AlternativeCursorConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public AlternativeCursorConfigurationImp(AlternativeCursorConfigurationBase alternativeCursorConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(alternativeCursorConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
