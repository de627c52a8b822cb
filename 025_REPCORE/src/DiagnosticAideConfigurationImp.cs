/*
 * Pairs the diagnostic aide base object built by EditorConfigurationBuilder with the shared
 * helper, and forwards the object to the base class constructor.
 */
using REPINFRA;

namespace REPCORE
{
    public class DiagnosticAideConfigurationImp : DiagnosticAideConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public DiagnosticAideConfigurationImp(
            DiagnosticAideConfigurationBase diagnosticAideConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(diagnosticAideConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
