using System;
using System.IO;
using System.Reflection;
using CFGLib;

namespace Infra
{
    public partial class ObjectFactory
    {
        /// <summary>The configuration value that names the class of a configured object.</summary>
        private const string ClassKey = "class";

        private static string m_sCurrApp;
        private static string m_sCurrMachine;
        private static string m_sCurrUser;
        private static string m_sCurrGroup;

        /// <summary>
        /// Sets the configuration location (the settings folder, when given) and the application,
        /// machine, user and group of the repository, whose settings CreateUP reads.
        /// </summary>
        static public void InitCFG(string cfgFileLocation, string CurrApp, string CurrMachine,
            string CurrUser, string CurrGroup, bool bRemote)
        {
            if (!string.IsNullOrEmpty(cfgFileLocation))
                CFG_Store.SettingsFolder = cfgFileLocation;
            CFG_ICFG repository = new CFG_CFGClass();
            repository.set_Properties("CurrApp", CurrApp);
            repository.set_Properties("CurrMachine", CurrMachine);
            repository.set_Properties("CurrUser", CurrUser);
            repository.set_Properties("CurrGroup", CurrGroup);
            m_sCurrApp = CurrApp;
            m_sCurrMachine = CurrMachine;
            m_sCurrUser = CurrUser;
            m_sCurrGroup = CurrGroup;
        }

        /// <summary>
        /// The type a native subtree names; no native subtree exists in this build.
        /// </summary>
        private static unsafe Type CreateType(CFG_SubTree* pTree)
        {
            return null;
        }

        /// <summary>Creates the object configured at cfgPath for the user set by InitCFG.</summary>
        public static object CreateUP(string cfgPath)
        {
            return CreateUP(cfgPath, m_sCurrApp, m_sCurrUser, m_sCurrGroup);
        }

        /// <summary>
        /// Creates the object whose class the user profile names at cfgPath (value "class":
        /// "Namespace.Type" or "Namespace.Type, Assembly").
        /// </summary>
        public static object CreateUP(string cfgPath, string CurrApp, string CurrUser, string CurrGroup)
        {
            string className = CfgStore.ReadUPValue(cfgPath, ClassKey, CurrApp, CurrUser, CurrGroup);
            if (string.IsNullOrEmpty(className))
                throw new ObjectFactoryException(string.Format("No class configured at '{0}'", cfgPath));
            return CreateObject(className);
        }

        /// <summary>
        /// Creates each object configured under pathExtension, in search-path order, and passes it to
        /// isMatch until isMatch returns true.
        /// </summary>
        public static void FindInterfaces(string pathExtension, string CurrUser, string CurrGroup, string CurrApp, IsObjectMatch isMatch)
        {
            foreach (string name in CfgStore.UPSubTrees(pathExtension, CurrApp, CurrUser, CurrGroup))
            {
                string className = CfgStore.ReadUPValue(pathExtension + "\\" + name, ClassKey, CurrApp, CurrUser, CurrGroup);
                if (string.IsNullOrEmpty(className))
                    continue;
                object obj;
                try
                {
                    obj = CreateObject(className);
                }
                catch (ObjectFactoryException e)
                {
                    Log.Error(PackageID.MINFRA, string.Format("FindInterfaces skipped '{0}'", name), e);
                    continue;
                }
                if (isMatch(obj))
                    return;
            }
        }

        /// <summary>
        /// Creates an instance of the named class with its default constructor, searching the
        /// loaded assemblies and then the assemblies of the application folder.
        /// </summary>
        private static object CreateObject(string className)
        {
            Type type = FindType(className);
            if (type == null)
                throw new ObjectFactoryException(string.Format("Class '{0}' not found", className));
            return Activator.CreateInstance(type);
        }

        private static Type FindType(string className)
        {
            Type type = Type.GetType(className, false);
            if (type != null)
                return type;
            string typeName = className.Split(',')[0].Trim();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(typeName, false);
                if (type != null)
                    return type;
            }
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try
                {
                    type = Assembly.LoadFrom(file).GetType(typeName, false);
                }
                catch (BadImageFormatException)
                {
                    continue;
                }
                if (type != null)
                    return type;
            }
            return null;
        }
    }
}
