using System;
using System.Collections.Generic;
using System.Linq;
using Qualerex.pacs.cfgbrg;
using System.IO;
using Qualerex.Infra.Log;

namespace REPINFRA
{
    public class CFGManagerBase
    {
        #region Properties

        #region Protected
        /// <summary>
        /// Calls CFG_REP.GetCfgRepository() on every access; no repository reference is held by
        /// this class.
        /// </summary>
        protected CFG_REP CFGRepository
        {
            get
            {
                return CFG_REP.GetCfgRepository();
            }
        }

        /// <summary>
        /// Returns false here, so every "FromCache" method skips the cache and reads the
        /// repository. A derived class must override this together with the fetch, store, exists
        /// and delete hooks for caching to take effect.
        /// </summary>
        protected virtual bool CacheInitialized
        {
            get
            {
                return false;
            }
        }
        #endregion Protected
        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Public method that Adds or replaces cfg subtree data to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgSubTree">cfgSubTree data.</param>
        public bool AddOrReplaceSubTree(string cfgPath, CFG_SubTree_Wrapper cfgSubTree)
        {
            // Repository exceptions are logged and turned into false here. The path-only SetValue,
            // SetIntegerValue and similar writers have no such catch and let exceptions reach the
            // caller.
            try
            {
                bool bResult = CFGRepository.AddOrReplaceSubTree(cfgSubTree, cfgPath);

                // Runs only after the repository write, so if the write throws, the cache entry
                // for this path is left as it was.
                DeleteCFGObjectIfExistInCache(cfgPath);

                return bResult;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [Path={0}].", ex, cfgPath);
                return false;
            }
        }

        /// <summary>
        /// Public method that Adds or replaces cfg subtree data to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgSubTree">cfgSubTree data.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool AddOrReplaceSubTree(string cfgBasePath, CFG_SubTree_Wrapper cfgSubTree, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            // Path.Combine returns cfgBasePath unchanged when it is rooted (for example, it starts
            // with a backslash), which would drop the level prefix. cfgBasePath is expected to be
            // relative.
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);

            // Any level other than SYSTEM or GROUP, including USER and any other enum value, falls
            // through to the user path.
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {
                bool bResult = AddOrReplaceSubTree(cfgSystemPath, cfgSubTree);

                // The overload called above has already invalidated this path, so this second
                // invalidation repeats that step.
                DeleteCFGObjectIfExistInCache(cfgSystemPath);

                return bResult;
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                bool bResult = AddOrReplaceSubTree(cfgGroupPath, cfgSubTree);

                DeleteCFGObjectIfExistInCache(cfgGroupPath);

                return bResult;
            }
            else
            {
                bool bResult = AddOrReplaceSubTree(cfgUserPath, cfgSubTree);

                DeleteCFGObjectIfExistInCache(cfgUserPath);

                return bResult;
            }

        }

        /// <summary>
        /// Public method that writes string value to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgValue">String value.</param>
        public bool SetValue(string cfgPath, string cfgValue)
        {


            // Invalidates before writing, unlike AddOrReplaceSubTree, which invalidates after.
            // Only the exact key cfgPath is passed. Keys built from several paths joined by ";" by
            // the merged readers are not touched by this call.
            DeleteCFGObjectIfExistInCache(cfgPath);

            return CFGRepository.SetValue(cfgPath, cfgValue);


        }

        /// <summary>
        /// Public method that writes string value to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgValueName">Value name in CFG under specific path .</param>
        /// <param name="cfgValue">value.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool SetValue(string cfgBasePath, string cfgValueName, string cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgValueName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgValueName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgValueName);
            // The fallthrough here is SYSTEM, not USER. Any level other than USER or GROUP writes
            // to the system path. This differs from the level overload of AddOrReplaceSubTree.
            if (configurationLevel == ConfigurationLevel.USER)
            {

                return SetValue(cfgUserPath, cfgValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {

                return SetValue(cfgGroupPath, cfgValue);
            }

            // sUserName and sGroupName are ignored on this path.
            return SetValue(cfgSystemPath, cfgValue);


        }

        /// <summary>
        /// Public method that writes Integer value to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgValue">Integer value.</param>
        public bool SetIntegerValue(string cfgPath, int cfgValue)
        {

            DeleteCFGObjectIfExistInCache(cfgPath);

            return CFGRepository.SetIntegerValue(cfgPath, cfgValue);

        }

        /// <summary>
        /// Public method that writes Integer value to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgValueName">Value name in CFG under specific path .</param>
        /// <param name="cfgValue">value.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool SetIntegerValue(string cfgBasePath, string cfgValueName, int cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgValueName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgValueName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgValueName);
            // Same level mapping as SetValue: USER, then GROUP, otherwise system.
            if (configurationLevel == ConfigurationLevel.USER)
            {

                return SetIntegerValue(cfgUserPath, cfgValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {

                return SetIntegerValue(cfgGroupPath, cfgValue);
            }
            return SetIntegerValue(cfgSystemPath, cfgValue);


        }
       
        /// <summary>
        /// Public method that writes Double value to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgValue">Double value.</param>
        public bool SetDoubleValue(string cfgPath, double cfgValue)
        {

            DeleteCFGObjectIfExistInCache(cfgPath);

            return CFGRepository.SetDoubleValue(cfgPath, cfgValue);

        }


        /// <summary>
        /// Public method that writes Double value to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgValueName">Value name in CFG under specific path .</param>
        /// <param name="cfgValue">value.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool SetDoubleValue(string cfgBasePath, string cfgValueName, double cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgValueName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgValueName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgValueName);
            // Same level mapping as SetValue: USER, then GROUP, otherwise system.
            if (configurationLevel == ConfigurationLevel.USER)
            {

                return SetDoubleValue(cfgUserPath, cfgValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {

                return SetDoubleValue(cfgGroupPath, cfgValue);
            }
            return SetDoubleValue(cfgSystemPath, cfgValue);
        }
        /// <summary>
        /// Public method that writes object blob value to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgObject">Object value.</param>
        public bool WriteBlobFromObject(string cfgPath, Object cfgObject)
        {

            DeleteCFGObjectIfExistInCache(cfgPath);

            // The object is handed to the repository together with the flag true. Serialization is
            // done by the repository, not here.
            return CFGRepository.WriteBlobFromObject(cfgPath, cfgObject, true);


        }

        /// <summary>
        /// Public method that writes Object blob value to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgObjectName">Object name in CFG under specific path .</param>
        /// <param name="cfgObject">CFG object.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool WriteBlobFromObject(string cfgBasePath, string cfgObjectName, object cfgObject, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            // The object name is appended as the last path segment at each level, using the same
            // layout that ReadBlobToObjectFromRepository reads back.
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgObjectName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgObjectName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}",  cfgBasePath, cfgObjectName);
            if (configurationLevel == ConfigurationLevel.USER)
            {

                return WriteBlobFromObject(cfgUserPath, cfgObject);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {

                return WriteBlobFromObject(cfgGroupPath, cfgObject);
            }

            return WriteBlobFromObject(cfgSystemPath, cfgObject);


        }

        /// <summary>
        /// Public method that writes byte array blob value to CFG.
        /// </summary>
        /// <param name="cfgPath">Path in CFG.</param>
        /// <param name="cfgByteArray">Byte array value.</param>
        public bool WriteBlobFromByteArray(string cfgPath, byte[] cfgByteArray)
        {

            DeleteCFGObjectIfExistInCache(cfgPath);

            // Byte arrays are always stored with Base64 encoding. Readers go through
            // ReadBlobToByteArray and do not choose an encoding.
            return CFGRepository.WriteBlobFromByteArray(cfgPath, cfgByteArray, CFGBlobEncodingType.Base64);


        }

        /// <summary>
        /// Public method that writes byte array blob value to CFG.
        /// </summary>
        /// <param name="cfgBasePath">Base Path in CFG.</param>
        /// <param name="cfgByteArrayName">Byte array name in CFG under specific path .</param>
        /// <param name="cfgByteArray">Byte array value.</param>
        /// <param name="sUserName">User name to look for.</param>
        /// <param name="sGroupName">group name to look for.</param>
        /// <param name="configurationLevel">configuration level to look for.</param>
        public bool WriteBlobFromByteArray(string cfgBasePath, string cfgByteArrayName, byte[] cfgByteArray, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgByteArrayName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgByteArrayName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgByteArrayName);
            if (configurationLevel == ConfigurationLevel.USER)
            {

                return WriteBlobFromByteArray(cfgUserPath, cfgByteArray);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {

                return WriteBlobFromByteArray(cfgGroupPath, cfgByteArray);
            }

            return WriteBlobFromByteArray(cfgSystemPath, cfgByteArray);


        }

        /// <summary>
        /// Public method that deletes a sub tree from CFG.
        /// </summary>
        /// <param name="cfgSubTreePath">cfg full sub tree path.</param>
        public bool DeleteSubTree(string cfgSubTreePath)
        {

            // Only the subtree's own key is invalidated here. Any cached entries for values below
            // this path are not removed by this call.
            DeleteCFGObjectIfExistInCache(cfgSubTreePath);

            return CFGRepository.DeleteSubTree(cfgSubTreePath);

        }

        /// <summary>
        /// Public method that deletes specific Value from CFG.
        /// </summary>
        /// <param name="cfgValuePath">cfg full value path.</param>
        public bool DeleteValue(string cfgValuePath)
        {

            // Invalidates the exact value path only.
            DeleteCFGObjectIfExistInCache(cfgValuePath);

            return CFGRepository.DeleteValue(cfgValuePath);

        }

        /// <summary>
        /// Public method that sets a specific property in CFG.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <param name="value">Property value.</param>
        public void SetProperty(string propertyName, string value)
        {
            // Properties bypass the cache hooks entirely, on both set and get.
            CFGRepository.SetProperty(propertyName, value);
        }


        /// <summary>
        /// Public method that gets a specific property from CFG.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        /// <returns>The property value</returns>
        public string GetProperty(string propertyName)
        {
            return CFGRepository.GetProperty(propertyName);
        }



        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Hook. It does nothing here. Readers call it after each successful repository read, using
        /// the same key they later pass to FetchCFGObjectFromCache.
        /// </summary>
        protected virtual void StoreCFGObjectInCache(string cfgObjectPath, Object cfgObject)
        {

        }

        /// <summary>
        /// Builds the key for a multi-path read. Example: paths {"u\a", "g\a"} with name "v" give
        /// "u\a\v;g\a\v". The same paths in a different order produce a different key.
        /// </summary>
        protected void StoreCFGObjectInCache(string[] cfgObjectPaths, string cfgObjectName, Object cfgObject)
        {
            //cfg object path is created by concatenating all paths with semicolon (e.g.obj1;obj2;obj3)
            string sPath = string.Empty;
            foreach (string objPath in cfgObjectPaths)
            {
                // Path.Combine is applied to each path, so a rooted cfgObjectName replaces objPath
                // in every segment.
                sPath = sPath + Path.Combine(objPath, cfgObjectName) + @";";
            }
            // Drops the trailing ";". An empty cfgObjectPaths array leaves sPath empty, and
            // Remove(-1) then throws ArgumentOutOfRangeException.
            sPath = sPath.Remove(sPath.Length - 1);
            StoreCFGObjectInCache(sPath, cfgObject);
        }

        /// <summary>
        /// Hook. The base version always reports a miss and sets cfgObject to null. Overrides
        /// should return true only when an entry exists for exactly this key.
        /// </summary>
        protected virtual bool FetchCFGObjectFromCache(string cfgObjectPath, out Object cfgObject)
        {
            cfgObject = null;
            return false;
        }


        /// <summary>
        /// Must build the key exactly as the array overload of StoreCFGObjectInCache does, so that
        /// a stored entry can be found again. Changing one without the other makes every lookup
        /// miss.
        /// </summary>
        protected bool FetchCFGObjectFromCache(string[] cfgObjectPaths, string cfgObjectName, out Object cfgObject)
        {
            string sPath = string.Empty;
            foreach (string objPath in cfgObjectPaths)
            {
                sPath = sPath + Path.Combine(objPath, cfgObjectName) + @";";
            }
            // Same rule as the store side: an empty array throws ArgumentOutOfRangeException here.
            sPath = sPath.Remove(sPath.Length - 1);
            return FetchCFGObjectFromCache(sPath, out cfgObject);
        }

        /// <summary>
        /// Hook used only by the CFGSubTreeExistsInCache methods. Returning true short-circuits the
        /// repository check.
        /// </summary>
        protected virtual bool CFGObjectExistInCache(string cfgObjectPath)
        {
            return false;
        }

        /// <summary>
        /// Hook called by every writer and deleter with the exact path written. The base version
        /// does nothing.
        /// </summary>
        protected virtual void DeleteCFGObjectIfExistInCache(string cfgObjectPath)
        {

        }

        #region GetCFGSubTree
        /// <summary>
        /// Stores the result under cfgPath\cfgSubTreeName even when the repository returns an empty
        /// or null wrapper.
        /// </summary>
        protected CFG_SubTree_Wrapper GetCFGSubTreeFromRepository(string cfgPath, string cfgSubTreeName)
        {
            try
            {
                CFG_SubTree_Wrapper cfgSubTree = CFGRepository.GetSubTree(Path.Combine(cfgPath, cfgSubTreeName));

                StoreCFGObjectInCache(Path.Combine(cfgPath, cfgSubTreeName), cfgSubTree);

                return cfgSubTree;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [TreeName={0} , Path={1}].", ex, cfgSubTreeName, cfgPath);
                // On failure, returns a new empty wrapper, never null, and caches nothing. Callers
                // cannot tell a failure from an empty subtree.
                return new CFG_SubTree_Wrapper();
            }

        }

        protected CFG_SubTree_Wrapper GetCFGSubTreeFromCache(string cfgPath, string cfgSubTreeName)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // A cached object of another type under the same key, such as a
                // CFG_SubTreeValues_Wrapper, counts as a miss and triggers a repository read.
                if (FetchCFGObjectFromCache(Path.Combine(cfgPath, cfgSubTreeName), out cfgObject) && cfgObject != null && cfgObject is CFG_SubTree_Wrapper)
                {
                    return (CFG_SubTree_Wrapper)cfgObject;
                }
            }

            return GetCFGSubTreeFromRepository(cfgPath, cfgSubTreeName);
        }

        /// <summary>
        /// Two strategies, chosen by CacheInitialized. With caching on, each path is read
        /// separately so that every path gets its own cache entry. With caching off, one repository
        /// call handles all paths.
        /// </summary>
        protected CFG_SubTree_Wrapper GetCFGSubTreeFromRepository(string[] cfgPaths, string cfgSubTreeName)
        {
            if (CacheInitialized)
            {
                try
                {
                    List<CFG_SubTree_Wrapper> cfgSubTrees = new List<CFG_SubTree_Wrapper>();

                    foreach (string cfgPath in cfgPaths)
                    {
                        // Each per-path read has its own catch and returns an empty wrapper on
                        // failure. One failing path therefore does not abort the merge.
                        cfgSubTrees.Add(GetCFGSubTreeFromRepository(cfgPath, cfgSubTreeName));
                    }

                    // Merge starts from an empty wrapper. If every path is null or IsNULL(), the
                    // empty wrapper is what gets returned.
                    CFG_SubTree_Wrapper cfgSubTreeFinal = new CFG_SubTree_Wrapper();
                    // Subtrees are merged in array order (user, group, system as built by the
                    // callers). Which side wins on a conflict is decided by CFG_REP.MergeTrees.
                    foreach (CFG_SubTree_Wrapper cfgSubTree in cfgSubTrees)
                    {
                        if (cfgSubTree != null && !cfgSubTree.IsNULL())
                        {
                            cfgSubTreeFinal = CFG_REP.MergeTrees(cfgSubTreeFinal, cfgSubTree);
                        }

                    }

                    return cfgSubTreeFinal;

                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [TreeName={0} , Paths={1}].", ex, cfgSubTreeName, String.Join(";", cfgPaths));
                    return new CFG_SubTree_Wrapper();
                }


            }
            else
            {
                try
                {
                    // The flag true is passed to the repository's multi-path lookup. Nothing from
                    // this call is stored in the cache.
                    CFG_SubTree_Wrapper cfgSubTree = CFGRepository.GetSubTree(cfgSubTreeName, cfgPaths, true);

                    return cfgSubTree;
                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [TreeName={0} , Paths={1}].", ex, cfgSubTreeName, String.Join(";", cfgPaths));
                    return new CFG_SubTree_Wrapper();
                }
            }
        }

        /// <summary>
        /// Each path is looked up in the cache separately, and misses fall back to a repository
        /// read for that path alone. The merged result itself is never cached.
        /// </summary>
        protected CFG_SubTree_Wrapper GetCFGSubTreeFromCache(string[] cfgPaths, string cfgSubTreeName)
        {
            if (CacheInitialized)
            {
                List<CFG_SubTree_Wrapper> cfgSubTrees = new List<CFG_SubTree_Wrapper>();

                foreach (string cfgPath in cfgPaths)
                {
                    cfgSubTrees.Add(GetCFGSubTreeFromCache(cfgPath, cfgSubTreeName));
                }

                CFG_SubTree_Wrapper cfgSubTreeFinal = new CFG_SubTree_Wrapper();
                foreach (CFG_SubTree_Wrapper cfgSubTree in cfgSubTrees)
                {
                    if (cfgSubTree != null && !cfgSubTree.IsNULL())
                    {
                        cfgSubTreeFinal = CFG_REP.MergeTrees(cfgSubTreeFinal, cfgSubTree);
                    }

                }
                return cfgSubTreeFinal;

            }

            // Reached only when caching is off, and that overload then takes its repository-only
            // branch.
            return GetCFGSubTreeFromRepository(cfgPaths, cfgSubTreeName);
        }

        protected CFG_SubTree_Wrapper GetCFGSubTreeFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            // The order user, group, system is the merge order handed to the repository or
            // MergeTrees. Reordering it changes which level's entries take part first.
            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetCFGSubTreeFromRepository(cfgPaths, cfgSubTreeName);


        }

        protected CFG_SubTree_Wrapper GetCFGSubTreeFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetCFGSubTreeFromCache(cfgPaths, cfgSubTreeName);

        }

        /// <summary>
        /// SYSTEM reads one path with no merge. GROUP merges group then system. USER and any other
        /// value merge all three levels. The writers, by contrast, target a single level.
        /// </summary>
        protected CFG_SubTree_Wrapper GetCFGSubTreeFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {

                return GetCFGSubTreeFromRepository(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                // A group-level read never includes the user path.
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeFromRepository(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeFromRepository(cfgPaths, cfgSubTreeName);
            }

        }

        protected CFG_SubTree_Wrapper GetCFGSubTreeFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {

                return GetCFGSubTreeFromCache(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeFromCache(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeFromCache(cfgPaths, cfgSubTreeName);
            }

        }

        #endregion GetCFGSubTree

        #region GetCFGSubTreeValues
        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromRepository(string cfgPath, string cfgSubTreeName)
        {
            try
            {
                // The result is built as a new wrapper on every repository read. Cached instances
                // are returned as they are, so a caller that modifies one would be modifying the
                // shared cached object.
                CFG_SubTreeValues_Wrapper cfgSubTree = new CFG_SubTreeValues_Wrapper();

                Tree_PathAndValueArray_Wrapper cfgSubTreeValue = CFGRepository.GetSubTreeValues(Path.Combine(cfgPath, cfgSubTreeName));

                // Copies each path/value pair in index order. Duplicate paths are passed to Add
                // unchanged, and how they are handled is up to CFG_SubTreeValues_Wrapper.
                for (int i = 0; i < cfgSubTreeValue.Size(); i++)
                {
                    string path = string.Empty;
                    string value = string.Empty;

                    cfgSubTreeValue.GetPV(i, ref path, ref value);

                    cfgSubTree.Add(path, value);
                }

                StoreCFGObjectInCache(Path.Combine(cfgPath, cfgSubTreeName), cfgSubTree);

                return cfgSubTree;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [TreeName={0} , Path={1}].", ex, cfgSubTreeName, cfgPath);
                // Returns null on failure, unlike the subtree readers, which return an empty
                // wrapper. Callers must check for null.
                return null;
            }

        }

        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromCache(string cfgPath, string cfgSubTreeName)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // Only a CFG_SubTreeValues_Wrapper counts as a hit. A CFG_SubTree_Wrapper stored
                // under the same key is ignored.
                if (FetchCFGObjectFromCache(Path.Combine(cfgPath, cfgSubTreeName), out cfgObject) && cfgObject != null && cfgObject is CFG_SubTreeValues_Wrapper)
                {
                    return (CFG_SubTreeValues_Wrapper)cfgObject;
                }
            }

            return GetCFGSubTreeValuesFromRepository(cfgPath, cfgSubTreeName);
        }

        /// <summary>
        /// Always reads each path separately, even with caching off, so every path gets its own
        /// cache entry. The merged result is not cached.
        /// </summary>
        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromRepository(string[] cfgPaths, string cfgSubTreeName)
        {
            try
            {
                List<CFG_SubTreeValues_Wrapper> cfgSubTrees = new List<CFG_SubTreeValues_Wrapper>();
                foreach (string cfgPath in cfgPaths)
                {
                    cfgSubTrees.Add(GetCFGSubTreeValuesFromRepository(cfgPath, cfgSubTreeName));
                }

                CFG_SubTreeValues_Wrapper cfgSubTreeFinal = new CFG_SubTreeValues_Wrapper();
                foreach (CFG_SubTreeValues_Wrapper cfgSubTree in cfgSubTrees)
                {
                    // Null results from failed per-path reads are skipped, so failed levels simply
                    // contribute nothing. There is no IsNULL check here, unlike the subtree merge.
                    if (cfgSubTree != null)
                    {
                        // Merge order is the array order. Precedence between levels is decided by
                        // MergeTreeValues.
                        cfgSubTreeFinal = CFG_SubTreeValues_Wrapper.MergeTreeValues(cfgSubTreeFinal, cfgSubTree);
                    }
                }
                return cfgSubTreeFinal;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed [TreeName={0} , Paths={1}].", ex, cfgSubTreeName, String.Join(";", cfgPaths));
                // Only exceptions thrown by the merge itself reach this catch, because per-path
                // failures are already turned into null.
                return null;
            }

        }

        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromCache(string[] cfgPaths, string cfgSubTreeName)
        {
            if (CacheInitialized)
            {
                List<CFG_SubTreeValues_Wrapper> cfgSubTrees = new List<CFG_SubTreeValues_Wrapper>();

                foreach (string cfgPath in cfgPaths)
                {
                    cfgSubTrees.Add(GetCFGSubTreeValuesFromCache(cfgPath, cfgSubTreeName));
                }

                CFG_SubTreeValues_Wrapper cfgSubTreeFinal = new CFG_SubTreeValues_Wrapper();
                foreach (CFG_SubTreeValues_Wrapper cfgSubTree in cfgSubTrees)
                {
                    if (cfgSubTree != null)
                    {
                        cfgSubTreeFinal = CFG_SubTreeValues_Wrapper.MergeTreeValues(cfgSubTreeFinal, cfgSubTree);
                    }

                }
                return cfgSubTreeFinal;
            }

            return GetCFGSubTreeValuesFromRepository(cfgPaths, cfgSubTreeName);
        }

        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetCFGSubTreeValuesFromRepository(cfgPaths, cfgSubTreeName);

        }

        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetCFGSubTreeValuesFromCache(cfgPaths, cfgSubTreeName);

        }

        /// <summary>
        /// Same level mapping as the subtree readers: SYSTEM alone, GROUP with system, otherwise
        /// all three.
        /// </summary>
        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {
                return GetCFGSubTreeValuesFromRepository(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeValuesFromRepository(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeValuesFromRepository(cfgPaths, cfgSubTreeName);
            }
        }

        protected CFG_SubTreeValues_Wrapper GetCFGSubTreeValuesFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {

                return GetCFGSubTreeValuesFromCache(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeValuesFromCache(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetCFGSubTreeValuesFromCache(cfgPaths, cfgSubTreeName);
            }

        }

        #endregion GetCFGSubTreeValues

        #region CFGSubTreeExists

        protected bool CFGSubTreeExistsInRepository(string cfgPath, string cfgSubTreeName)
        {
            try
            {
                // Checks the combined path cfgPath\cfgSubTreeName. A repository exception is
                // reported as "does not exist".
                return CFGRepository.IsSubTreeExist(Path.Combine(cfgPath, cfgSubTreeName));
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning false [TreeName={0} , Path={1}].", ex, cfgSubTreeName, cfgPath);
                return false;
            }
        }

        protected bool CFGSubTreeExistsInCache(string cfgPath, string cfgSubTreeName)
        {
            // A positive cache answer is trusted without asking the repository. A cache miss never
            // yields false directly; it falls back to the repository.
            if (CacheInitialized && CFGObjectExistInCache(Path.Combine(cfgPath, cfgSubTreeName)))
            {
                return true;
            }
            return CFGSubTreeExistsInRepository(cfgPath, cfgSubTreeName);
        }

        /// <summary>
        /// Returns true if the subtree exists at any one of the paths. An empty array returns
        /// false.
        /// </summary>
        protected bool CFGSubTreeExistsInRepository(string[] cfgPaths, string cfgSubTreeName)
        {
            try
            {
                bool exists = false;

                // The loop does not stop at the first path that has the subtree, so every path is
                // queried even after the result is known to be true.
                foreach (string cfgPath in cfgPaths)
                {
                    // This overload catches its own exceptions and returns false, so the outer
                    // catch sees only failures in the loop itself.
                    if (CFGSubTreeExistsInRepository(cfgPath, cfgSubTreeName))
                    {
                        exists = true;
                    }
                }

                return exists;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning false [TreeName={0} , Paths={1}].", ex, cfgSubTreeName, String.Join(";", cfgPaths));
                return false;
            }

        }

        protected bool CFGSubTreeExistsInCache(string[] cfgPaths, string cfgSubTreeName)
        {
            try
            {
                bool exists = false;

                foreach (string cfgPath in cfgPaths)
                {
                    if (CFGSubTreeExistsInCache(cfgPath, cfgSubTreeName))
                    {
                        exists = true;
                    }
                }

                return exists;
            }
            catch(Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning false [TreeName={0} , Paths={1}].", ex, cfgSubTreeName, String.Join(";", cfgPaths));
                return false;
            }
        }

        /// <summary>
        /// With all three levels checked, the result is true when any of user, group or system
        /// contains the subtree. A subtree present only at system level gives true.
        /// </summary>
        protected bool CFGSubTreeExistsInRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return CFGSubTreeExistsInRepository(cfgPaths, cfgSubTreeName);
        }

        protected bool CFGSubTreeExistsInCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return CFGSubTreeExistsInCache(cfgPaths, cfgSubTreeName);
        }

        /// <summary>
        /// SYSTEM checks one path. GROUP accepts either group or system. USER and any other value
        /// accept any of the three.
        /// </summary>
        protected bool CFGSubTreeExistsInRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {

                return CFGSubTreeExistsInRepository(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return CFGSubTreeExistsInRepository(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return CFGSubTreeExistsInRepository(cfgPaths, cfgSubTreeName);
            }
        }

        protected bool CFGSubTreeExistsInCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.SYSTEM)
            {

                return CFGSubTreeExistsInCache(cfgSystemPath, cfgSubTreeName);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return CFGSubTreeExistsInCache(cfgPaths, cfgSubTreeName);
            }
            else
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return CFGSubTreeExistsInCache(cfgPaths, cfgSubTreeName);
            }
        }
        #endregion CFGSubTreeExists

        #region GetValue

        protected string GetValueFromRepository(string cfgPath, string cfgValueName, string cfgDefaultValue)
        {
            try
            {
                // The repository returns cfgDefaultValue when the value is missing, and that
                // default is then cached under this key like a real value.
                string cfgValue = CFGRepository.GetValue(Path.Combine(cfgPath, cfgValueName), cfgDefaultValue);

                StoreCFGObjectInCache(Path.Combine(cfgPath, cfgValueName), cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Path={1}].", ex, cfgValueName, cfgPath);
                // The default returned after an exception is not cached, so the next call retries
                // the repository.
                return cfgDefaultValue;
            }
        }

        protected string GetValueFromCache(string cfgPath, string cfgValueName, string cfgDefaultValue)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // Only a string counts as a hit. An int or double cached under the same path is
                // ignored and the repository is read again.
                if (FetchCFGObjectFromCache(Path.Combine(cfgPath, cfgValueName), out cfgObject) && cfgObject != null && cfgObject is string)
                {
                    return (string)cfgObject;
                }
            }

            return GetValueFromRepository(cfgPath, cfgValueName, cfgDefaultValue);
        }

        /// <summary>
        /// A single repository call resolves the value across the paths in the given order. The
        /// order of cfgPaths is therefore the lookup priority.
        /// </summary>
        protected string GetValueFromRepository(string[] cfgPaths, string cfgValueName, string cfgDefaultValue)
        {
            try
            {
                // Stays at the default when IsNull() reports that no level holds the value.
                string cfgValue = cfgDefaultValue;
                Tree_ValueAndPath_Wrapper cfgTreeValue = CFGRepository.GetValue(cfgValueName, cfgPaths);

                if (!cfgTreeValue.IsNull())
                {
                    string sPath = string.Empty;
                    // The path where the value was found is read into sPath and then discarded.
                    cfgTreeValue.GetPV(ref sPath, ref cfgValue);
                }

                // The default is cached too when no level has the value. A later cache read then
                // returns it until this key is invalidated. The key here is the ";"-joined form
                // built from the array, which single-path writes do not invalidate in this class.
                StoreCFGObjectInCache(cfgPaths, cfgValueName, cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Paths={1}].", ex, cfgValueName, String.Join(";", cfgPaths));
                return cfgDefaultValue;
            }

        }

        protected string GetValueFromCache(string[] cfgPaths, string cfgValueName, string cfgDefaultValue)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // Must pass the same array in the same order as the repository read did, so that
                // the joined key matches.
                if (FetchCFGObjectFromCache(cfgPaths, cfgValueName, out cfgObject) && cfgObject != null && cfgObject is string)
                {
                    return (string)cfgObject;
                }

            }

            return GetValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected string GetValueFromRepository(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected string GetValueFromCache(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected string GetValueFromRepository(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            // For values, the fallthrough is system level, used for SYSTEM and any other value.
            // This mirrors the writers but differs from the subtree readers, where the fallthrough
            // is all three levels.
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            // A system-only read uses the single-path key imaginet\system\<base>\<name>, not the
            // joined form.
            return GetValueFromRepository(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        protected string GetValueFromCache(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            return GetValueFromCache(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        #endregion GetValue

        #region GetIntegerValue

        protected int GetIntegerValueFromRepository(string cfgPath, string cfgValueName, int cfgDefaultValue)
        {
            try
            {
                int cfgValue = CFGRepository.GetIntegerValue(Path.Combine(cfgPath, cfgValueName), cfgDefaultValue);

                // Boxed as int. The cache readers check for "is int", so storing any other numeric
                // type here would make every lookup miss.
                StoreCFGObjectInCache(Path.Combine(cfgPath, cfgValueName), cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Path={1}].", ex, cfgValueName, cfgPath);
                return cfgDefaultValue;
            }

        }

        protected int GetIntegerValueFromCache(string cfgPath, string cfgValueName, int cfgDefaultValue)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // Only a boxed int counts as a hit. A cached string "5" under the same key is
                // ignored.
                if (FetchCFGObjectFromCache(Path.Combine(cfgPath, cfgValueName), out cfgObject) && cfgObject != null && cfgObject is int)
                {
                    return (int)cfgObject;
                }
            }

            return GetIntegerValueFromRepository(cfgPath, cfgValueName, cfgDefaultValue);
        }

        protected int GetIntegerValueFromRepository(string[] cfgPaths, string cfgValueName, int cfgDefaultValue)
        {
            try
            {
                int cfgValue = cfgDefaultValue;

                Tree_ValueAndPath_Wrapper cfgTreeValue = CFGRepository.GetValue(cfgValueName, cfgPaths);

                if (!cfgTreeValue.IsNull())
                {
                    string sPath = string.Empty;
                    // This initial value is overwritten by the out parameter. Only the
                    // sPath/sValue pair filled in by GetPV is used.
                    string sValue = cfgDefaultValue.ToString();
                    cfgTreeValue.GetPV(ref sPath, ref sValue);
                    // A non-numeric or out-of-range string makes Convert.ToInt32 throw. The catch
                    // below then returns the default without caching it. Example: "12" gives 12,
                    // while "12.5" throws FormatException.
                    cfgValue = Convert.ToInt32(sValue);
                }

                // Caches either the parsed value or, when no level has the value, the default, as
                // a boxed int under the joined key.
                StoreCFGObjectInCache(cfgPaths, cfgValueName, cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Paths={1}].", ex, cfgValueName, String.Join(";", cfgPaths));
                return cfgDefaultValue;
            }

        }

        protected int GetIntegerValueFromCache(string[] cfgPaths, string cfgValueName, int cfgDefaultValue)
        {

            if (CacheInitialized)
            {
                object cfgObject = null;

                if (FetchCFGObjectFromCache(cfgPaths, cfgValueName, out cfgObject) && cfgObject != null && cfgObject is int)
                {
                    return (int)cfgObject;
                }
            }

            return GetIntegerValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected int GetIntegerValueFromRepository(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetIntegerValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected int GetIntegerValueFromCache(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);


            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetIntegerValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected int GetIntegerValueFromRepository(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetIntegerValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetIntegerValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            return GetIntegerValueFromRepository(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        protected int GetIntegerValueFromCache(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetIntegerValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetIntegerValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            return GetIntegerValueFromCache(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        #endregion GetIntegerValue

        #region GetDoubleValue

        protected double GetDoubleValueFromRepository(string cfgPath, string cfgValueName, double cfgDefaultValue)
        {
            try
            {
                double cfgValue = CFGRepository.GetDoubleValue(Path.Combine(cfgPath, cfgValueName), cfgDefaultValue);

                // Boxed as double, to match the "is double" check in the cache readers.
                StoreCFGObjectInCache(Path.Combine(cfgPath, cfgValueName), cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Path={1}].", ex, cfgValueName, cfgPath);
                return cfgDefaultValue;
            }

        }

        protected double GetDoubleValueFromCache(string cfgPath, string cfgValueName, double cfgDefaultValue)
        {
            if (CacheInitialized)
            {
                object cfgObject = null;

                // Only a boxed double counts as a hit. A cached int is not widened and counts as a
                // miss.
                if (FetchCFGObjectFromCache(Path.Combine(cfgPath, cfgValueName), out cfgObject) && cfgObject != null && cfgObject is double)
                {
                    return (double)cfgObject;
                }
            }

            return GetDoubleValueFromRepository(cfgPath, cfgValueName, cfgDefaultValue);
        }

        protected double GetDoubleValueFromRepository(string[] cfgPaths, string cfgValueName, double cfgDefaultValue)
        {
            try
            {
                double cfgValue = cfgDefaultValue;

                Tree_ValueAndPath_Wrapper cfgTreeValue = CFGRepository.GetValue(cfgValueName, cfgPaths);

                if (!cfgTreeValue.IsNull())
                {
                    string sPath = string.Empty;
                    // Formatting here and parsing below both use the current culture. Overwritten
                    // by GetPV in any case.
                    string sValue = cfgDefaultValue.ToString();
                    cfgTreeValue.GetPV(ref sPath, ref sValue);
                    cfgValue = Convert.ToDouble(sValue);
                }

                StoreCFGObjectInCache(cfgPaths, cfgValueName, cfgValue);

                return cfgValue;
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.DOTNET_CFGMNG).Error("Failed, returning default value [ValueName={0} , Paths={1}].", ex, cfgValueName, String.Join(";", cfgPaths));
                return cfgDefaultValue;
            }

        }

        protected double GetDoubleValueFromCache(string[] cfgPaths, string cfgValueName, double cfgDefaultValue)
        {

            if (CacheInitialized)
            {
                object cfgObject = null;

                if (FetchCFGObjectFromCache(cfgPaths, cfgValueName, out cfgObject) && cfgObject != null && cfgObject is double)
                {
                    return (double)cfgObject;
                }
            }

            return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected double GetDoubleValueFromRepository(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);

            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected double GetDoubleValueFromCache(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);

            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            return GetDoubleValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
        }

        protected double GetDoubleValueFromRepository(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            return GetDoubleValueFromRepository(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        protected double GetDoubleValueFromCache(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = Path.Combine(@"imaginet\users" + @"\" + sUserName, cfgBasePath);
            string cfgGroupPath = Path.Combine(@"imaginet\groups" + @"\" + sGroupName, cfgBasePath);
            string cfgSystemPath = Path.Combine(@"imaginet\system", cfgBasePath);
            if (configurationLevel == ConfigurationLevel.USER)
            {
                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                return GetDoubleValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }

            if (configurationLevel == ConfigurationLevel.GROUP)
            {
                string[] cfgPaths = { cfgGroupPath, cfgSystemPath };

                return GetDoubleValueFromCache(cfgPaths, cfgValueName, cfgDefaultValue);
            }
            return GetDoubleValueFromCache(cfgSystemPath, cfgValueName, cfgDefaultValue);

        }

        #endregion GetDoubleValue

        #region ReadBlob
        protected object ReadBlobToObjectFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            // Blob paths use string.Format rather than Path.Combine, so the name is always the
            // last segment even when it starts with a backslash.
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
            object cfgObject = null;

            // The && chain stops at the first level that succeeds, so user overrides group, which
            // overrides system. Each later call receives the same out variable, so cfgObject ends
            // up holding the last attempted read.
            if (!CFGRepository.ReadBlobToObject(cfgUserPath, ref cfgObject) && !CFGRepository.ReadBlobToObject(cfgGroupPath, ref cfgObject) && !CFGRepository.ReadBlobToObject(cfgSystemPath, ref cfgObject))
            {
                // Returns null when no level holds the blob, and nothing is cached. The next call
                // tries all three levels again.
                return null;
            }

            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            StoreCFGObjectInCache(string.Join(";", cfgPaths), cfgObject);

            return cfgObject;
        }

        protected object ReadBlobToObjectFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {

            if (CacheInitialized)
            {
                string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
                string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
                string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
                object cfgObject = null;

                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                // Any non-null cached object is a hit, with no type check, unlike the byte-array
                // reader. A byte[] cached under the same joined key would be returned as an
                // object.
                if (FetchCFGObjectFromCache(string.Join(";", cfgPaths), out cfgObject) && cfgObject != null)
                {
                    return cfgObject;
                }
            }

            return ReadBlobToObjectFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
        }

        protected object ReadBlobToObjectFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
            object cfgObject = null;

            // Reads only the requested level, with no fallback. Any value other than USER or GROUP
            // reads system.
            if (configurationLevel == ConfigurationLevel.USER)
            {
                if (!CFGRepository.ReadBlobToObject(cfgUserPath, ref cfgObject))
                {
                    return null;
                }

                // Cached under the single-level path, which is exactly the key that the path-only
                // writers invalidate.
                StoreCFGObjectInCache(cfgUserPath, cfgObject);
            }
            else if (configurationLevel == ConfigurationLevel.GROUP)
            {
                if (!CFGRepository.ReadBlobToObject(cfgGroupPath, ref cfgObject))
                {
                    return null;
                }

                StoreCFGObjectInCache(cfgGroupPath, cfgObject);
            }
            else
            {
                if (!CFGRepository.ReadBlobToObject(cfgSystemPath, ref cfgObject))
                {
                    return null;
                }

                StoreCFGObjectInCache(cfgSystemPath, cfgObject);
            }

            return cfgObject;


        }

        protected object ReadBlobToObjectFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            if (CacheInitialized)
            {
                string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
                string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
                string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
                object cfgObject = null;

                if (configurationLevel == ConfigurationLevel.USER)
                {
                    if (FetchCFGObjectFromCache(cfgUserPath, out cfgObject) && cfgObject != null)
                    {
                        return cfgObject;
                    }
                }
                else if (configurationLevel == ConfigurationLevel.GROUP)
                {
                    if (FetchCFGObjectFromCache(cfgGroupPath, out cfgObject) && cfgObject != null)
                    {
                        return cfgObject;
                    }
                }
                else
                {
                    if (FetchCFGObjectFromCache(cfgSystemPath, out cfgObject) && cfgObject != null)
                    {
                        return cfgObject;
                    }
                }

            }

            // Only the requested level is consulted, in both cache and repository, so a blob at a
            // lower level is not found here.
            return ReadBlobToObjectFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);

        }

        protected byte[] ReadBlobToByteArrayFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
            // This initial value is replaced by the out parameter of the first read.
            byte[] cfgObject = new byte[0];

            // Same first-success order as the object reader: user, then group, then system.
            if (!CFGRepository.ReadBlobToByteArray(cfgUserPath, ref cfgObject) && !CFGRepository.ReadBlobToByteArray(cfgGroupPath, ref cfgObject) && !CFGRepository.ReadBlobToByteArray(cfgSystemPath, ref cfgObject))
            {
                // A miss returns an empty array, never null, and caches nothing. A missing blob
                // and a stored empty blob look the same to the caller.
                return new byte[0];
            }

            string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

            // Shares its key format with ReadBlobToObjectFromRepository. The two readers can
            // therefore store under the same key for the same names, and the type check in
            // ReadBlobToByteArrayFromCache guards against that.
            StoreCFGObjectInCache(string.Join(";", cfgPaths), cfgObject);

            return cfgObject;
        }

        protected byte[] ReadBlobToByteArrayFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
        {
            if (CacheInitialized)
            {
                string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
                string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
                string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
                object cfgObject = null;

                string[] cfgPaths = { cfgUserPath, cfgGroupPath, cfgSystemPath };

                // Only a byte[] counts as a hit. Any other object cached under the joined key
                // triggers a repository read.
                if (FetchCFGObjectFromCache(string.Join(";", cfgPaths), out cfgObject) && cfgObject != null && cfgObject is byte[])
                {
                    return (byte[])cfgObject;
                }
            }

            return ReadBlobToByteArrayFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
        }

        protected byte[] ReadBlobToByteArrayFromRepository(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
            string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
            string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
            byte[] cfgObject = new byte[0];

            // Single-level read with no fallback. Any level other than USER or GROUP reads system.
            if (configurationLevel == ConfigurationLevel.USER)
            {
                if (!CFGRepository.ReadBlobToByteArray(cfgUserPath, ref cfgObject))
                {
                    // A miss at the requested level returns an empty array and is not cached.
                    return new byte[0];
                }

                StoreCFGObjectInCache(cfgUserPath, cfgObject);
            }
            else if (configurationLevel == ConfigurationLevel.GROUP)
            {
                if (!CFGRepository.ReadBlobToByteArray(cfgGroupPath, ref cfgObject))
                {
                    return new byte[0];
                }

                StoreCFGObjectInCache(cfgGroupPath, cfgObject);
            }
            else
            {
                if (!CFGRepository.ReadBlobToByteArray(cfgSystemPath, ref cfgObject))
                {
                    return new byte[0];
                }

                StoreCFGObjectInCache(cfgSystemPath, cfgObject);
            }

            return cfgObject;


        }

        /// <summary>
        /// Reads only the requested level. The cache is checked at the single-level key, and a miss
        /// goes to the repository for that level alone.
        /// </summary>
        protected byte[] ReadBlobToByteArrayFromCache(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
        {
            if (CacheInitialized)
            {
                string cfgUserPath = string.Format(@"imaginet\users\{0}\{1}\{2}", sUserName, cfgBasePath, cfgSubTreeName);
                string cfgGroupPath = string.Format(@"imaginet\groups\{0}\{1}\{2}", sGroupName, cfgBasePath, cfgSubTreeName);
                string cfgSystemPath = string.Format(@"imaginet\system\{0}\{1}", cfgBasePath, cfgSubTreeName);
                object cfgObject = null;

                if (configurationLevel == ConfigurationLevel.USER)
                {
                    if (FetchCFGObjectFromCache(cfgUserPath, out cfgObject) && cfgObject != null && cfgObject is byte[])
                    {
                        return (byte[])cfgObject;
                    }
                }
                else if (configurationLevel == ConfigurationLevel.GROUP)
                {
                    if (FetchCFGObjectFromCache(cfgGroupPath, out cfgObject) && cfgObject != null && cfgObject is byte[])
                    {
                        return (byte[])cfgObject;
                    }
                }
                else
                {
                    if (FetchCFGObjectFromCache(cfgSystemPath, out cfgObject) && cfgObject != null && cfgObject is byte[])
                    {
                        return (byte[])cfgObject;
                    }
                }

            }

            return ReadBlobToByteArrayFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);

        }
        #endregion ReadBlob
        #endregion Protected Methods




    }
}
