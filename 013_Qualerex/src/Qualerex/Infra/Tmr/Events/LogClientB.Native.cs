namespace Qualerex.Infra.Tmr.Events
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// The file client: each event goes as one line to QualerexEvents.log under the temp folder.
    /// </summary>
    public partial class LogClientB
    {
        private readonly object m_lock = new object();
        private StreamWriter m_writer;
        private bool m_released;

        /// <summary>
        /// False once the client is released or when the file cannot be written.
        /// </summary>
        public virtual bool Send(string message)
        {
            lock (m_lock)
            {
                if (m_released)
                {
                    return false;
                }
                try
                {
                    if (m_writer == null)
                    {
                        m_writer = new StreamWriter(Path.Combine(Path.GetTempPath(), "QualerexEvents.log"), true, new UTF8Encoding(false));
                    }
                    m_writer.WriteLine(message);
                    return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }
        }

        public virtual bool Flush(int timeout)
        {
            lock (m_lock)
            {
                m_writer?.Flush();
                return true;
            }
        }

        /// <summary>
        /// Releases the client: the file is flushed and closed.
        /// </summary>
        private void kd()
        {
            lock (m_lock)
            {
                m_writer?.Dispose();
                m_writer = null;
                m_released = true;
            }
        }
    }
}
