using System;
using System.Net;
using System.Net.Sockets;

namespace Infra
{
    /// <summary>
    /// Client of the imaging server's command-line service (CLFTP). The service of the server on
    /// this machine is its stand-in (stubs/CLFTPServer): a command for a server that is this
    /// machine is handed to it; a server elsewhere can't be reached.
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
            if (IsThisMachine(m_serverName))
            {
                status = CLFTPServer.CLFTP_Server.RunCommandLine(title, commandLine, input, out output);
            }
            else
            {
                status = -1;
                output = "no CLFTP server reachable";
            }
            if (status != 0)
                Log.Error(PackageID.MINFRA, string.Format("RunCommandLine '{0}' on {1}:{2} ({3}) failed: {4}", title, m_serverName, m_port, m_connectionType, output));
        }

        private static bool IsThisMachine(string serverName)
        {
            try
            {
                foreach (IPAddress address in Dns.GetHostAddresses(serverName))
                    if (IPAddress.IsLoopback(address))
                        return true;
            }
            catch (SocketException)
            {
            }
            return string.Equals(serverName, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
