using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Qualerex.Common.Utils.Assemblies
{
    /// <summary>
    /// Used to dynamically load assembly, create instance of type and type verification.
    /// </summary>
    public static class DynamicLoader
    {
        /// <summary>
        /// Load assembly.
        /// </summary>
        /// <param name="file">Assembly file path</param>
        /// <returns>Assembly</returns>
        public static Assembly LoadAssembly(string file)
        {
            Assembly assembly = null;
            if (File.Exists(file))
            {
                // LoadFile requires an absolute path and throws on a relative one. A missing file
                // returns null instead.
                assembly = Assembly.LoadFile(file);
            }
            return assembly;
        }

        /// <summary>
        /// Create instance of type from the assembly.
        /// </summary>
        /// <typeparam name="T">Interface</typeparam>
        /// <param name="asm">Assembly</param>
        /// <returns>Created instance</returns>
        public static T CreateInstance<T>(Assembly asm)
        {
            // initial value
            var ret = default(T);

            // A null assembly returns default(T).
            if (asm != null)
            {
                // The loop does not stop at a match. Every matching type is instantiated, and the
                // last in GetTypes order is returned.
                for (int i = 0; i < asm.GetTypes().Length; ++i)
                {
                    var type = (Type)asm.GetTypes().GetValue(i);
                    if (!type.IsAbstract && IsImplementationOf(type, typeof(T)))
                    {
                        // Abstract types and interfaces are skipped. Each matching type must have
                        // a public parameterless constructor, or Activator.CreateInstance throws.
                        ret = (T) Activator.CreateInstance(type);
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// Check type is implementation of interface
        /// </summary>
        /// <param name="type">Type to check</param>
        /// <param name="interface">Interface</param>
        /// <returns>True if type implementations interface, otherwise false</returns>
        private static bool IsImplementationOf(Type type, Type @interface)
        {
            // Only implemented interfaces are compared, so T must be an interface. A base class
            // never matches.
            return type.GetInterfaces().Any(current => IsSubtypeOf(ref current, @interface));
        }

        /// <summary>
        /// Check type is sub type or the same type.
        /// </summary>
        /// <param name="a">Type to check</param>
        /// <param name="b">Type base</param>
        /// <returns>True if the same or subtype, otherwise false</returns>
        private static bool IsSubtypeOf(ref Type a, Type b)
        {
            // early check for the same type
            if (a == b)
            {
                return true;
            }

            // early check for general type definition if generic type.
            if (a.IsGenericType)
            {
                
                // An open definition such as IList<> passed as T also matches its closed forms.
                a = a.GetGenericTypeDefinition();
                if (a == b)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
