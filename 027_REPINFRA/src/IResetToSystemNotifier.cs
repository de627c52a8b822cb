/*
 * Raises events before and after a reset to system, and on a layout reset.
 */
using System;

namespace REPINFRA
{
    public interface IResetToSystemNotifier
    {
        event EventHandler BeforeResetToSystem;
        event EventHandler AfterResetToSystem;
        event EventHandler ResetLayout;
    }
}
