/*
 * Wraps an AddendumTemplateConfigurationBase from EditorConfigurationBuilder. The constructor
 * forwards it to the base class and stores the shared builder helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class AddendumTemplateConfigurationImp : AddendumTemplateConfiguration
    {
        //PRIVATE DECLERATIONS      
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public AddendumTemplateConfigurationImp(AddendumTemplateConfigurationBase addendumTemplateConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(addendumTemplateConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
