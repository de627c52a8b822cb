using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace msclr.interop
{
    /// <summary>
    /// Holds a single process-wide flag, true from the start.
    /// </summary>
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        public static bool _Needs_Context = true;
    }
    /// <summary>
    /// Collects objects made during marshaling and disposes them together.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Disposes every entry that implements IDisposable and skips the rest; an empty list does
        /// nothing. Entries stay in the list afterward.
        /// </summary>
        private void CleanUpList()
        {
            LinkedList<Object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
            // The first MoveNext guards the do-while so an empty list never reads Current.
            if (enumerator.MoveNext())
            {
                IDisposable disposable;
                do
                {
                    disposable = enumerator.Current as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                } while (enumerator.MoveNext());
            }
        }

        /// <summary>
        /// Only explicit disposal cleans up; the finalizer path would skip the list because other
        /// managed objects may already be finalized.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                CleanUpList();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because the list has already been cleaned.
            GC.SuppressFinalize(this);
        }

        public marshal_context()
        {
        }

        public class ls
        {
        }

        /// <summary>
        /// Readonly so the list instance is never replaced, though its contents can change.
        /// </summary>
        internal readonly LinkedList<Object> _clean_up_list = new LinkedList<Object>();
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// Raised when the C++ module fails to load; serializable so it can cross app domains.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        protected ModuleLoadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
        public ModuleLoadException(String message, Exception innerException)
            : base(message, innerException)
        { }
        public ModuleLoadException(String message)
            : base(message)
        { }
        /// <summary>
        /// Prefix text used when a second failure occurs while the first is being handled.
        /// </summary>
        public const String Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
    }
    /// <summary>
    /// Carries both the primary failure (InnerException) and a later nested one.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Arguments: type, message, primary exception text, nested exception text.
        /// </summary>
        private const String formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

        private Exception m_nestedException;

        /// <summary>
        /// Restores the nested exception under the same key that GetObjectData writes; the two keys
        /// must match.
        /// </summary>
        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            String key = "NestedException";
            Type type = typeof(Exception);
            NestedException = (Exception)info.GetValue(key, type);
        }
        public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }
        public Exception NestedException
        {
            get
            {
                return m_nestedException;
            }
            set
            {
                m_nestedException = value;
            }
        }
        /// <summary>
        /// Null message or exceptions become empty strings, so formatting never sees null.
        /// </summary>
        public override String ToString()
        {
            String innerText;
            if (InnerException != null)
            {
                innerText = InnerException.ToString();
            }
            else
            {
                innerText = String.Empty;
            }
            String nestedText;
            if (NestedException != null)
            {
                nestedText = NestedException.ToString();
            }
            else
            {
                nestedText = String.Empty;
            }
            return String.Format(formatString, new Object[] {GetType(), (Message != null)
            ? Message
            : String.Empty, (innerText != null)
            ? innerText
            : String.Empty, (nestedText != null)
            ? nestedText
            : String.Empty});
        }
        /// <summary>
        /// Adds the nested exception on top of the base data so deserialization can restore it.
        /// </summary>
        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            Exception nested;
            String key = "NestedException";
            Type type = typeof(Exception);
            nested = NestedException;
            info.AddValue(key, nested, type);
        }
    }
    /// <summary>
    /// Keeps unload handlers in a stack, so they run newest first.
    /// </summary>
    internal class ModuleUninitializer : Stack
    {
        [SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            Boolean lockTaken = false;
            // Prepares the constrained region so the finally that releases the lock is ready to
            // run before the try starts.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(@lock, ref lockTaken);
                // Prepares the handler ahead of time so invoking it at unload does not need JIT
                // compilation.
                RuntimeHelpers.PrepareDelegate(handler);
                Push((Object)handler);
            }
            finally
            {
                // Releases only if Enter actually took the lock.
                if (lockTaken)
                {
                    Monitor.Exit(@lock);
                }
            }
        }

        /// <summary>
        /// Private so that only the static constructor creates it; one handler serves both domain
        /// unload and process exit.
        /// </summary>
        [SecuritySafeCritical]
        private ModuleUninitializer()
        {
            EventHandler handler = SingletonDomainUnload;
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
            return;
        }
        /// <summary>
        /// Runs every registered handler under the lock; a throwing handler stops the rest.
        /// </summary>
        [SecurityCritical]
        [PrePrepareMethod]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            Boolean lockTaken = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                Monitor.Enter(@lock, ref lockTaken);
                IEnumerator enumerator = GetEnumerator();
                try
                {
                    while (enumerator.MoveNext())
                    {
                        ((EventHandler)enumerator.Current).Invoke(source, arguments);
                    }
                }
                finally
                {
                    IDisposable disposable;
                    // The Stack enumerator may not be disposable; the cast checks for that.
                    disposable = (Object)enumerator as IDisposable;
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

        /// <summary>
        /// The lock object is created before the singleton, so it already exists when the
        /// constructor registers for unload.
        /// </summary>
        [SecurityCritical]
        static ModuleUninitializer()
        {
            {
                Object lockObject = new Object();
                @lock = lockObject;
                _ModuleUninitializer = new ModuleUninitializer();
            }
        }
        internal static ModuleUninitializer _ModuleUninitializer;
        private static Object @lock;
    }
}
