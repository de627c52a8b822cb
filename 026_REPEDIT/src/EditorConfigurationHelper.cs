using System;
using UPLib;
using CFGLib;
using Infra;

namespace REPEDIT
{
  /// <summary>
  /// Wrapper class to CFG database access
  /// </summary>
  public class EditorConfigurationHelper
  {
    #region Private members

    /// <summary>
    /// Hold current CFG subtree
    /// </summary>
    private CFG_ITree m_cfg;

    /// <summary>
    /// Curren role
    /// </summary>
    private UP_LEVEL m_Role;

    /// <summary>
    /// Current group name
    /// </summary>
    private string m_sGroupName;

    /// <summary>
    /// Current user name
    /// </summary>
    private string m_sUserName;

    /// <summary>
    /// Array of path of application settings
    /// </summary>
    private string[] m_sApplicationSettingsPaths;

    /// <summary>
    /// Array path of application setting parameters
    /// </summary>
    private string[] m_sApplicationSettingsValues;

    #endregion

    #region Public methods

    /// <summary>
    /// Intialize a new instance of EditorConfigurationHelper
    /// </summary>
    /// <param name="Role">User role</param>
    /// <param name="sUserName">User name</param>
    /// <param name="sGroupName">Group name</param>
    public EditorConfigurationHelper(UP_LEVEL Role,
                                     string sUserName,
                                     string sGroupName)
    {
       // The subtree is read before the role and names are stored; ReadConfiguration takes the
       // role as a parameter and does not read these fields.
       ReadConfiguration(Role);

      m_Role = Role;
      m_sGroupName = sGroupName;
      m_sUserName = sUserName;

      // All application settings paths
      m_sApplicationSettingsPaths = new string[]
      {
        "\\editor",
        "\\speech",
        "\\templates\\template_choosing",
        "\\mic mapping",
        "\\properties\\signature_picture",
        "\\layout"
      };

      // Entries here are single values deleted with DeleteValue, while the paths above are whole
      // subtrees deleted with DeleteSubTree.
      m_sApplicationSettingsValues = new string[]
      {
        "\\sign_confirm_password"
      };
    }

    /// <summary>
    /// Get current CFG subtree
    /// </summary>
    public CFG_ITree CFG
    {
      get
      {
        return m_cfg;
      }
    }

    /// <summary>
    /// Translate a given path to full CFG path
    /// </summary>
    /// <param name="path">Path to translate</param>
    /// <returns>The path of the configuration for current role</returns>
    public string TranslatePath(string path)
    {
      // NOTE: This path translation has to be used only in this
      // module (or child roles)!!

      switch (m_Role)
      {
        case UP_LEVEL.UP_USER:
          return string.Format("imaginet\\users\\{0}\\applications\\mediprime\\reports\\{1}", m_sUserName, path);

        case UP_LEVEL.UP_GROUP:
          return string.Format("imaginet\\groups\\{0}\\applications\\mediprime\\reports\\{1}", m_sGroupName, path);

        case UP_LEVEL.UP_LOCAL:
          // Unlike the user and group cases, the machine case uses Path.Combine, so a rooted path
          // argument replaces the whole prefix.
          return System.IO.Path.Combine("imaginet\\system\\applications\\mediprime\\reports", path);

        default:
          Log.Error(PackageID.REPEDIT, "TranslatePath unknown role!");
          // An unknown role is logged and the path is returned untranslated rather than throwing.
          return path;
      }
    }

    /// <summary>
    /// Remove the current user's application settings
    /// </summary>
    public void CleanApplicationSettingsInCFG()
    {
      UP_ManagerClass upm = new UP_ManagerClass();

      // Remove all value and subtree in CFG database
      foreach (var path in m_sApplicationSettingsPaths)
      {
        CFG_ITree tree = new CFG_CFGClass();
        // The user branch is always used here, whatever the current role. Each entry starts with a
        // backslash, so plain concatenation gives "...\\reports\\editor".
        var path2 = string.Format("imaginet\\users\\{0}\\applications\\mediprime\\reports", m_sUserName) + path;
        tree.DeleteSubTree(path2);
      }

      foreach (var path in m_sApplicationSettingsValues)
      {
        CFG_ITree tree = new CFG_CFGClass();
        var path2 = string.Format("imaginet\\users\\{0}\\applications\\mediprime\\reports", m_sUserName) + path;
        tree.DeleteValue(path2);
      }

      // The cached subtree is reloaded after the deletes so CFG reflects the removed settings.
      ReadConfiguration(m_Role);
    }

    /// <summary>
    /// Read CFG subtree for a given ROLE
    /// </summary>
    private void ReadConfiguration(UP_LEVEL role)
    {
      UP_IManager upm = new UP_ManagerClass();

      // The "reports" subtree is read for the given role, with a null argument and a final
      // argument of 1; the result replaces the cached subtree.
      m_cfg = upm.get_PathSubTreeOnlyWithValuesByLevel(
        role,      
        "reports",
        null,      
        1);
    }

    #endregion
  }
}
