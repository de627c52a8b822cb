/*
 * Collects event fields in a string-keyed map. Keys arrive either as members of the enum type K or
 * as free strings that SynonymsResolver turns into standard names. Every add path goes through
 * AddOrReplaceEntry, which drops null values. Merge copies another dictionary's entries through
 * the same path. ToJson converts values with QualerexEvent.TypeConverters, rewrites Entries with
 * the results and serializes them.
 */
using System;
using System.Collections.Generic;
using Qualerex.Infra.Log;
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Common.Utils;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Qualerex.Model.Events
{
    public class EventDictionary<K> where K : IConvertible
    {
        #region Fields

        /// <summary>
        /// Internal so that Merge on a dictionary with a different key type can read it directly.
        /// </summary>
        internal Dictionary<string, object> Entries = new Dictionary<string, object>();

        #endregion // Fields


        #region Constructors

        public EventDictionary()
        { }

        /// <summary>
        /// The synonym warning is raised only when there is a value to store, because null values
        /// are dropped anyway.
        /// </summary>
        public EventDictionary(string key, object value)
            : this(new EventDictionaryEntry<K>(SynonymsResolver.TryGetStandard(key, value!=null), value))
        { }

        public EventDictionary(K key, object value)
            : this(new EventDictionaryEntry<K>(key, value))
        { }

        public EventDictionary(params EventDictionaryEntry<K>[] entries)
            : this()
        {
            foreach (var entry in entries)
                this.Add(entry);
        }

        #endregion // Constructors


        #region Dictionary functions

        public EventDictionary<K> Add(string key, object value)
        {
            this.AddOrReplaceEntry(SynonymsResolver.TryGetStandard(key, value != null), value);
            return this;
        }

        public EventDictionary<K> Add(K key, object value)
        {
            this.AddOrReplaceEntry(key.ToString(), value);
            return this;
        }

        public EventDictionary<K> Add(EventDictionaryEntry<K> entry)
        {
            this.AddOrReplaceEntry(entry.Key, entry.Value);
            return this;
        }

        public EventDictionary<K> Remove(K key)
        {
            Entries.Remove(key.ToString());
            return this;
        }

        public object Get(K key)
        {
            return Entries.TryGet(key.ToString());
        }

        /// <summary>
        /// Resolves the key with warning off, so looking up an unknown name never logs.
        /// </summary>
        public object Get(string key)
        {
            return Entries.TryGet(SynonymsResolver.TryGetStandard(key, warning: false));
        }

        private void AddOrReplaceEntry(string key, object value)
        {
            // Null values are skipped rather than stored, so adding null under an existing key
            // leaves the earlier value in place.
            if (value != null)
                Entries.AddOverride(key.ToString(), value);
        }

        #endregion // Dictionary functions

        #region Functionality

        public EventDictionary<K> Merge<T>(EventDictionary<T> dictionary) where T : IConvertible
        {
            foreach (var entry in dictionary.Entries)
                this.AddOrReplaceEntry(entry.Key, entry.Value);
            return this;
        }

        #endregion // Functionality


        #region Output

        public string ToJson()
        {
            var adjusetdDictionary = this.Entries.ToDictionary(entry => entry.Key, entry =>
                {
                    var convertedobject = entry.Value;
                    if (convertedobject is Enum)
                        convertedobject = convertedobject.ToString();
                    // Enums were already turned into their names above, so a converter registered
                    // for string also receives them.
                    if (QualerexEvent.TypeConverters.ContainsKey(convertedobject.GetType()))
                    {
                        try
                        {
                            return QualerexEvent.TypeConverters[convertedobject.GetType()](convertedobject);
                        }
                        catch (Exception e)
                        {
                            Logger.CreateMessage(PkgID.ANALYTICS).Warning("Exception in {0} type converter: {1}", convertedobject.GetType(), e.GetSummary());
                            // A failing converter is logged as a warning and its entry becomes
                            // null, which the loop below then removes.
                            return null;
                        }
                    }
                    else
                        return convertedobject;
                });
            // Entries is replaced by the converted copy, so ToJson changes the dictionary itself.
            // Later Get and ToJson calls see converted values, and entries whose conversion gave
            // null are gone.
            this.Entries = new Dictionary<string, object>(adjusetdDictionary);
            foreach (var entry in adjusetdDictionary)
                if (entry.Value == null)
                    this.Entries.Remove(entry.Key);
            return this.Entries.ToJson();
        }
        #endregion // Output
    }
}
