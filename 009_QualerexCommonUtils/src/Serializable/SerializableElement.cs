using System;
using System.Reflection;
using Qualerex.Common.Utils.Helpers;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Qualerex.Common.Utils.Serializable
{
    /// <summary>
    /// [DataContract base class which implements all serialization/deserialization methods.
    /// It uses System.Runtime.Serialization.Json.]
    /// [Users who need serialization should add serializable properties and DataContract and DataMember attributes.]
    /// [Also, they should add KnownType progammatically, to make serialization possible of derrived types through base class.]
    /// </summary>
    [DataContract]
    [KnownType(typeof(SerializableElement))]
    public abstract class SerializableElement : ICloneable
    {
        /// <summary>
        /// Known types found in this library's own assembly, computed once and merged into every
        /// per-type set below.
        /// </summary>
        private static readonly IEnumerable<Type> UtilsKnownTypes = DataHelpers.GetKnownTypes(typeof(SerializableElement).Assembly);
        /// <summary>
        /// Keyed by the concrete type being serialized, so each type scans its assemblies only
        /// once; entries are never removed.
        /// </summary>
        private static Dictionary<Type, IEnumerable<Type>> KnownTypes = new Dictionary<Type, IEnumerable<Type>>();  // Cache for known types.

        /// <summary>
        /// Two string templates to unsecape the conflicted properties.
        /// </summary>
        const string TYPE_PROPERTY_JSON_TEMPLATE = "{{\"{0}\":";
        /// <summary>
        /// The property name DataContractJsonSerializer writes to record a derived type; it is
        /// renamed while the JSON is read as a plain dictionary and restored afterwards.
        /// </summary>
        const string TYPE_ORIG_PROPERTY = "__type";
        const string TYPE_ESCAPE_PROPERTY = "contract_type_property";

        public SerializableElement() { }

        /// <summary>
        /// Uses the DataContractJsonSerializer object to serialize the object.
        /// </summary>
        /// <returns>The json result.</returns>
        public string ToJson()
        {
            // The serializer is built for the base type with the known types of the runtime type,
            // so a derived object is written with its type marker and can be read back through a
            // base-typed reference.
            return DataHelpers.SerializeByContract(DataHelpers.GetContractJsonSerializer(typeof(SerializableElement), GetKnownTypes(GetType())), this);
        }
        
        /// <summary>
        /// Uses the DataContractJsonSerializer object to deserialize the object.
        /// </summary>
        /// <param name="json">The json string.</param>
        /// <returns>The object serialized.</returns>
        static public T FromJson<T>(string json) where T : SerializableElement
        {
            // Only assemblies reachable from T are scanned here, so JSON naming a derived type
            // outside T's assembly, this library or T's directly referenced Qualerex assemblies
            // will not resolve.
            return DataHelpers.DeserializeByContract<T>(DataHelpers.GetContractJsonSerializer(typeof(T), GetKnownTypes(typeof(T))), json);
        }

        /// <summary>
        /// Uses DataHelper to serialize and compress the object.
        /// </summary>
        /// <returns>Bytes array.</returns>
        public byte[] ToBytes()
        {
            // Text is UTF-8 encoded before compressing; FromBytes must decode with the same
            // encoding.
            return DataHelpers.Compress(System.Text.Encoding.UTF8.GetBytes(ToJson()));
        }

        /// <summary>
        /// Uses DataHelper to decompress and deserialize the object.
        /// </summary>
        /// <param name="bytes">Bytes array.</param>
        /// <returns>The serilalized object.</returns>
        public static T FromBytes<T>(byte[] bytes) where T : SerializableElement
        {
            // Mirror of ToBytes: decompress, then decode UTF-8, then deserialize as T.
            return FromJson<T>(System.Text.Encoding.UTF8.GetString(DataHelpers.Decompress(bytes)));
        }

        /// <summary>
        /// Returns the dictionary representation of the object.
        /// </summary>
        /// <returns>The dictionary representation of the object.</returns>
        public Dictionary<string, object> ToDictionary()
        {
            // Renames every opening "{"__type": to the escape name before the generic dictionary
            // parse, so the type marker survives as an ordinary key; only the form with no space
            // before the colon is matched.
            var escapedJson = ToJson().Replace(
                string.Format(TYPE_PROPERTY_JSON_TEMPLATE, TYPE_ORIG_PROPERTY),
                string.Format(TYPE_PROPERTY_JSON_TEMPLATE, TYPE_ESCAPE_PROPERTY));

            // The parsed tree is walked recursively to put the original type property name back on
            // every nested dictionary.
            return UnescapeTypePropertiesDictionary(DataHelpers.FromJson<Dictionary<string, object>>(escapedJson));
        }
        
        /// <summary>
        /// Returns the class initualized by the dictionary values.
        /// </summary>
        /// <param name="dictionary">The dictionary which will used to initialize the object.</param>
        /// <returns>The object initialize.</returns>
        public static T FromDictionary<T>(Dictionary<string, object> dictionary) where T : SerializableElement
        {
            // Round-trips through JSON, so the dictionary must carry the type property wherever T
            // or a member is declared as a base type.
            return FromJson<T>(dictionary.ToJson());
        }

        /// <summary>
        /// Get the known types of the input type, to initialize the serializer.
        /// </summary>
        /// <param name="implType">The implementation type for the known types identification.</param>
        /// <returns>All known types.</returns>
        private static IEnumerable<Type> GetKnownTypes(Type implType)
        {
            // Try to get the list from the cache.
            lock (KnownTypes)
                if (KnownTypes.ContainsKey(implType))
                    return KnownTypes[implType];

            // The first check also takes the lock, so no reader sees the dictionary while
            // another thread adds to it; the second check inside the lock keeps two threads from
            // adding the same key, which would make Add throw.
            lock (KnownTypes)
            {
                // Second try, because 2 thread can get there at the same time from the first check.
                if (KnownTypes.ContainsKey(implType))
                    return KnownTypes[implType];

                // A set, so a type found in several assemblies is listed once.
                var result = new HashSet<Type>(DataHelpers.GetKnownTypes(implType.Assembly));
                result.UnionWith(UtilsKnownTypes);
                // Loads each matching referenced assembly; Assembly.Load throws if one cannot be
                // found, which makes serialization of this type fail.
                foreach (var assembly in GetReferencedAssemblies(implType))
                    result.UnionWith(DataHelpers.GetKnownTypes(assembly));

                KnownTypes.Add(implType, result);
                return result;
            }
        }
        
        /// <summary>
        /// Loads all the qualerex assemblies of the referenced assemblies of the impl type.
        /// </summary>
        /// <param name="implType">The type to get the referenced assemblies.</param>
        /// <returns>All the referenced qualerex assemblies.</returns>
        private static IEnumerable<Assembly> GetReferencedAssemblies(Type implType)
        {
            HashSet<Assembly> assemblies = new HashSet<Assembly>();
            // Only direct references are followed, not references of references.
            foreach (AssemblyName assemblyName in implType.Assembly.GetReferencedAssemblies())
                if (assemblyName.FullName.StartsWith("Qualerex"))
                    assemblies.Add(Assembly.Load(assemblyName));
                
            return assemblies;
        }

        /// <summary>
        /// Give an escaped dictionary results an unescaped dictionary.
        /// </summary>
        /// <param name="escapedDictionary">The escaped dictionary.</param>
        /// <returns>The unescaped dictionary.</returns>
        static private Dictionary<string, object> UnescapeTypePropertiesDictionary(System.Collections.IDictionary escapedDictionary)
        {
            // Keys keep their order; a key equal to the escape name becomes the original type
            // property name.
            var unEscaped = new Dictionary<string, object>(escapedDictionary.Count);

            // Enumirating the dictionary and check for conflicted properties.
            foreach (System.Collections.DictionaryEntry item in escapedDictionary)
                unEscaped.Add(item.Key.ToString() == TYPE_ESCAPE_PROPERTY ? TYPE_ORIG_PROPERTY : item.Key.ToString(), UnescapeTypePropertiesObject(item.Value));

            return unEscaped;
        }
        
        /// <summary>
        /// Give an escaped list results an unescaped list.
        /// </summary>
        /// <param name="escapedList">The escaped list.</param>
        /// <returns>The unescaped list.</returns>
        static private List<object> UnescapeTypePropertiesList(System.Collections.IList escapedList)
        {
            var unEscaped = new List<object>(escapedList.Count);

            // Enumirating the list and check if its a dictionary or another list.
            foreach (var item in escapedList)
                unEscaped.Add(UnescapeTypePropertiesObject(item));

            return unEscaped;
        }
        
        /// <summary>
        /// Give an escaped object results an unescaped object.
        /// </summary>
        /// <param name="escapedObject">The escaped object.</param>
        /// <returns>The unescaped object.</returns>
        static private object UnescapeTypePropertiesObject(object escapedObject)
        {
            // Dictionaries are checked before lists, and any other value is returned as is, so
            // strings and numbers end the recursion.
            if (escapedObject is System.Collections.IDictionary)
                return UnescapeTypePropertiesDictionary((System.Collections.IDictionary)escapedObject);
            else if (escapedObject is System.Collections.IList)
                return UnescapeTypePropertiesList((System.Collections.IList)escapedObject);

            return escapedObject;
        }

        /// <summary>
        /// Default implementation to clear external fields.
        /// (Overriders are responsible of calling the base implementation).
        /// </summary>
        /// <returns>Output SerializableElement.</returns>
        public virtual SerializableElement ClearExternalFields()
        {
            // Base does nothing and returns the same instance so overrides can chain.
            return this;
        }

        public override bool Equals(object obj)
        {
            // Equality here only means the same runtime type, since the hash code is the type's
            // hash; subclasses add their own field checks on top.
            return (obj != null) && (obj.GetHashCode() == GetHashCode());
        }

        public override int GetHashCode()
        {
            // All instances of one type share a hash code, so derived classes that keep this stay
            // consistent with their Equals overrides.
            return GetType().GetHashCode();
        }

        public virtual object Clone()
        {
            // A deep copy made by serializing and deserializing as the runtime type; members not
            // marked DataMember are not copied.
            return typeof(SerializableElement).GetMethod("FromJson").MakeGenericMethod(GetType()).Invoke(null, new object[] { ToJson() });
        }
    }
}
