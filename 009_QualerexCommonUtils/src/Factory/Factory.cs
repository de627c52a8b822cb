/*
 * Maps string ids to concrete types and builds instances of them by reflection. Factory<T> keeps a
 * registry shared by every factory of the same T. The registry is filled either through Register
 * directly or by scanning an assembly for classes that carry FactoryRegisterAttribute and
 * implement T. Create then looks up an id and calls the constructor that fits the given arguments.
 * An id must be registered before Create is called for it, and registering an id again replaces
 * the earlier type.
 */
using System;
using System.Collections.Generic;
using Qualerex.Common.Utils.Helpers;
using System.Linq;
using System.Reflection;

namespace Qualerex.Common.Utils.Factory
{
    /// <summary>
    /// Abstract base for id-keyed factories of T; all the registration and creation logic lives
    /// here.
    /// </summary>
    public abstract class Factory<T>
    {

        #region data members

        protected Factory()
        {
        }

        #endregion

        #region static methods
        /// <summary>
        /// A static field in a generic class exists once per closed type, so there is one
        /// dictionary per Factory&lt;T&gt;, and two factory subclasses over the same T share
        /// registrations. Every read and write locks on it.
        /// </summary>
        private static readonly Dictionary<string, Type> _dict = new Dictionary<string, Type>();

        #endregion

        #region functions

        /// <summary>
        /// Throws ArgumentException for an unknown id. Otherwise args select the constructor, and
        /// Activator throws if none fits. The cast to T throws if the registered type is not a T,
        /// since Register accepts any concrete type.
        /// </summary>
        public T Create(string id, params Object[] args)
        {
            Type type = null;
            lock(_dict)
            {
                if(!_dict.TryGetValue(id, out type))
                {
                    throw new ArgumentException("No type registered for id: " + id);
                }

                return (T)Activator.CreateInstance(type, args);
            }
        }

        public void Register(String id, Type type)
        {
            // Interfaces and abstract classes are refused up front because Activator cannot
            // instantiate them; type must not be null.
            if(type.IsInterface || type.IsAbstract)
            {
                throw new ArgumentException("Factory can not register an interface or an abstract class: " + type);
            }

            lock(_dict)
            {
                // AddOverride replaces an existing entry, so the last registration of an id wins.
                _dict.AddOverride(id, type);
            }
        }
        #endregion
    }

    public class FactoryRegisterAssemblyElements {
        /// <summary>
        /// Returns true when at least one attribute led to a registration. A type qualifies only if
        /// its implemented interfaces include T, so T must be an interface. Exceptions from
        /// GetTypes reach the caller.
        /// </summary>
        public static bool Register<T>(Assembly asm, Factory<T> factoryInstance) {
            bool registrationSuccessful = false;
            List<Type> typesList = new List<Type>(asm.GetTypes());

            foreach (Type curentType in typesList) {
                foreach (Attribute curentAttr in    curentType.GetCustomAttributes(true))
                    if ((curentAttr is FactoryRegisterAttribute) && (curentType.GetInterfaces().Contains(typeof(T)))) {
                        factoryInstance.Register(((FactoryRegisterAttribute)curentAttr).Key, curentType);
                        registrationSuccessful = true;
                    }
            }
            return registrationSuccessful;
        }
    }

    /// <summary>
    /// AllowMultiple lets one class register under several ids, one per attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class FactoryRegisterAttribute : Attribute
    {

        #region data members

        private bool ExactMatch;

        #endregion

        #region constructors

        public FactoryRegisterAttribute(string key, bool exactMatch = true)
        {
            this.Key = key;
            this.ExactMatch = exactMatch;
        }

        #endregion

        public string Key { get; set; }

        #region functions

        /// <summary>
        /// The comparison ignores case. With ExactMatch the two keys must be equal; otherwise Key
        /// only has to appear inside userKey, so Key "Img" matches "MyImgReader".
        /// </summary>
        public virtual bool MatchesRegisterAttribute(string userKey)
        {
            return ExactMatch ? userKey.ToLower().Equals(Key.ToLower()) : (userKey.ToLower().IndexOf(Key.ToLower()) != -1);
        }


        /// <summary>
        /// Registers in the factory every attributed class of the assembly that implements the factory's interface.
        /// </summary>
        /// <param name="assembly">the assembly that contains the interface implementors</param>
        /// <param name="_factory">a factory of the same interface</param>
        /// <returns>the number of registered types</returns>
        public static int RegisterAttributedTypes<T>(Factory<T> _factory, Assembly assembly = null)
        {
            // Counts one for each attribute registered, so a class with two attributes adds 2 even
            // if both use the same key.
            int nItemsRrgistred = 0;
            // With no assembly given, the scan covers the assembly that declares T.
            if (assembly == null)
                assembly = Assembly.GetAssembly(typeof(T));

            List<Type> typesList = null;

            // If GetTypes throws, the error is written to the console and 0 is returned.
            try
            {
                typesList = new List<Type>(assembly.GetTypes());
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            if (typesList == null)
            {
                return nItemsRrgistred;
            }

            // iterate the types seeking for attributes that registers us
            foreach (Type curentType in typesList)
            {
                foreach (Attribute curentAttr in curentType.GetCustomAttributes(true))
                {
                    if (curentAttr is FactoryRegisterAttribute)
                    {
                        FactoryRegisterAttribute theAttr = (FactoryRegisterAttribute)curentAttr;
                        if (curentType.GetInterfaces().Contains(typeof(T)))
                        { // implements the interface of the factory
                            _factory.Register(theAttr.Key, curentType);
                            ++nItemsRrgistred;
                        }
                    }
                }
            }

            return nItemsRrgistred;
        }
        #endregion
    }
}
