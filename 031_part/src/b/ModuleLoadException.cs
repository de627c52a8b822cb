// The C++/CLI runtime's module-load support class that every mixed assembly carries its own copy of
// (as 013_Qualerex does); SEM.ManagedWrapper's start-up code (Module1.ww, vp, vq, vr) uses it.
namespace b
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Marked Serializable so the exception can cross AppDomain boundaries.
    /// </summary>
    [Serializable]
    internal class ModuleLoadException : Exception
    {
        /// <summary>
        /// Prefix text for a failure that happens while an earlier module-load failure is already
        /// being handled.
        /// </summary>
        public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

        /// <summary>
        /// Deserialization constructor, required for the type to be serializable.
        /// </summary>
        protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public ModuleLoadException(string message) : base(message)
        {
        }
    }
}
