using System;
using UPLib;
using AWINLib;
using Basic.Wrappers;

namespace Talredex
{
    /// <summary>
    /// This handler is invoked when we need to send a message to the web.
    /// For example when the physicist sent a message in the chat.
    /// </summary>
    public delegate void UpdateMessegesWaintingHandler(String a, String unreadMessages);
}
