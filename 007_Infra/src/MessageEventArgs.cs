/*
 * Event arguments carrying an integer ID and a message string, both read-only once built. Every
 * constructor goes through init, so an omitted ID becomes 0 and an omitted message null.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.Drawing.Imaging;

namespace Infra
{
    /// <summary>
    /// Message Event Arguments carrying an id and a message.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        private int m_ID = 0;
        private string m_Message = null;

        /// <summary>
        /// The single place both fields are set; constructors pass defaults for what they leave
        /// out.
        /// </summary>
        private void init(int id, string message)
        {
            m_ID = id;
            m_Message = message;
        }

        public MessageEventArgs(int id, string message)
        {
            init(id, message);
        }

        public MessageEventArgs(string message)
        {
            init(0, message);
        }

        public MessageEventArgs(int id)
        {
            init(id, null);
        }

        public int ID { get { return m_ID; } }
        public string Message { get { return m_Message; } }
    }
}
