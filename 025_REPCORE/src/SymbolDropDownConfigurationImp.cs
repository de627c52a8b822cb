/*
 * Wraps the symbol drop-down base object built by EditorConfigurationBuilder, passing it to the
 * base class and keeping the shared helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class SymbolDropDownConfigurationImp : SymbolDropDownConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public SymbolDropDownConfigurationImp(SymbolDropDownConfigurationBase symbolDropDownConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(symbolDropDownConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
