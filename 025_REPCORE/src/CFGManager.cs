using System;

using Qualerex.pacs.cfgbrg;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    ///     The class implements the data manager interface.
    /// </summary>
    public class CFGManager : CFGManagerBase, ICFGManager
    {
		#region Public Members

		/// <summary>
		///     This function gets the CFG SubTree on a specific section.
		/// <param name="cfgPath">path to CFG</param>
		/// <param name="cfgSubTreeName">SubTree Name</param>
		/// <returns>CFG_SubTree_Wrapper</returns>
		/// </summary>
		public CFG_SubTree_Wrapper GetCFGSubTree(string cfgPath, string cfgSubTreeName)
		{
			// Every public reader in this class is a one-line pass-through to a matching
			// FromRepository method of CFGManagerBase. Lookup order, caching and behaviour on a
			// missing path all live there.
			return GetCFGSubTreeFromRepository(cfgPath, cfgSubTreeName);
		}

		/// <summary>
		///     This function gets the CFG SubTree on a specific section.
		/// <param name="cfgPath">path to CFG</param>
		/// <param name="cfgSubTreeName">SubTree Name</param>
		/// <returns>CFG_SubTree_Wrapper</returns>
		/// </summary>
		public CFG_SubTree_Wrapper GetCFGSubTree(string[] cfgPaths, string cfgSubTreeName)
		{
			// The array overloads accept several candidate paths for one lookup. How those paths
			// are searched and which one wins is decided by the base method.
			return GetCFGSubTreeFromRepository(cfgPaths, cfgSubTreeName);
		}


		/// <summary>
		///     This function gets the CFG SubTree on a specific section.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgSubTreeName">Tree Name</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <returns>CFG_SubTree_Wrapper</returns>
		/// </summary>
		public CFG_SubTree_Wrapper GetCFGSubTree(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
		{
			// The user and group overloads without a ConfigurationLevel leave the choice of search
			// level to the base method's own default.
			return GetCFGSubTreeFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
		}

		/// <summary>
		///     This function gets the CFG SubTree on a specific section.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgSubTreeName">Tree Name</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>CFG_SubTree_Wrapper</returns>
		/// </summary>
		public CFG_SubTree_Wrapper GetCFGSubTree(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			// Passing a ConfigurationLevel limits the search to user, group or both, as the
			// parameter comment describes.
			return GetCFGSubTreeFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		///		Returns an Item (wrapped SubTree+ its values) in the supllied path
		/// </summary>
		/// <param name="cfgPath">
		///		The path to return the configuration Item from
		/// </param>
		/// <param name="cfgSubTreeName">
		///		Added for maintain uniform functions names
		/// </param>
		/// <returns>
		///		CFG_SubTreeValues_Wrapper, (wrapped SubTree + its values),
		///		otherwise it returns <b>null</b>
		/// </returns>
		public CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgPath, string cfgSubTreeName)
		{
			// The result is null when nothing is found, so callers must test for null before using
			// the wrapper. The subtree name is accepted to keep the overloads uniform with the
			// others.
			return GetCFGSubTreeValuesFromRepository(cfgPath, cfgSubTreeName);
		}
		/// <summary>
		///		Returns an Item (wrapped SubTree+ its values) in the supllied path
		/// </summary>
		/// <param name="cfgPaths">
		///		The path to return the configuration Item from
		/// </param>
		/// <param name="cfgSubTreeName">
		///		Added for maintain uniform functions names
		/// </param>
		/// <returns>
		///		CFG_SubTreeValues_Wrapper, (wrapped SubTree + its values),
		///		otherwise it returns <b>null</b>
		/// </returns>
		public CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string[] cfgPaths, string cfgSubTreeName)
		{
			return GetCFGSubTreeValuesFromRepository(cfgPaths, cfgSubTreeName);
		}

		/// <summary>
		///		Returns an Item (wrapped SubTree+ its values) in the supllied path
		/// </summary>
		/// <param name="cfgBasePath">
		///		The base path to return the configuration Item from
		/// </param>
		/// <param name="cfgSubTreeName">
		///		The configuration SubTree name
		/// </param>
		/// <param name="sUserName">
		///		User name of the configuration Item
		/// </param>
		/// <param name="sGroupName">
		///		Group name of the configuration Item
		/// </param>
		/// <returns>
		///		CFG_SubTreeValues_Wrapper, (wrapped SubTree + its values),
		///		otherwise it returns <b>null</b>
		/// </returns>
		public CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgBasePath,
			string cfgSubTreeName, string sUserName, string sGroupName)
		{
			return GetCFGSubTreeValuesFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
		}

		/// <summary>
		///		Returns an Item (wrapped SubTree+ its values) in the supllied path
		/// </summary>
		/// <param name="cfgBasePath">
		///		The base path to return the configuration Item from
		/// </param>
		/// <param name="cfgSubTreeName">
		///		The configuration SubTree name
		/// </param>
		/// <param name="sUserName">
		///		User name of the configuration Item
		/// </param>
		/// <param name="sGroupName">
		///		Group name of the configuration Item
		/// </param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>
		///		CFG_SubTreeValues_Wrapper, (wrapped SubTree + its values),
		///		otherwise it returns <b>null</b>
		/// </returns>
		public CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgBasePath,
			string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return GetCFGSubTreeValuesFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		///     This function checks if sub-tree exists in config
		/// <param name="cfgPath">path to CFG</param>
		/// <param name="cfgSubTreeName">SubTree Name</param>
		/// <returns>true-if exists; false-if not</returns>
		/// </summary>
		public bool CFGSubTreeExists(string cfgPath, string cfgSubTreeName)
		{
			// Existence checks use the same path and scope arguments as the getters, so a check
			// and a later read with identical arguments look at the same location.
			return CFGSubTreeExistsInRepository(cfgPath, cfgSubTreeName);
		}

		/// <summary>
		///     This function checks if sub-tree exists in config
		/// <param name="cfgPaths">path to CFG</param>
		/// <param name="cfgSubTreeName">SubTree Name</param>
		/// <returns>true-if exists; false-if not</returns>
		/// </summary>
		public bool CFGSubTreeExists(string[] cfgPaths, string cfgSubTreeName)
		{
			return CFGSubTreeExistsInRepository(cfgPaths, cfgSubTreeName);
		}

		/// <summary>
		///     This function checks if sub-tree exists in config
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgSubTreeName">Tree Name</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <returns>true-if exists; false-if not</returns>
		/// </summary>
		public bool CFGSubTreeExists(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
		{
			return CFGSubTreeExistsInRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
		}

		/// <summary>
		///     This function checks if sub-tree exists in config
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgSubTreeName">Tree Name</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>true-if exists; false-if not</returns>
		/// </summary>
        public bool CFGSubTreeExists(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName,ConfigurationLevel configurationLevel)
		{
            return CFGSubTreeExistsInRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		///     This function gets the CFG Value on a specific path.
		/// <param name="cfgPath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>string</returns>
		/// </summary>
		public string GetValue(string cfgPath, string cfgValueName, string cfgDefaultValue)
		{
			// The default value is returned by the base method when the value cannot be found.
			// Callers rely on it rather than on null or an exception.
			return GetValueFromRepository(cfgPath, cfgValueName, cfgDefaultValue);
		}
		
		/// <summary>
		///     This function gets the CFG Value on a specific path.
		/// <param name="cfgPaths">path array to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>string</returns>
		/// </summary>
		public string GetValue(string[] cfgPaths, string cfgValueName, string cfgDefaultValue)
		{
			return GetValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
		}
		

		/// <summary>
		///     This function gets the CFG Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <returns>string</returns>
		/// </summary>
		public string GetValue(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName)
		{
			return GetValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName);
		}

		/// <summary>
		///     This function gets the CFG Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>string</returns>
		/// </summary>
		public string GetValue(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return GetValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		///     This function gets the CFG Integer Value on a specific path.
		/// <param name="cfgPath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>int</returns>
		/// </summary>
		public int GetIntegerValue(string cfgPath, string cfgValueName, int cfgDefaultValue)
		{
			// The integer and double getters take a typed default, so the caller chooses the
			// fallback used when the stored value is absent.
			return GetIntegerValueFromRepository(cfgPath, cfgValueName, cfgDefaultValue);
		}

		/// <summary>
		///     This function gets the CFG Integer Value on a specific path.
		/// <param name="cfgPaths">path array to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>int</returns>
		/// </summary>
		public int GetIntegerValue(string[] cfgPaths, string cfgValueName, int cfgDefaultValue)
		{
			return GetIntegerValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
		}

		/// <summary>
		///     This function gets the CFG Integer Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <returns>int</returns>
		/// </summary>
		public int GetIntegerValue(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName)
		{
			return GetIntegerValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName);
		}

		/// <summary>
		///     This function gets the CFG Integer Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>int</returns>
		/// </summary>
		public int GetIntegerValue(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return GetIntegerValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		///     This function gets the CFG Float Value on a specific path.
		/// <param name="cfgPaths">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>double</returns>
		/// </summary>
		public double GetDoubleValue(string cfgPaths, string cfgValueName, double cfgDefaultValue)
		{
			// This single-string overload names its parameter cfgPaths, but it is still one path
			// string and goes to the single-path base method.
			return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
		}

		/// <summary>
		///     This function gets the CFG Float Value on a specific path.
		/// <param name="cfgPaths">path array to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <returns>double</returns>
		/// </summary>
		public double GetDoubleValue(string[] cfgPaths, string cfgValueName, double cfgDefaultValue)
		{
			return GetDoubleValueFromRepository(cfgPaths, cfgValueName, cfgDefaultValue);
		}

		/// <summary>
		///     This function gets the CFG Float Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
		/// <returns>double</returns>
		/// </summary>
		public double GetDoubleValue(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName)
		{
			return GetDoubleValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName);
		}

		/// <summary>
		///     This function gets the CFG Float Value on a specific path.
		/// <param name="cfgBasePath">path to CFG</param>
		/// <param name="cfgValueName">CFG value name</param>
		/// <param name="cfgDefaultValue">CFG default value</param>
		/// <param name="sUserName">User Name</param>
		/// <param name="sGroupName">Group Name</param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns>double</returns>
		/// </summary>
		public double GetDoubleValue(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return GetDoubleValueFromRepository(cfgBasePath, cfgValueName, cfgDefaultValue, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		/// This functions reads an Object from CFG BLOB
		/// </summary>
		/// <param name="cfgBasePath"> Full path </param>
		/// <param name="cfgSubTreeName"> SubTree name </param>
		/// <param name="sUserName"> User name </param>
		/// <param name="sGroupName"> Group name </param>
		/// <returns> object </returns>
		public object ReadBlobToObject(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
		{
			// Object blobs come back as object, so the caller must cast to the expected type.
			return ReadBlobToObjectFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
		}

		/// <summary>
		/// This functions reads an Object from CFG BLOB
		/// </summary>
		/// <param name="cfgBasePath"> Full path </param>
		/// <param name="cfgSubTreeName"> SubTree name </param>
		/// <param name="sUserName"> User name </param>
		/// <param name="sGroupName"> Group name </param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns> object </returns>
		public object ReadBlobToObject(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return ReadBlobToObjectFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		/// This functions reads an BLOB to Byte Array from CFG BLOB
		/// </summary>
		/// <param name="cfgBasePath"> Full path </param>
		/// <param name="cfgSubTreeName"> SubTree name </param>
		/// <param name="sUserName"> User name </param>
		/// <param name="sGroupName"> Group name </param>
		/// <returns> byte[] </returns>
		public byte[] ReadBlobToByteArray(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName)
		{
			// Byte-array reads return the raw stored bytes with no interpretation at this layer.
			return ReadBlobToByteArrayFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName);
		}

		/// <summary>
		/// This functions reads an BLOB to Byte Array from CFG BLOB
		/// </summary>
		/// <param name="cfgBasePath"> Full path </param>
		/// <param name="cfgSubTreeName"> SubTree name </param>
		/// <param name="sUserName"> User name </param>
		/// <param name="sGroupName"> Group name </param>
        /// <param name="configurationLevel">to search in: USER or/and GROUP</param>
		/// <returns> byte[] </returns>
		public byte[] ReadBlobToByteArray(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return ReadBlobToByteArrayFromRepository(cfgBasePath, cfgSubTreeName, sUserName, sGroupName, configurationLevel);
		}

		#endregion Public Functions

		#region ICFGManager Members

		/// <summary>
		/// The setters below are explicit interface implementations, so they can only be called
		/// through an ICFGManager reference. Code that holds a CFGManager typed as the class does
		/// not see them as write methods and reaches only the inherited base members. Keep the
		/// interface signatures and these bodies in step when either side changes.
		/// </summary>
		bool ICFGManager.SetValue(string cfgPath, string cfgValue)
		{
			// Each setter forwards to the CFGManagerBase implementation unchanged and returns its
			// boolean result. This class adds no validation, locking or error handling of its own.
			// Null, empty or failing input behaves exactly as the base method decides.
			return base.SetValue(cfgPath, cfgValue);
		}

		/// <summary>
		/// The scoped overload takes a base path and a name rather than one full path, plus the
		/// user, group and configuration level. Which level receives the write is decided by the
		/// base method, not here.
		/// </summary>
		bool ICFGManager.SetValue(string cfgBasePath, string cfgSubTreeName, string cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.SetValue(cfgBasePath, cfgSubTreeName, cfgValue, sUserName, sGroupName, configurationLevel);
		}

		bool ICFGManager.SetIntegerValue(string cfgPath, int cfgValue)
		{
			return base.SetIntegerValue(cfgPath, cfgValue);
		}

		bool ICFGManager.SetIntegerValue(string cfgBasePath, string cfgSubTreeName, int cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.SetIntegerValue(cfgBasePath, cfgSubTreeName, cfgValue, sUserName, sGroupName, configurationLevel);
		}

		bool ICFGManager.SetDoubleValue(string cfgPath, double cfgValue)
		{
			return base.SetDoubleValue(cfgPath, cfgValue);
		}

		bool ICFGManager.SetDoubleValue(string cfgBasePath, string cfgSubTreeName, double cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.SetDoubleValue(cfgBasePath, cfgSubTreeName, cfgValue, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		/// Object blobs and byte-array blobs are separate entry points. A value stored through one
		/// should be read back with the matching ReadBlobTo method.
		/// </summary>
		bool ICFGManager.WriteBlobFromObject(string cfgPath, object cfgObject)
		{
			return base.WriteBlobFromObject(cfgPath, cfgObject);
		}

		bool ICFGManager.WriteBlobFromObject(string cfgBasePath, string cfgObjectName, object cfgObject, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.WriteBlobFromObject(cfgBasePath, cfgObjectName, cfgObject, sUserName, sGroupName, configurationLevel);
		}

		bool ICFGManager.WriteBlobFromByteArray(string cfgPath, byte[] cfgByteArray)
		{
			return base.WriteBlobFromByteArray(cfgPath, cfgByteArray);
		}

		bool ICFGManager.WriteBlobFromByteArray(string cfgBasePath, string cfgByteArrayName, byte[] cfgByteArray, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.WriteBlobFromByteArray(cfgBasePath, cfgByteArrayName, cfgByteArray, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		/// The subtree is passed through as the wrapper instance. Whether it is added fresh or
		/// replaces an existing node at the path is left to the base method.
		/// </summary>
		bool ICFGManager.AddOrReplaceSubTree(string cfgPath, CFG_SubTree_Wrapper cfgSubTree)
		{
			return base.AddOrReplaceSubTree(cfgPath, cfgSubTree);
		}

		bool ICFGManager.AddOrReplaceSubTree(string cfgBasePath, CFG_SubTree_Wrapper cfgSubTree, string sUserName, string sGroupName, ConfigurationLevel configurationLevel)
		{
			return base.AddOrReplaceSubTree(cfgBasePath, cfgSubTree, sUserName, sGroupName, configurationLevel);
		}

		/// <summary>
		/// Deletes take one full path only. No user, group or level overload is exposed here, so
		/// scoped entries must be removed through a full path that already includes that scope.
		/// </summary>
		bool ICFGManager.DeleteSubTree(string cfgSubTreePath)
		{
			return base.DeleteSubTree(cfgSubTreePath);
		}

		bool ICFGManager.DeleteValue(string cfgValuePath)
		{
			return base.DeleteValue(cfgValuePath);
		}

		/// <summary>
		/// The property accessors pass names and values straight to the base class. This layer does
		/// not check that a name is known.
		/// </summary>
		void ICFGManager.SetProperty(string propertyName, string value)
		{
			base.SetProperty(propertyName, value);
		}

		string ICFGManager.GetProperty(string propertyName)
		{
			return base.GetProperty(propertyName);
		}

		#endregion ICFGManager Members
	}
}
