/*
 * Pairs a key string with a value for EventDictionary. The public constructor takes a key of type
 * K and stores its ToString() text, while the internal one accepts an already resolved string.
 */
using System;

namespace Qualerex.Model.Events
{
    public class EventDictionaryEntry<K> where K : IConvertible
    {
        #region Fields

        public string Key { get; private set; }
        public object Value { get; private set; }

        #endregion // Fields


        #region Constructors

        internal EventDictionaryEntry(string key, object value)
        {
            this.Key = key;
            this.Value = value;
        }

        public EventDictionaryEntry(K key, object value)
            : this(key.ToString(), value)
        {
        }

        #endregion // Constructors
    }
}
