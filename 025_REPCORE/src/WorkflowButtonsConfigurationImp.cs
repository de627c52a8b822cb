/*
 * Pairs the workflow buttons base object from EditorConfigurationBuilder with the per-build
 * helper, and forwards the object to the base class constructor.
 */
using REPINFRA;

namespace REPCORE
{
    public class WorkflowButtonsConfigurationImp : WorkflowButtonsConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public WorkflowButtonsConfigurationImp(WorkflowButtonsConfigurationBase workflowButtonsConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(workflowButtonsConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
