/*
 * Carries the user name, group name and configuration level for one editor configuration build,
 * together with an ICFGManager. EditorConfigurationBuilder reads through that manager and the Imp
 * wrappers write through it. The translate methods turn a relative key into a full CFG path under
 * the users, groups or system branch chosen by the level. CleanApplicationSettingsInCFG deletes a
 * fixed set of report settings from the user's branch; both constructors fill its lists first.
 */
using REPINFRA;

namespace REPCORE
{
    public class EditorConfigurationBuilderHelper
    {
        //PROPERTIES    
        public ICFGManager CFGManager { get; protected set; }

        public string UserName { get; protected set; }

        public string GroupName { get; protected set; }

        public ConfigurationLevel ConfigurationLevel { get; protected set; }

        //PRIVATE MEMEBRS
        private string[] m_sApplicationSettingsCleaningPaths;
        private string[] m_sApplicationSettingsCleaningValues;
        
        //CTOR
        public EditorConfigurationBuilderHelper(ConfigurationLevel configurationLevel, string sUserName, string sGroupName)
        {
            // Creates its own CFGManager; the overload below takes an existing ICFGManager
            // instead.
            CFGManager = new CFGManager();
            UserName = sUserName;
            GroupName = sGroupName;
            ConfigurationLevel = configurationLevel;
            SetApplicationSettingsCFGCleaningParameters();
        }

        public EditorConfigurationBuilderHelper(ConfigurationLevel configurationLevel, string sUserName, string sGroupName, ICFGManager cfgManager)
        {
            CFGManager = cfgManager;
            UserName = sUserName;
            GroupName = sGroupName;
            ConfigurationLevel = configurationLevel;
            SetApplicationSettingsCFGCleaningParameters();
        }

        //PUBLIC FUNCTIONS
        public string TranslateCFGPath(string cfgBasePath)
        {
            return TranslateCFGPath(cfgBasePath, this.ConfigurationLevel);
        }

        public string TranslateCFGPath(string cfgBasePath, ConfigurationLevel configurationLevel)
        {
            if (configurationLevel == ConfigurationLevel.USER)
            {
                return @"imaginet\users\" + UserName + @"\" + cfgBasePath;
            }
            else if (configurationLevel == ConfigurationLevel.GROUP)
            {
                return @"imaginet\groups\" + GroupName + @"\" + cfgBasePath;
            }

            return @"imaginet\system\" + cfgBasePath;
        }

        public string TranslateCFGReportsPath(string cfgBasePath)
        {
            return TranslateCFGReportsPath(cfgBasePath, this.ConfigurationLevel);
        }

        /// <summary>
        /// Same level choice as TranslateCFGPath, with applications\mediprime\reports\ inserted.
        /// For GROUP and editor\x this yields
        /// imaginet\groups\&lt;GroupName&gt;\applications\mediprime\reports\editor\x.
        /// </summary>
        public string TranslateCFGReportsPath(string cfgBasePath, ConfigurationLevel configurationLevel)
        {
            if (configurationLevel == ConfigurationLevel.USER)
            {
                return @"imaginet\users\" + UserName + @"\applications\mediprime\reports\" + cfgBasePath;
            }
            else if (configurationLevel == ConfigurationLevel.GROUP)
            {
                return @"imaginet\groups\" + GroupName + @"\applications\mediprime\reports\" + cfgBasePath;
            }

            return @"imaginet\system\applications\mediprime\reports\" + cfgBasePath;
        }

        /// <summary>
        /// Always works under the user's branch, whatever ConfigurationLevel is. Entries in the
        /// path list lose their whole subtree; entries in the value list lose a single value. The
        /// base string has no trailing backslash because each entry starts with one, giving for
        /// example ...\reports\editor.
        /// </summary>
        public void CleanApplicationSettingsInCFG()
        {
            //User Reports Cleaning
            foreach (string sPath in m_sApplicationSettingsCleaningPaths)
            {
                string CfgCleaningPath = @"imaginet\users\" + UserName + @"\applications\mediprime\reports" + sPath;
                CFGManager.DeleteSubTree(CfgCleaningPath);
            }

            foreach (string sPath in m_sApplicationSettingsCleaningValues)
            {
                string CfgCleaningPath = @"imaginet\users\" + UserName + @"\applications\mediprime\reports" + sPath;
                CFGManager.DeleteValue(CfgCleaningPath);
            }
        }

        //PRIVATE FUNCTIONS
        private void SetApplicationSettingsCFGCleaningParameters()
        {
            m_sApplicationSettingsCleaningPaths = new string[]
            {
                @"\editor",
                @"\speech",
                @"\templates\template_choosing",
                @"\mic mapping",
                @"\properties\signature_picture",
                @"\layout"
            };

            m_sApplicationSettingsCleaningValues = new string[]
            {
                @"\sign_confirm_password",
                @"\spooler\show_transactions_alerts",
                @"\spooler\transactions_alerts_mode",
                @"\spooler\ignore_grace_period_in_shutdown"
            };
        }
    }
}
