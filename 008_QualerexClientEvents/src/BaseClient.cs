/*
 * Contract for event transports: send one message, report whether it is a mock, with optional
 * no-op flush and dispose.
 */
using System;

namespace Qualerex.Client.Events
{
    internal abstract class BaseClient : IDisposable
    {
        public abstract bool Send(string message);
        public abstract bool IsMock();
        public virtual void Dispose() { }
        public virtual void Flush() { }
    }
}
