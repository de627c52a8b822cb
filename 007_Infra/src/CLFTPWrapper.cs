/*
 * CopyFlag values and a wrapper holding an unmanaged CLFTP_Client pointer, initially null.
 */
namespace Infra
{
    public enum CopyFlag { DONT_COPY = 1, COPY = 0 };

    public partial class CLFTPWrapper
    {
        unsafe private CLFTP_Client* m_clftp = null;
    }
}
