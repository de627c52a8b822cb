/*
 * Wraps the live hyperlinks base object from EditorConfigurationBuilder and adds a writer for its
 * enable flag, which goes to CFG first and to the property second.
 */
using System;
using REPINFRA;

namespace REPCORE
{
    public class LiveHyperlinksConfigurationImp : LiveHyperlinksConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;
        
        //CTOR
        public LiveHyperlinksConfigurationImp(LiveHyperlinksConfigurationBase liveHyperlinksConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(liveHyperlinksConfigurationBase)
        {
            m_helper = helper;
        }

        //PUBLIC FUNCTIONS
        public override void WriteEnableFromReportingApplicationSettings(bool bEnable)
        {
            // For a GROUP-level helper, the flag (1 or 0) lands at
            // imaginet\groups\<GroupName>\applications\mediprime\reports\editor\hyperlinks_in_editor\live_hyperlinks\enable_from_application_configuration.
            m_helper.CFGManager.SetIntegerValue(
                m_helper.TranslateCFGReportsPath(@"editor\hyperlinks_in_editor\live_hyperlinks\enable_from_application_configuration"),
                Convert.ToInt32(bEnable));
            EnableFromReportingApplicationSettings = bEnable;
        }
    }
}
