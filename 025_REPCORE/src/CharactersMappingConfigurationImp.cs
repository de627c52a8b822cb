/*
 * Wraps the characters mapping base object created by EditorConfigurationBuilder, passing it to
 * the base class and storing the shared builder helper.
 */
using REPINFRA;

namespace REPCORE
{
    public class CharactersMappingConfigurationImp: CharactersMappingConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public CharactersMappingConfigurationImp(CharactersMappingConfigurationBase charactersMappingConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(charactersMappingConfigurationBase)
        {
            m_helper = helper;
        }
    }
}
