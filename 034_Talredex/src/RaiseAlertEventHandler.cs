using System;
using UPLib;
using AWINLib;
using Basic.Wrappers;

namespace Talredex
{
    /// <summary>
    /// This handler is invoked when an alert should be raised for the given URL.
    /// </summary>
    public delegate void RaiseAlertEventHandler(String url);
}
