// The C++/CLI runtime's module-load support class that every mixed assembly carries its own copy of
// (as 013_Qualerex does); SEM.ManagedWrapper's start-up code (Module1.ww, vp, vq, vr) uses it.
namespace b
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Security;
    using System.Threading;

    /// <summary>
    /// Keeps the registered unload handlers on itself as a Stack. Enumerating a Stack yields the
    /// most recent push first, so handlers run in reverse order of registration.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        /// <summary>
        /// Shared by AddHandler and SingletonDomainUnload, so a push can't interleave with the run
        /// over the handlers.
        /// </summary>
        private static object @lock = new object();
        internal static ModuleUninitializer _ModuleUninitializer;

        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                // lockTaken turns true only once the lock is held, so the finally releases only a
                // lock actually taken.
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time so it can later run during unload.
                RuntimeHelpers.PrepareDelegate(handler);
                this.Push(handler);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        [SecurityCritical]
        static ModuleUninitializer()
        {
            // The single instance subscribes itself to the domain events in its constructor.
            _ModuleUninitializer = new ModuleUninitializer();
        }

        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both DomainUnload and ProcessExit.
            EventHandler handler = new EventHandler(this.SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        [SecurityCritical, PrePrepareMethod]
        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            bool lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref lockTaken);
                // The handlers are invoked but never popped. For example, with A pushed then B, B
                // runs before A, and both stay on the stack.
                IEnumerator enumerator = base.GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler) enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    // The enumerator is disposed only when it implements IDisposable.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }
    }
}
