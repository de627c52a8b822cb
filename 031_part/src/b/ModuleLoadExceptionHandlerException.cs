// The C++/CLI runtime's module-load support class that every mixed assembly carries its own copy of
// (as 013_Qualerex does); SEM.ManagedWrapper's start-up code (Module1.ww, vp, vq, vr) uses it.
namespace b
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Security;

    /// <summary>
    /// An exception that keeps two failures: the primary one as InnerException, and a nested one
    /// raised while handling it, stored in NestedException.
    /// </summary>
    [Serializable]
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// Placeholders are filled by ToString: {0} the runtime type, {1} the message, {2} the
        /// primary exception's text, {3} the nested exception's text.
        /// </summary>
        private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
        private Exception nestedExceptionValue;

        protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            Type type = typeof(Exception);
            string name = "NestedException";
            // The key must match the one GetObjectData writes, or the nested exception is lost
            // when the exception is deserialized.
            this.NestedException = (Exception) info.GetValue(name, type);
        }

        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            this.NestedException = nestedException;
        }

        [SecurityCritical]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base call stores Message and InnerException. The nested exception is then added
            // under the key that the serialization constructor reads back.
            base.GetObjectData(info, context);
            Type type = typeof(Exception);
            Exception nestedException = this.NestedException;
            info.AddValue("NestedException", nestedException, type);
        }

        public override string ToString()
        {
            // A missing inner or nested exception prints as an empty section between its start and
            // end markers.
            string innerText = (this.InnerException != null) ? this.InnerException.ToString() : string.Empty;
            string nestedText = (this.NestedException != null) ? this.NestedException.ToString() : string.Empty;
            object[] args = new object[] { base.GetType(), this.Message ?? string.Empty, innerText ?? string.Empty, nestedText ?? string.Empty };
            return string.Format(formatString, args);
        }

        public Exception NestedException
        {
            get
            {
                return this.nestedExceptionValue;
            }
            set
            {
                this.nestedExceptionValue = value;
            }
        }
    }
}
