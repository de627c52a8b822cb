using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using System.Linq;
using System.Collections.ObjectModel;
using System.CodeDom;
using System.Reflection;

namespace Qualerex.Common.Utils.Helpers
{
    /// <summary>
    /// Static helpers for contract and JavaScriptSerializer JSON, gzip, structural comparison,
    /// string-to-IConvertible casts, int hashing and dictionary extensions.
    /// </summary>
    public static class DataHelpers
    {
        /// <summary>
        /// Surrogate that forwards most calls to an optional inner surrogate and falls back to
        /// identity behaviour when there is none.
        /// </summary>
        public class AdvancedDataContractSurrogate : System.Runtime.Serialization.IDataContractSurrogate
        {
            IDataContractSurrogate DefaultSurrogate;

            public AdvancedDataContractSurrogate(IDataContractSurrogate defaultSurrogate = null)
            {
                this.DefaultSurrogate = defaultSurrogate;
            }

            public object GetCustomDataToExport(Type clrType, Type dataContractType)
            {
                if (DefaultSurrogate != null)
                {
                    return DefaultSurrogate.GetCustomDataToExport(clrType, dataContractType);
                }

                return null;
            }

            public object GetCustomDataToExport(MemberInfo memberInfo, Type dataContractType)
            {
                if (DefaultSurrogate != null)
                {
                    return DefaultSurrogate.GetCustomDataToExport(memberInfo, dataContractType);
                }

                return null;
            }

            public Type GetDataContractType(Type type)
            {
                if (DefaultSurrogate != null)
                {
                    return DefaultSurrogate.GetDataContractType(type);
                }

                return type;
            }

            public object GetDeserializedObject(object obj, Type targetType)
            {
                return obj;
            }

            public void GetKnownCustomDataTypes(Collection<Type> customDataTypes)
            {
                if (DefaultSurrogate != null)
                {
                    DefaultSurrogate.GetKnownCustomDataTypes(customDataTypes);
                }

                return;
            }

            /// <summary>
            /// The inner surrogate's result is discarded, so the object written is always the
            /// original one.
            /// </summary>
            public object GetObjectToSerialize(object obj, Type targetType)
            {
                if (DefaultSurrogate != null)
                {
                    DefaultSurrogate.GetObjectToSerialize(obj, targetType);
                }

                return obj;
            }

            /// <summary>
            /// Always returns null whatever the inner surrogate answers; the inner call runs only
            /// for its side effects.
            /// </summary>
            public Type GetReferencedTypeOnImport(string typeName, string typeNamespace, object customData)
            {
                if (DefaultSurrogate != null)
                {
                    DefaultSurrogate.GetReferencedTypeOnImport(typeName, typeNamespace, customData);
                }

                return null;
            }

            /// <summary>
            /// Returns the declaration it was given, so the inner surrogate can only change it by
            /// mutating it in place.
            /// </summary>
            public CodeTypeDeclaration ProcessImportedType(CodeTypeDeclaration typeDeclaration, CodeCompileUnit compileUnit)
            {
                if (DefaultSurrogate != null)
                {
                    DefaultSurrogate.ProcessImportedType(typeDeclaration, compileUnit);
                }

                return typeDeclaration;
            }
        }

        public static void RegisterAssemblyResolverCS() { AssemblyResolver.Register(); }

        private static Dictionary<string, DataContractJsonSerializer> Serializers =
            new Dictionary<string, DataContractJsonSerializer>();

        /// <summary>
        /// Runs once before first use of any member and registers the assembly resolver.
        /// </summary>
        static DataHelpers()
        {
            RegisterAssemblyResolverCS();
        }

        /// <summary>
        /// Caches one serializer per name for the process lifetime. The ContainsKey check runs
        /// under the lock, so two threads can't add the same name.
        /// </summary>
        public static DataContractJsonSerializer GetContractJsonSerializer(string name, Func<DataContractJsonSerializer> creator)
        {
            lock (Serializers)
            {
                if (Serializers.ContainsKey(name))
                {
                    return Serializers[name];
                }

                // The creator runs under the lock, so a slow creator blocks every other thread
                // that needs a new serializer.
                var ser = creator();

                Serializers.Add(name, ser);

                return ser;
            }
        }

        /// <summary>
        /// Known types are scanned from the assembly that declares the type, not from the caller's
        /// assembly.
        /// </summary>
        public static DataContractJsonSerializer GetContractJsonSerializer(Type type)
        {
            return GetContractJsonSerializer(type, GetKnownTypes(type.Assembly));
        }

        public static DataContractJsonSerializer GetContractJsonSerializer(Type type, IEnumerable<Type> knownTypes)
        {
            // Keyed by FullName, so whichever knownTypes list arrives first for a type is the one
            // cached; later calls with a different list get the first serializer.
            return GetContractJsonSerializer(type.FullName, () =>
            {
                DataContractJsonSerializerSettings settings = new DataContractJsonSerializerSettings();
                settings.KnownTypes = knownTypes;
                // Writes dates with a numeric offset, e.g. 2012-11-19T19:57:06+02:00, instead of
                // the default /Date(ms)/ form.
                settings.DateTimeFormat = new DateTimeFormat("yyyy-MM-dd'T'HH:mm:sszzz");
                // Dictionaries become plain JSON objects ({"k":v}) rather than arrays of Key/Value
                // pairs.
                settings.UseSimpleDictionaryFormat = true;
                settings.DataContractSurrogate = new AdvancedDataContractSurrogate();
                return new DataContractJsonSerializer(type, settings);
            });

        }

        public static IEnumerable<Type> GetKnownTypes(Assembly assembly)
        {
            // Picks only types that carry [KnownType] themselves; the types those attributes name
            // are not added.
            var knownTypes = assembly.GetTypes().Where(x => x.GetCustomAttributes<KnownTypeAttribute>().Count() > 0);

            HashSet<Type> known = new HashSet<Type>();
            foreach (var type in knownTypes)
            {
                known.Add(type);
                // The array form is added too, so T[] members of a known type also deserialize.
                known.Add(type.MakeArrayType());
            }

            return known;
        }

        public static string SerializeByContract<T>(DataContractJsonSerializer serializer, T obj)
        {
            using (var ms = new MemoryStream())
            {
                serializer.WriteObject(ms, obj);
                // The stream is rewound because the reader would otherwise start at the end and
                // return an empty string.
                ms.Position = 0;
                return AsString(ms);
            }
        }

        public static T DeserializeByContract<T>(DataContractJsonSerializer serializer, string json)
        {
            // AsStream returns a MemoryStream, so the as-cast does not yield null here.
            using (var stream = AsStream(json) as MemoryStream)
            {
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        public static byte[] Compress(byte[] data)
        {
            using (var output = new MemoryStream())
            {
                // The GZip stream must be disposed before ToArray, because disposing flushes the
                // final block and gzip trailer; reading output earlier would give truncated data.
                using (var zip = new BufferedStream(new GZipStream(output, CompressionMode.Compress)))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] data)
        {
            using (var input = new MemoryStream(data))
            {
                using (var output = new MemoryStream())
                {
                    using (var zip = new BufferedStream(new GZipStream(input, CompressionMode.Decompress)))
                    {
                        zip.CopyTo(output);
                    }
                    return output.ToArray();
                }
            }
        }

        public static Stream ToJsonStream(object obj)
        {
            return AsStream(ToJson(obj));
        }

        public static string ToJson(this object obj)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            return ser.Serialize(obj);
        }

        public static T FromJson<T>(string json)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            return ser.Deserialize<T>(json);
        }

        public static string ToJsonEx<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
        public static T FromJsonEx<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
        public static Stream AsStream(string str)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(str));
        }

        public static string AsString(Stream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.UTF8);
            return reader.ReadToEnd();
        }

        /// <summary>
        /// Only reorders top-level keys with an ordinal, culture-aware CompareTo; nested objects
        /// keep their own order. Input must be a JSON object, not an array.
        /// </summary>
        public static string SortJsonByKeys(string json)
        {
            var jsonData = FromJson<Dictionary<string, object>>(json);

            var pairs = new List<KeyValuePair<string, object>>(jsonData.Count);
            foreach (var entry in jsonData)
            {
                pairs.Add(entry);
            }

            pairs.Sort((pair1, pair2) => pair1.Key.CompareTo(pair2.Key));
            // OrderedDictionary keeps insertion order, which JavaScriptSerializer keeps when
            // writing, so the output follows the sorted order.
            var orderedSetOfJsonSerializableData = new OrderedDictionary(pairs.Count);
            foreach (var pair in pairs)
            {
                orderedSetOfJsonSerializableData.Add(pair.Key, pair.Value);
            }

            var sortedJson = ToJson(orderedSetOfJsonSerializableData);
            return sortedJson;
        }

        #region Compare
        /// <summary>
        /// Structural equality: null equals null, and collections are compared by content rather
        /// than by reference.
        /// </summary>
        public static bool EqualOrNull(this object o1, object o2)
        {
            if (o1 == null && o2 == null)
            {
                return true;
            }

            if (o1 == null || o2 == null)
            {
                return false;
            }

            // Strings are IEnumerable of char, so they are excluded to be compared with Equals
            // instead of char by char.
            if (o1 is IEnumerable && o2 is IEnumerable && !(o1 is String && o2 is String))
            {
                if (o1.Equals(o2))
                {
                    return true;
                }

                // Each element has to be matched once, so a count check first avoids matching a
                // shorter collection against a longer one.
                if (((IEnumerable)o1).Cast<object>().Count() != ((IEnumerable)o2).Cast<object>().Count())
                {
                    return false;
                }

                // Each key/value pair of o1 must match some pair in o2; the scan is O(n²) and does
                // not depend on order.
                if (o1 is IDictionary && o2 is IDictionary)
                {
                    foreach (var key in ((IDictionary)o1).Keys)
                    {
                        bool found = false;
                        foreach (var key2 in ((IDictionary)o2).Keys)
                        {
                            if (EqualOrNull(key, key2) && EqualOrNull(((IDictionary)o1)[key], ((IDictionary)o2)[key2]))
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            return false;
                        }
                    }

                }
                else
                {
                    // Order is ignored and matches are not consumed, so {1,1,2} equals {1,2,2}:
                    // the counts agree and every item of o1 has a match somewhere.
                    foreach (var val1 in (IEnumerable)o1)
                    {
                        bool found = false;
                        foreach (var val2 in (IEnumerable)o2)
                        {
                            if (EqualOrNull(val1, val2)) // Recursion
                            {
                                found = true;
                                break;
                            }
                        }

                        if (!found)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            return o1.Equals(o2);
        }
        #endregion

        #region Casting string
        /// <summary>
        /// Converts by parsing ToString() with the current culture; a format error propagates.
        /// Null, a value already of type T, or an unlisted T falls through to a direct cast.
        /// </summary>
        public static T TryCast<T>(object obj) where T : IConvertible
        {
            if (obj != null && !typeof(T).Equals(obj.GetType()))
            {
                if (typeof(T).Equals(typeof(string)))
                {
                    return (T)(object)obj.ToString();
                }

                if (typeof(T).Equals(typeof(bool)))
                {
                    return (T)(object)Boolean.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(Int32)))
                {
                    return (T)(object)Int32.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(UInt32)))
                {
                    return (T)(object)UInt32.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(Int64)))
                {
                    return (T)(object)Int64.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(UInt64)))
                {
                    return (T)(object)UInt64.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(double)))
                {
                    return (T)(object)Double.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(float)))
                {
                    return (T)(object)Single.Parse(obj.ToString());
                }

                if (typeof(T).Equals(typeof(decimal)))
                {
                    return (T)(object)Decimal.Parse(obj.ToString());
                }
            }

            // For a null obj and a value-type T this cast throws NullReferenceException.
            return (T)obj;
        }

        #endregion

        #region Hash calculations

        public static bool IsNumber(this object value)
        {
            return value is sbyte
                    || value is byte
                    || value is short
                    || value is ushort
                    || value is int
                    || value is uint
                    || value is long
                    || value is ulong
                    || value is float
                    || value is double
                    || value is decimal;
        }

        /// <summary>
        /// Folds the numbers left to right through Cantor pairing. Int arithmetic silently
        /// overflows, so large inputs wrap around and the results can collide or be negative.
        /// </summary>
        public static int Hash(params int[] nums)
        {
            if (nums.Length == 0)
            {
                // An empty call returns -1, which nonnegative pairs would never produce. A single
                // number is returned unchanged.
                return -1;
            }

            // recursive invariant for more than 2 numbers: C(C(C(C(A, B), D), E), F)...
            int hash = nums[0];
            for (int i = 1; i < nums.Length; i++)
            {
                hash = CantorPairing(hash, nums[i]);
            }

            return hash;
        }

        /// <summary>
        /// Example: (2,3) → (5·6)/2+2 = 17. The result is unique only for nonnegative inputs small
        /// enough not to overflow.
        /// </summary>
        private static int CantorPairing(int a, int b)
        {
            return ((a + b) * (a + b + 1)) / 2 + a;
        }

        #endregion

        #region Dictionary handling

        public static bool AddTolerant<K, V>(this Dictionary<K, V> dictionary, K key, V value)
        {
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns true when an existing value was replaced, which is the opposite of AddTolerant's
        /// meaning of true.
        /// </summary>
        public static bool AddOverride<K, V>(this Dictionary<K, V> dictionary, K key, V value)
        {
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
                return false;
            }
            else
            {
                dictionary[key] = value;
                return true;
            }
        }

        public static void AddRange<T>(this HashSet<T> hashSet, IEnumerable<T> range)
        {
            foreach (var item in range)
            {
                hashSet.Add(item);
            }
        }

        public static void AddRange<K, V>(this Dictionary<K, V> dictionary, Dictionary<K, V> range, bool isOverride = true)
        {
            foreach (var kvp in range)
            {
                if (isOverride)
                {
                    dictionary.AddOverride(kvp.Key, kvp.Value);
                }
                else
                {
                    dictionary.AddTolerant(kvp.Key, kvp.Value);
                }
            }
        }

        public static List<T> CloneAll<T>(this List<T> list) where T : ICloneable
        {
            List<T> retList = new List<T>(list.Count);

            foreach (var e in list)
            {
                // Null elements stay null (default) instead of being cloned.
                retList.Add(e == null ? default(T) : (T)e.Clone());
            }

            return retList;
        }

        public static Dictionary<K, V> CloneAll<K, V>(this Dictionary<K, V> dictionary) where K : ICloneable where V : ICloneable
        {
            Dictionary<K, V> retDictionary = new Dictionary<K, V>(dictionary.Count);

            foreach (var p in dictionary)
            {
                retDictionary.Add(p.Key == null ? default(K) : (K)p.Key.Clone(),
                                  p.Value == null ? default(V) : (V)p.Value.Clone());
            }

            return retDictionary;
        }

        /// <summary>
        /// A missing key gives default(V), which cannot be told apart from a stored default value.
        /// </summary>
        public static V TryGet<K, V>(this Dictionary<K, V> dictionary, K key)
        {
            return dictionary.ContainsKey(key) ? dictionary[key] : default(V);
        }

        #endregion
    }
}
