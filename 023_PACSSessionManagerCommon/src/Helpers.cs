/*
 * Shared static helpers: JSON serialization that turns null into an empty object, conversion of a
 * NameValueCollection to a dictionary, a transition ID generator, and gzip compression of strings
 * to and from Base64. The transition ID methods share two static fields, a prefix fixed on first
 * use and a counter appended to it, so InitTransitionIdPrefix only takes effect if it is called
 * before any ID is generated. GzipCompress reads its size threshold once from
 * MinSizeForCompression, so that delegate must be set before the first call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PACS.SessionManager.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace PACS.SessionManager.Common
{
    /// <summary>
    /// Helper methods.
    /// To make it clean, this time, I decided to use method extensions instead.
    /// but these'll also work as regular helper methods.
    /// </summary>
    public static class Helpers
    {
        public readonly static string EMPTY_OBJECT_STR = "{}";

        /// <summary>
        /// Serializes the object to indented JSON, or an empty object when null.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJSON(this object obj)
        {
            if (obj == null)
            {
                return EMPTY_OBJECT_STR;
            }

            return JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.Indented);
        }

        public static string ToJSON(this IDataArgs dataArgs)
        {
            if (dataArgs == null)
            {
                return EMPTY_OBJECT_STR;
            }
            return JsonConvert.SerializeObject(dataArgs, Newtonsoft.Json.Formatting.Indented);
        }

        public static Dictionary<string, string> ToDictionary(this NameValueCollection collection)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (var key in collection.AllKeys)
            {
                // AllKeys can hold a null key for values added without a name; those entries are
                // skipped. Each key appears once, and several values under one key arrive joined
                // by commas.
                if (key != null)
                {
                    dict.Add(key, collection[key]);
                }
            }
            return dict;
        }

        private static string transitionPrefix = null;
        private static int nextTransitionCount = 1;

        public static void InitTransitionIdPrefix(string id)
        {
            // The first non-empty id wins; later calls, and any call after a prefix was generated,
            // change nothing.
            if (transitionPrefix == null && !string.IsNullOrEmpty(id))
            {
                transitionPrefix = id;
            }
        }

        public static string GetTransitionIdPrefix()
        {
            if (transitionPrefix == null)
            {
                Random r = new Random();
                // The decimal text of a random int is Base64-encoded, its padding trimmed and the
                // result upper-cased: 42 gives "42", then "NDI=", then "NDI".
                transitionPrefix = Convert.ToBase64String(Encoding.ASCII.GetBytes(r.Next().ToString())).TrimEnd('=').ToUpper();
            }
            return transitionPrefix;
        }

        public static string GetNextTransitionID()
        {
            GetTransitionIdPrefix();
            // The counter starts at 1 and is post-incremented, so IDs read PREFIX_1, PREFIX_2 and
            // so on.
            return string.Format("{0}_{1}", transitionPrefix, nextTransitionCount++);
        }

        public static bool ValidateTransitionID(string id)
        {
            // Checks only the prefix, not the counter part, and returns false until a prefix
            // exists.
            return !string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(transitionPrefix) && id.StartsWith(transitionPrefix);
        }

        public static Func<int> MinSizeForCompression = null;
        static int min_size_for_compression = -1;

        public static string GzipCompress(string inString)
        {
            if (min_size_for_compression < 0)
            {
                // The default threshold is 4098 characters. A result of 0 turns compression off
                // for good; a negative result is not cached, so the delegate is asked again on the
                // next call.
                min_size_for_compression = MinSizeForCompression != null ? MinSizeForCompression() : 4098;
            }
            // Null input and strings not longer than the threshold give an empty string, as do
            // failures, so an empty result means nothing was compressed.
            if (min_size_for_compression > 0 && inString?.Length > min_size_for_compression)
            {
                try
                {
                    var inBytes = System.Text.Encoding.UTF8.GetBytes(inString);
                    using (var instream = new MemoryStream(inBytes))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (GZipStream gzipStream = new GZipStream(memoryStream, CompressionLevel.Optimal))
                            {
                                // note: using instream.CopyTo(gzipStream) causes and error asynchronously where the console application just shows and exits.
                                gzipStream.Write(inBytes, 0, inBytes.Length);
                            }
                            // This runs only after the gzip stream is disposed, which writes its
                            // last block and footer into memoryStream; MemoryStream.ToArray still
                            // works once the stream is closed.
                            return Convert.ToBase64String(memoryStream.ToArray());
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reverses GzipCompress. Null input, invalid Base64 and bad gzip data are logged to the
        /// console and give an empty string.
        /// </summary>
        public static string GzipDecompress(string gzipBase64Encoded)
        {
            try
            {
                using (var stream = new MemoryStream(Convert.FromBase64String(gzipBase64Encoded)))
                {
                    using (var g = new GZipStream(stream, CompressionMode.Decompress))
                    {
                        using (var reader = new StreamReader(g))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return string.Empty;
        }
    }
}
