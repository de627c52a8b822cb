/*
 * Defines exceptions for a module that fails to load, including one that carries a nested
 * exception raised while the first failure was being handled. It also keeps a process-wide stack
 * of cleanup handlers that runs when the application domain unloads or the process exits.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;

namespace b
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		/// <summary>
		/// Message text for the case where a second exception follows the one that stopped the
		/// module loading.
		/// </summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context) {}

		public ModuleLoadException(string message, Exception innerException) : base(message, innerException) {}
		public ModuleLoadException(string message) : base(message) {}
	}

	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// The placeholders are filled in order: exception type, message, inner exception text,
		/// then nested exception text.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private Exception m_nestedException;

		/// <summary>
		/// Reads back the NestedException value that GetObjectData stores, so the nested exception
		/// survives serialization.
		/// </summary>
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException) 
		{ 
			NestedException = nestedException; 
		}

		public Exception NestedException
		{
			get { return m_nestedException; }
			set { m_nestedException = value; }
		}

		public override string ToString()
		{
			// A missing inner or nested exception becomes an empty string, so the format call
			// always gets four non-null arguments.
			string innerExceptionText = InnerException != null ? InnerException.ToString() : string.Empty;
			string nestedExceptionText = NestedException != null ? NestedException.ToString() : string.Empty;

			return string.Format(formatString, GetType(), Message != null ? Message : string.Empty, innerExceptionText != null ? innerExceptionText : string.Empty, nestedExceptionText != null ? nestedExceptionText : string.Empty);
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}

	/// <summary>
	/// The single instance is created in the static constructor and subscribes itself to both
	/// DomainUnload and ProcessExit. Added handlers are pushed onto the stack, so they run
	/// last-added first.
	/// </summary>
	internal class ModuleUninitializer : Stack
	{
		private static object @lock = new object();

		internal static ModuleUninitializer _ModuleUninitializer;

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			lock (@lock)
			{
				// Prepares the delegate ahead of time so it is ready to run during domain unload.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
		}

		[SecurityCritical]
		static ModuleUninitializer()
		{
			_ModuleUninitializer = new ModuleUninitializer();
		}

		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler handler = new EventHandler(SingletonDomainUnload);

			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}

		[PrePrepareMethod]
		[SecurityCritical]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			// Takes the same lock as AddHandler, so handlers cannot be pushed while the stack is
			// being walked.
			lock (@lock)
			{
				foreach (EventHandler handler in this)
					handler(source, arguments);
			}
		}
	}
}
