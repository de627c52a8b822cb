/*
 * Exposes the application's encryption configuration as a read-only property.
 */
namespace REPINFRA {
    using System.Windows.Forms;
    using Infra;

    public interface IApplicationConfiguration
    {
        EncryptionConfiguration EncryptionConfiguration { get; }
    }
}
