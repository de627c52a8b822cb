/*
 * Builds an IApplicationConfiguration from two integer settings under reports\encryption, read
 * through a UP_ManagerClass instance, converted to booleans and wrapped in an
 * EncryptionConfiguration.
 */
namespace REPEDIT
{
    using REPINFRA;
    using CFGLib;
    using UPLib;
    using System;

    public class ApplicationConfigurationBuilder
    {
        private CFG_ITree m_UPManager;
        private CFG_ITree m_LocalRootTree;
        private UP_ILocalCfg m_UpLocal;

        public ApplicationConfigurationBuilder()
        {
            this.m_UPManager = new UP_ManagerClass();
            this.m_UpLocal = new UP_LocalCfgClass();
            this.m_LocalRootTree = this.m_UpLocal.CfgTree;
        }

        public REPINFRA.IApplicationConfiguration BuildApplicationConfiguration()
        {
            // Convert.ToBoolean maps 0 to false and any other value, such as 1 or 2, to true.
            bool enableEncryption = Convert.ToBoolean(this.m_UPManager.get_DefaultIntValue("reports\\encryption\\enable_encryption", 1));
            bool enableAudioEncryption = Convert.ToBoolean(this.m_UPManager.get_DefaultIntValue("reports\\encryption\\enable_audio_encryption", 1));
            
            return new ApplicationConfiguration(new EncryptionConfiguration(enableEncryption, enableAudioEncryption));
        }
    }
}
