/*
 * A read-only holder for IApplicationConfiguration: it stores the EncryptionConfiguration given to
 * the constructor and returns it unchanged from the property.
 */
namespace REPEDIT
{
    using REPINFRA;

    public class ApplicationConfiguration : IApplicationConfiguration
    {
        private EncryptionConfiguration m_EncryptionConfiguration;

        public ApplicationConfiguration(EncryptionConfiguration encryptionConfiguration)
        {
            this.m_EncryptionConfiguration = encryptionConfiguration;
        }

        public EncryptionConfiguration EncryptionConfiguration
        {
            get
            {
                return this.m_EncryptionConfiguration;
            }
        }
    }
}
