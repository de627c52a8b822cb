/*
 * Defines the argument types passed along command chains, plus a helper that sends one command to
 * the handlers of a ReportingEventHandler. BaseEventArgs carries a command id and a handled flag
 * that a handler sets to stop dispatch. It also carries a broadcast flag, which BaseHandler checks
 * to keep forwarding after a command is handled. ContextMenuEventArgs carries a command, its text
 * and an optional message wrapper.
 */
using System;
using Infra;
using System.Windows.Forms;

namespace REPINFRA
{
    #region "BaseEventArgs class"

    /// <summary>
    /// This class is a simple event args class. The client may want
    /// to define its own EventArgs, but in case the receiving event handler
    /// is part of this framework, the size of the string must be respected.
    /// </summary>
    public class BaseEventArgs : EventArgs
    {
        private String m_cmdId;
        private bool m_bHandled;
        private bool m_bBroadcast;
        private CommandOrigin m_commandOrigin;

        public BaseEventArgs(String cmdId)
        {
            m_cmdId = cmdId;
            m_bHandled = false;
            m_bBroadcast = false;
        }

        public BaseEventArgs(String cmdId, bool broadcast)
        {
            m_cmdId = cmdId;
            m_bHandled = false;
            m_bBroadcast = broadcast;
        }

        public BaseEventArgs(String cmdId, CommandOrigin commandOrigin)
        {
            m_cmdId = cmdId;
            m_bHandled = false;
            m_bBroadcast = false;
            m_commandOrigin = commandOrigin;
        }

        /// <summary>
        /// Copies only the command id and the handled flag. The copy's broadcast flag stays false
        /// and its origin stays at the enum's default value.
        /// </summary>
        public BaseEventArgs(BaseEventArgs other)
        {
            m_cmdId = other.m_cmdId;
            m_bHandled = other.m_bHandled;
        }

        public String cmdId { get { return m_cmdId; } }
        public bool handled { get { return m_bHandled; } set { m_bHandled = value; } }
        public bool IsBroadcast { get { return m_bBroadcast; } }
        public CommandOrigin commandOrigin { get { return m_commandOrigin; } }
    }

    public class ContextMenuEventArgs : EventArgs
    {
        private String m_sCommand;
        private String m_sText;
        private IOD_MsgWrapper m_msg;

        public string Command { get { return m_sCommand; } }
        public string Text { get { return m_sText; } }
        public IOD_MsgWrapper Msg { get { return m_msg; } set { m_msg = value; } }

        public ContextMenuEventArgs(String command, String text)
        {
            m_sCommand = command;
            m_sText = text;
            m_msg = null;
        }

        public ContextMenuEventArgs(String command, String text, IOD_MsgWrapper msg)
        {
            m_sCommand = command;
            m_sText = text;
            m_msg = msg;
        }
    }

    #endregion // "BaseEventArgs class"

    #region Default Top level handler

    public class Commands
    {
        public static void HandleCommand(ReportingEventHandler ev, object obj, BaseEventArgs args)
        {
            Delegate[] delegates = new Delegate[ev.GetInvocationList().Length];
            delegates = ev.GetInvocationList();

            // Handlers run from the last one subscribed to the first, so a later subscriber gets
            // the first chance to handle the command. The loop ends as soon as any handler sets
            // handled, and IsBroadcast is not checked here.
            for (int i = delegates.Length - 1; i >= 0; i--)
            {
                // The "as" cast yields null for any invocation entry that is not a
                // ReportingEventHandler, and that entry is passed over.
                ReportingEventHandler eventhandler = delegates[i] as ReportingEventHandler;
                if (eventhandler != null)
                {
                    eventhandler(obj, args);

                    // Call only until command was handled
                    if (args.handled)
                        return;
                }
            }
        }
    }
    #endregion // Default Top level handler

}
