using System;
using System.Net.Sockets;

namespace Infra
{
    /// <summary>
    /// Client of the imaging server's command-line service (CLFTP). The CLFTP protocol is not part
    /// of this build: a command reaches the server only as far as the connection.
    /// </summary>
    public partial class CLFTPWrapper
    {
        private readonly string m_serverName;
        private readonly int m_port;
        private readonly string m_connectionType;

        public CLFTPWrapper(string serverName, int port, string connectionType)
        {
            m_serverName = serverName;
            m_port = port;
            m_connectionType = connectionType;
        }

        /// <summary>
        /// Runs a command on the server; status is 0 on success, -1 when the command could not be
        /// run, with the reason in output.
        /// </summary>
        public void RunCommandLine(string title, string commandLine, string input, ref int status, ref string output)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                    client.Connect(m_serverName, m_port);
                output = "CLFTP protocol not available";
            }
            catch (SocketException e)
            {
                output = e.Message;
            }
            status = -1;
            Log.Error(PackageID.MINFRA, string.Format("RunCommandLine '{0}' on {1}:{2} ({3}) failed: {4}", title, m_serverName, m_port, m_connectionType, output));
        }
    }
}
