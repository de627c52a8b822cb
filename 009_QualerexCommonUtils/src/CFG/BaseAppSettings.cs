/*
 * Reads typed values from the application's appSettings configuration for subclasses that expose
 * named settings. Each typed getter passes a parser to GetProperty. GetProperty reads the setting
 * once, falls back to the caller's default when reading or parsing fails, and logs the outcome to
 * the package given at construction. It caches the result in a dictionary shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Qualerex.Infra.Log;

namespace Qualerex.Common.Utils.CFG
{
    public class BaseAppSettings
    {
        /// <summary>
        /// Keyed only by property name and shared by all subclasses. Each addition replaces the
        /// dictionary with a fresh copy instead of changing it in place, so readers outside the
        /// lock always see a complete dictionary.
        /// </summary>
        private static Dictionary<string, object> Cache = new Dictionary<string, object>();
        private static readonly object CacheLock = new object();
        private PkgID LogPkg;

        protected BaseAppSettings(PkgID logPkg)
        {
            this.LogPkg = logPkg;
        }

        protected string GetString(string property, string _default)
        {
            // A missing key gives null from AppSettings, so ToString throws and the default is
            // used.
            return GetProperty(property, value => value.ToString(), _default);
        }

        protected bool GetBoolean(string property, bool _default)
        {
            return GetProperty(property, value => bool.Parse(value), _default);
        }

        protected decimal GetNumber(string property, decimal _default)
        {
            return GetProperty(property, value => decimal.Parse(value), _default);
        }

        protected T GetEnum<T>(string property, T _default) where T: IConvertible
        {
            return GetProperty(property, value => (T)(Enum.Parse(typeof(T), value)), _default);
        }


        private T GetProperty<T>(string property, Func<string, T> convert, T _default)
        {
            if (Cache.ContainsKey(property))
                return (T)Cache[property];
            T ret = _default;

            // The key is checked again under the lock so only one thread reads and adds it.
            // Without the second check, the Add below would throw on a duplicate key.
            lock (CacheLock)
            {
                if (Cache.ContainsKey(property))
                    return (T)Cache[property];
                try
                {
                    ret = convert(ConfigurationManager.AppSettings[property]);
                    Logger.CreateMessage(LogPkg).Info(property + "=" + ret);
                }
                catch (Exception)
                {
                    Logger.CreateMessage(LogPkg).Info(property + " invalid or missing, default=" + ret);
                }
                Dictionary<string, object> copy = new Dictionary<string, object>(Cache);
                copy.Add(property, ret);
                Cache = copy;
            }
            return ret;
        }
    }
}
