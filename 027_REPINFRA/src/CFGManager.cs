/*
 * Declares the configuration access contract: ConfigurationLevel names a tier of the configuration
 * tree, and ICFGManager reads and writes string, integer and double values, subtrees and blobs.
 * Reads come in overload families: one path, an array of paths, a base path with user and group
 * names, and that form narrowed by a ConfigurationLevel. Writes return a bool and take either one
 * full path or the base path, item name, user, group and level together. Value reads take a
 * caller-supplied default of the matching type.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using CFGLib;

namespace REPINFRA
{
	/// <summary>
	/// Specifies the level of the configuration tree to access.
	/// </summary>
	public enum ConfigurationLevel
	{
		/// <summary>
		/// Integer values follow declaration order (USER 0, GROUP 1, SYSTEM 2, undefined 3), so
		/// USER is also the value of an unassigned ConfigurationLevel field.
		/// </summary>
		USER,
		GROUP,
		SYSTEM,
		undefined
	}

	/// <summary>
	/// Provides reading and writing of configuration values, sub trees and blobs.
	/// </summary>
	public interface ICFGManager
	{
		/// <summary>
		/// Subtree reads use four overloads: the array form accepts several paths at once, and the
		/// last two add user and group names and then a level.
		/// </summary>
		Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper GetCFGSubTree(string cfgPath, string cfgSubTreeName);
		Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper GetCFGSubTree(string[] cfgPaths, string cfgSubTreeName);
		Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper GetCFGSubTree(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName);
		Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper GetCFGSubTree(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		/// <summary>
		/// Same overload shape as GetCFGSubTree, but the result is the subtree's values as a
		/// CFG_SubTreeValues_Wrapper.
		/// </summary>
		CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgPath, string cfgSubTreeName);
		CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string[] cfgPaths, string cfgSubTreeName);
		CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName);
		CFG_SubTreeValues_Wrapper GetCFGSubTreeValues(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool CFGSubTreeExists(string cfgPath, string cfgSubTreeName);
		bool CFGSubTreeExists(string[] cfgPaths, string cfgSubTreeName);
		bool CFGSubTreeExists(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName);
		bool CFGSubTreeExists(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		/// <summary>
		/// The typed getters below share this shape, and each takes a default of its own return
		/// type, for example GetIntegerValue(path, name, 0).
		/// </summary>
		string GetValue(string cfgPath, string cfgValueName, string cfgDefaultValue);
		string GetValue(string[] cfgPaths, string cfgValueName, string cfgDefaultValue);
		string GetValue(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName);
		string GetValue(string cfgBasePath, string cfgValueName, string cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		int GetIntegerValue(string cfgPath, string cfgValueName, int cfgDefaultValue);
		int GetIntegerValue(string[] cfgPaths, string cfgValueName, int cfgDefaultValue);
		int GetIntegerValue(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName);
		int GetIntegerValue(string cfgBasePath, string cfgValueName, int cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		double GetDoubleValue(string cfgPath, string cfgValueName, double cfgDefaultValue);
		double GetDoubleValue(string[] cfgPaths, string cfgValueName, double cfgDefaultValue);
		double GetDoubleValue(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName);
		double GetDoubleValue(string cfgBasePath, string cfgValueName, double cfgDefaultValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		/// <summary>
		/// Blob reads have only the user-and-group forms; ReadBlobToObject returns object, so
		/// callers cast the result, while ReadBlobToByteArray returns raw bytes.
		/// </summary>
		object ReadBlobToObject(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName);
		object ReadBlobToObject(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		byte[] ReadBlobToByteArray(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName);
		byte[] ReadBlobToByteArray(string cfgBasePath, string cfgSubTreeName, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		/// <summary>
		/// Setters have no user-and-group-only overload: callers pass either one full path, or the
		/// base path, item name, value, user, group and level together.
		/// </summary>
		bool SetValue(string cfgPath, string cfgValue);
		bool SetValue(string cfgBasePath, string cfgSubTreeName, string cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool SetIntegerValue(string cfgPath, int cfgValue);
		bool SetIntegerValue(string cfgBasePath, string cfgSubTreeName, int cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool SetDoubleValue(string cfgPath, double cfgValue);
		bool SetDoubleValue(string cfgBasePath, string cfgSubTreeName, double cfgValue, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool WriteBlobFromObject(string cfgPath, object cfgObject);
		bool WriteBlobFromObject(string cfgBasePath, string cfgObjectName, object cfgObject, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool WriteBlobFromByteArray(string cfgPath, byte[] cfgByteArray);
		bool WriteBlobFromByteArray(string cfgBasePath, string cfgByteArrayName, byte[] cfgByteArray, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		/// <summary>
		/// Subtrees are written whole from a wrapper, by full path or by base path with user, group
		/// and level; deletion takes only a full path.
		/// </summary>
		bool AddOrReplaceSubTree(string cfgPath, Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper cfgSubTree);
		bool AddOrReplaceSubTree(string cfgBasePath, Qualerex.pacs.cfgbrg.CFG_SubTree_Wrapper cfgSubTree, string sUserName, string sGroupName, ConfigurationLevel configurationLevel);

		bool DeleteSubTree(string cfgSubTreePath);
		bool DeleteValue(string cfgValuePath);

		/// <summary>
		/// Named string properties, addressed by property name rather than by a configuration path.
		/// </summary>
		void SetProperty(string propertyName, string value);
		string GetProperty(string propertyName);
	}
}
