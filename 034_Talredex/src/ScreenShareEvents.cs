/*
 * Delegate types for screen-share create requests and received string data.
 */
using System;
using UPLib;
using AWINLib;

namespace Talredex
{
    public delegate void ScreenShareCreateRequestHandler();
    public delegate void ScreenShareReceiveHandler(String data);
}
