/*
 * Static helpers that run an action under a time limit, call a generic template method once for
 * each implementation of a generic interface found in an assembly, and route an integer level to
 * the matching logger method. The static constructor calls AssemblyResolver.Register before any
 * member of the class first runs, so callers do not need to register it themselves.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Qualerex.Common.Utils.Helpers
{
    public static class BusinessHelpers
    {
        public static void RegisterAssemblyResolverCS() { AssemblyResolver.Register(); }

        /// <summary>
        /// The resolver is registered once, before any member of this class is first used.
        /// </summary>
        static BusinessHelpers()
        {
            RegisterAssemblyResolverCS();
        }

        /// <summary>
        /// Starts the action on a task and waits up to timeout milliseconds. If the wait times out,
        /// the token is cancelled and a TimeoutException is thrown. The token only stops the task
        /// if it has not started yet, so an action that is already running keeps running after the
        /// exception.
        /// </summary>
        public static void Execute(Action action, int timeout)
        {
            var tokenSource = new System.Threading.CancellationTokenSource();
            System.Threading.Tasks.Task task = null;
            try
            {
                task = System.Threading.Tasks.Task.Factory.StartNew(action, tokenSource.Token);
                if (!task.Wait(timeout, tokenSource.Token))
                {
                    tokenSource.Cancel();
                    throw new TimeoutException(string.Format("Reached timeout of {0} ms.", timeout));
                }
            }
            catch (AggregateException aex)
            {
                // If the action's failure has exactly one inner exception, that exception is
                // rethrown so callers see it directly. If there are none or several, the
                // AggregateException itself is kept.
                if (aex.InnerException == null || aex.InnerExceptions != null && aex.InnerExceptions.Count > 1)
                {
                    throw;
                }
                throw aex.InnerException;
            }
            finally
            {
                // Disposing a task that has not completed, as after a timeout, throws, so that
                // exception is swallowed here.
                if (task != null) { try { task.Dispose(); } catch (Exception) { /* ignore */ } }
            }
        }

        /// <summary>
        /// Finds every concrete class in the assembly that implements a constructed form of the
        /// generic interface definition. For each one it closes templateMethod over the interface's
        /// type argument and invokes it statically with a new instance. For example, class Foo :
        /// IHandler&lt;Order&gt; leads to templateMethod&lt;Order&gt;(new Foo()). Each
        /// implementation needs a parameterless constructor.
        /// </summary>
        public static void CallTemplateWithAllImplementations (
            MethodInfo templateMethod,
            Type templateInterfaceType,
            Assembly implementationsAssembly)
        {
            // For a generic interface, Name includes the arity (for example "IHandler`1").
            // Matching by name is then narrowed to the exact generic definition. A class
            // implementing two constructions of the interface makes GetInterface throw an
            // ambiguity error.
            var implementations = implementationsAssembly.GetTypes().Select(x => new { Type=x, Interface = x.GetInterface(templateInterfaceType.Name) })
                .Where(a => !a.Type.IsAbstract && !a.Type.IsInterface && a.Interface != null
                    && a.Interface.IsGenericType && a.Interface.GetGenericTypeDefinition() == templateInterfaceType)
                .Select(a=>a.Type);

            foreach (var implementation in implementations)
            {
                // Only the first generic argument is used, so the template must take exactly one
                // type parameter.
                var templatedType =  implementation.GetInterface(templateInterfaceType.Name).GetGenericArguments()[0];
                var generic = templateMethod.MakeGenericMethod(templatedType);
                var instance = Activator.CreateInstance(implementation);
                generic.Invoke(null, new object[] { instance });
            }
        }

        public static void WriteLine(this Infra.Log.Logger logger, int level, string message, params object[] formatArgs)
        {
            switch (level)
            {
                case (int)Infra.Log.LogLevel.Debug: logger.Debug(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Info: logger.Info(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Notice: logger.Notice(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Warning: logger.Warning(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Error: logger.Error(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Critical: logger.Critical(message, formatArgs); break;
                case (int)Infra.Log.LogLevel.Severe: logger.Severe(message, formatArgs); break;
                // A number that matches no LogLevel member logs as Debug if it is above Debug's
                // value, and as Severe otherwise.
                default: 
                    if (level > (int)Infra.Log.LogLevel.Debug)
                    {
                        logger.Debug(message, formatArgs); break;
                    }
                    else
                    {
                        logger.Severe(message, formatArgs); break;
                    }
            }
        }
    }
}
