/*
 * Wraps the printing base object created by EditorConfigurationBuilder, handing it to the base
 * class and storing the shared helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class PrintingConfigurationImp : PrintingConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public PrintingConfigurationImp(PrintingConfigurationBase printingConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(printingConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
