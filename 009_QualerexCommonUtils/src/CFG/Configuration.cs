/*
 * Gives process-wide access to a configuration repository organised as a tree of paths under the
 * "imaginet" root. The singleton connects once, under a timeout; if that fails it keeps a null
 * repository, so every later read throws through ValidateInit. Typed getters read values by path
 * and keep them per type in LocalCache until ClearCache runs. Local lookups resolve a setting from
 * the current node first, then its site, then the system level, using each broader level as the
 * default for the narrower one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Qualerex.Common.Utils.Helpers;
using Qualerex.Infra.Log;
using Qualerex.pacs.cfgbrg;

namespace Qualerex.Common.Utils.CFG
{
    public class Configuration
    {
        public static void RegisterAssemblyResolverCS() { AssemblyResolver.Register(); }

        private const int INIT_TIMEOUT = 30000;

        private static Configuration instance = null;
        private static object lock_obj = new object();
        /// <summary>
        /// Holds values by full path for the getters' GetValue. _localValueCache holds the resolved
        /// node-site-system result, keyed by the subpath passed to GetLocalValue exactly as given,
        /// without normalising it.
        /// </summary>
        private LocalCache _valuesCache = new LocalCache();
        private LocalCache _localValueCache = new LocalCache();
        /// <summary>
        /// Filled only by GetSubTree with cached set to true, and never emptied by ClearCache.
        /// </summary>
        private Dictionary<string, CFG_SubTree_Wrapper> TreesCache = new Dictionary<string, CFG_SubTree_Wrapper>();
        public CFG_REP CfgRepository = null;

        private static bool ValidCfg = false;

        /// <summary>
        /// Runs before Instance is first read, so the resolver is registered before Init touches
        /// the repository types.
        /// </summary>
        static Configuration()
        {
            RegisterAssemblyResolverCS();
        }

        private Configuration() { }

        public static Configuration Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (lock_obj)
                    {
                        // The instance is published only after Init returns, and it is published
                        // even when Init fails. Initialisation is therefore attempted once per
                        // process, and a failed one leaves CfgRepository null.
                        if (instance == null)
                        {
                            var cfg = new Configuration();
                            ValidCfg = cfg.Init();
                            instance = cfg;
                        }
                    }
                }
                return instance;
            }
        }

        private Boolean Init()
        {
            try
            {
                BusinessHelpers.Execute(() => { CfgRepository = CFG_REP.GetCfgRepository(); }, INIT_TIMEOUT);
                // A repository without the imaginet subtree is treated like no repository, so
                // ValidateInit later rejects it.
                if (CfgRepository == null || !CfgRepository.IsSubTreeExist("imaginet"))
                {
                    CfgRepository = null;
                    throw new Exception("CFG DB is empty, inaccessible or corrupted.");
                }
                Logger.CreateMessage(PkgID.GENERAL).Info("CFG interface initialized");
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the fetch or the root check is logged here, and the singleton
                // stays without a repository.
                Logger.CreateMessage(PkgID.GENERAL).Error("Failed to init CFG: " + ex.GetSummary(false));
            }
            return false;
        }

        private void ValidateInit()
        {
            if (CfgRepository == null)
                throw new ApplicationException("CFG interface not available.");
        }

        /// <summary>
        /// Empties the per-type maps of both value caches; subtrees held in TreesCache are kept.
        /// </summary>
        public void ClearCache()
        {
            _valuesCache.Clear();
            _localValueCache.Clear();
        }

        /// <summary>
        /// Reads several keys from one subtree level by level, bypassing the value caches. The node
        /// value wins; an empty or null one falls through to the site and then the system level.
        /// For example, node "", site "5", system "7" yields the cast of "5". A null or IsNULL
        /// subtree is skipped, and a duplicate key in keys makes Add throw.
        /// </summary>
        public Dictionary<string, T> GetLocalValues<T>(string subtreeSubpath, ICollection<string> keys, T defaultValue) where T : IConvertible
        {
            var localHostSubtree = GetSubTree($"imaginet\\system\\nodes\\{Configuration.Instance.GetLocalHostName()}{ToSubpath(subtreeSubpath)}");
            var siteSubtree = GetSubTree($"imaginet\\system\\sites\\{Configuration.Instance.GetLocalSiteId()}{ToSubpath(subtreeSubpath)}");
            var systemSubtree = GetSubTree($"imaginet\\system{ToSubpath(subtreeSubpath)}");
            Dictionary<string, T> res = new Dictionary<string, T>(keys.Count);
            foreach(var key in keys)
            {
                string val = (localHostSubtree != null && !localHostSubtree.IsNULL()) ? localHostSubtree.GetValue(key) : null;
                val = (String.IsNullOrEmpty(val) && siteSubtree != null && !siteSubtree.IsNULL()) ? siteSubtree.GetValue(key) : val;
                val = (String.IsNullOrEmpty(val) && systemSubtree != null && !systemSubtree.IsNULL()) ? systemSubtree.GetValue(key) : val;
                res.Add(key, !String.IsNullOrEmpty(val) ? DataHelpers.TryCast<T>(val) : defaultValue);
            }
            return res;
        }

        public CFG_SubTree_Wrapper GetSubTree(string path, bool cached = false)
        {
            ValidateInit();
            if (!cached)
                return CfgRepository.GetSubTree(path);
            // With cached set, whatever the first fetch for a path returns, null included, is kept
            // and returned on later calls.
            lock(TreesCache)
            {
                if (!TreesCache.ContainsKey(path))
                    TreesCache.Add(path, CfgRepository.GetSubTree(path));
                return TreesCache[path];
            }
        }

        public CFG_SubTree_Wrapper GetSubTree(string path, int index)
        {
            ValidateInit();
            return CfgRepository.GetSubTree(path,index);
        }

        public string GetLocalHostName()
        {
            ValidateInit();
            return CfgRepository.GetServerNodeName();
        }

        public int GetLocalSiteId()
        {
            // Read through IntGetter, so the result is cached by path until ClearCache.
            return IntGetter.GetValue($"imaginet\\system\\nodes\\{GetLocalHostName()}\\properties\\site_id"); 
        }

        public string GetServerName()
        {
            ValidateInit();
            return CfgRepository.GetServerName();
        }

        public Boolean IsSubTreeExists(string path)
        {
            ValidateInit();
            return CfgRepository.IsSubTreeExist(path);
        }

        private static string ToSubpath(string subpath)
        {
            // "a\b" becomes "\a\b" while "\a\b" is unchanged, so callers may pass subpaths with or
            // without a leading backslash. A null subpath throws from StartsWith.
            return subpath.StartsWith("\\") ? subpath : $"\\{subpath}";
        }

        /// <summary>
        /// Each subclass maps GetValueFromCFG to one typed repository read. This base adds caching,
        /// default handling and the system, site and local path layouts.
        /// </summary>
        public abstract class Getter<T> where T : IConvertible
        {
            private T DefaultValue;

            public Getter(T defaultValue)
            {
                this.DefaultValue = defaultValue;
            }
            protected abstract T GetValueFromCFG(String path, T defaultValue);

            protected T GetValueFromCFG(String path)
            {
                return GetValueFromCFG(path, this.DefaultValue);
            }

            public T GetValue(string path)
            {
                return GetValue(path, this.DefaultValue);
            }

            public T GetValue(string path, T defaultValue)
            {
                Instance.ValidateInit();
                // The cache key is the path within T's map. Once a path is cached, a later call
                // with another default gets the first result, which may itself have been a
                // default.
                return Instance._valuesCache.TryGetValue<T>(path, localPath => GetValueFromCFG(localPath, defaultValue));
            }

            public T GetValue(string path, Func<T> defaultValueFactory)
            {
                Instance.ValidateInit();
                // The factory runs only on a cache miss, which lets GetLocalValue defer the
                // broader lookups. Under contention GetOrAdd may run it more than once but keeps
                // one result.
                return Instance._valuesCache.TryGetValue<T>(path, localPath => {                    
                                                                var defaultValue = defaultValueFactory();
                                                                return GetValueFromCFG(localPath, defaultValue);
                                                                });
            }

            public T GetSystemValue(string subpath)
            {
                return GetSystemValue(subpath, this.DefaultValue);
            }

            public T GetSystemValue(string subpath, T defaultValue)
            {
                var path = "imaginet\\system" + ToSubpath(subpath);
                return GetValue(path, defaultValue);
            }

            public T GetSiteValue(string siteId, string subpath)
            {
                return GetSiteValue(siteId, subpath, this.DefaultValue);
            }

            public T GetSiteValue(string siteId, string subpath, T defaultValue)
            {
                // The system value is fetched first and passed as the default for the site path,
                // so with system 10 and no site entry the result is 10. An empty siteId stops at
                // the system value.
                var systemValue = GetSystemValue(subpath, defaultValue);
                if (String.IsNullOrEmpty(siteId))
                {
                    return systemValue;
                }
                var path = "imaginet\\system\\sites\\" + siteId + ToSubpath(subpath);
                return GetValue(path, systemValue);
            }

            public T GetLocalValue(string subpath)
            {
                return GetLocalValue(subpath, this.DefaultValue);
            }
            
            public T GetLocalValue(string subpath, T defaultValue)
            {
                // On a miss the node path is read with the site value as its default, and the site
                // path with the system value as its default. For example, no node entry, site 3
                // and system 7 give 3, and the node path's cache entry then also holds 3.
                return Instance._localValueCache.TryGetValue(subpath, path => 
                    {
                        var _path = Configuration.ToSubpath(path);                        
                        var sitePath = $"imaginet\\system\\sites\\{Instance.GetLocalSiteId()}{ _path}";
                        var localHostPath = $"imaginet\\system\\nodes\\{Instance.GetLocalHostName()}{ _path}";                        
                        return GetValue(localHostPath,
                            () => GetValue(sitePath,
                                () => GetSystemValue(path, defaultValue)));
                    });
            }
        }

        public class StringGetter : Getter<string>
        {
            public StringGetter(string defaultValue) : base(defaultValue)
            {

            }
            protected override string GetValueFromCFG(string path, string defaultValue)
            {
                return Instance.CfgRepository.GetValue(path, defaultValue);
            }
        }

        public class BooleanGetter : Getter<Boolean>
        {
            public BooleanGetter(Boolean defaultValue) : base(defaultValue)
            {

            }
            protected override Boolean GetValueFromCFG(string path, Boolean defaultValue)
            {
                return Instance.CfgRepository.GetBooleanValue(path, defaultValue);
            }
        }

        public class IntegerGetter : Getter<Int32>
        {
            public IntegerGetter(Int32 defaultValue) : base(defaultValue)
            {

            }
            protected override int GetValueFromCFG(string path, int defaultValue)
            {
                return Instance.CfgRepository.GetIntegerValue(path, defaultValue);
            }
        }

        public class DoubleGetter : Getter<Double>
        {
            public DoubleGetter(Double defaultValue) : base(defaultValue)
            {

            }
            protected override double GetValueFromCFG(string path, double defaultValue)
            {
                return Instance.CfgRepository.GetDoubleValue(path, defaultValue);
            }
        }

        /// <summary>
        /// These defaults (empty string, false, -1 and -1) are passed whenever a caller gives no
        /// default; GetLocalSiteId relies on IntGetter's -1.
        /// </summary>
        public readonly StringGetter StrGetter = new StringGetter(string.Empty);
        public readonly BooleanGetter BoolGetter = new BooleanGetter(false);
        public readonly IntegerGetter IntGetter = new IntegerGetter(-1);
        public readonly DoubleGetter DblGetter = new DoubleGetter(-1);

        /// <summary>
        /// Two-level map from value type to a path-to-value map. The four types the getters use are
        /// created up front, and any other type is added on first use.
        /// </summary>
        private class LocalCache
        {
            private ConcurrentDictionary<Type, ConcurrentDictionary<string, IConvertible>> _cache;
            public LocalCache()
            {
                _cache = new ConcurrentDictionary<Type, ConcurrentDictionary<string, IConvertible>>();
                _cache.TryAdd(typeof(string), new ConcurrentDictionary<string, IConvertible>());
                _cache.TryAdd(typeof(Boolean), new ConcurrentDictionary<string, IConvertible>());
                _cache.TryAdd(typeof(Int32), new ConcurrentDictionary<string, IConvertible>());
                _cache.TryAdd(typeof(Double), new ConcurrentDictionary<string, IConvertible>());
            }

            public T TryGetValue<T>(string path, Func<string, T> getter) where T : IConvertible
            {
                // Values are stored as IConvertible and cast back to T. Each T has its own map, so
                // the same path read as string and as Int32 gives two separate entries.
                return (T)_cache.GetOrAdd(typeof(T), type => new ConcurrentDictionary<string, IConvertible>()).GetOrAdd(path, p => getter(p));                
            }

            public void Clear()
            {
                // Only the inner maps are emptied; the per-type entries stay in place.
                lock (_cache)
                {
                    foreach (var o in _cache.Values)
                    {
                        o.Clear();
                    }
                }
            }
        }
    }
}
