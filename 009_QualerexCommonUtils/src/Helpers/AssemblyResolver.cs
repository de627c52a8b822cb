// The managed body of the native AssemblyResolver.dll (RegisterAssemblyResolverCS), which is not in the repository:
// it registers, once per process, a resolver that loads referenced assemblies from the folder of this assembly.
using System;
using System.IO;
using System.Reflection;

namespace Qualerex.Common.Utils.Helpers
{
    internal static class AssemblyResolver
    {
        private static readonly object lock_obj = new object();
        private static bool registered = false;

        public static void Register()
        {
            lock (lock_obj)
            {
                if (registered)
                    return;
                AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
                registered = true;
            }
        }

        private static Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var folder = Path.GetDirectoryName(typeof(AssemblyResolver).Assembly.Location);
            var path = Path.Combine(folder ?? "", new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(path) ? Assembly.LoadFrom(path) : null;
        }
    }
}
