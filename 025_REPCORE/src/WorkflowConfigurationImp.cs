using Infra;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// A writeable representation of the workflow settings
    /// </summary>
    public class WorkflowConfigurationImp : WorkflowConfiguration
    {
        /// <summary>
        /// Source of the CFG manager and of the path translation that all writes in this class use.
        /// </summary>
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// c'tor of the class.
        /// </summary>
        public WorkflowConfigurationImp(WorkflowConfigurationBase workflowConfigurationBase, EditorConfigurationBuilderHelper helper)
            : base(workflowConfigurationBase)
        {
            this.m_helper = helper;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteAlertReplaceTemplate(bool val)
        {
            // Each Write method stores the value in cfg before updating the property. If the cfg
            // call throws, the in-memory value stays as it was.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\confirm_replace_template_text_modified"), System.Convert.ToInt32(val));
            AlertReplaceTemplate = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteAlertSignTemplate(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\confirm_sign_unchanged_template"), System.Convert.ToInt32(val));
            AlertSignTemplate = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WritePromptOnDismiss(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\confirm_save_before_dismiss"), System.Convert.ToInt32(val));
            PromptOnDismiss = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteSelectFirstField(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\focus_initial_field"), System.Convert.ToInt32(val));
            SelectFirstField = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteSelectFirstEmptyField(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\focus_initial_empty_field"), System.Convert.ToInt32(val));
            SelectFirstEmptyField = val;
        }

        /// <summary>
        /// updates private member and writes to configuration. 
        /// doesn't close file, this is because setting are stored in local and considered as cache.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WritePerformTemplateMatching(enReportingApplicationType application_type, bool val)
        {
            // One key per application type, built from the enum name, for example
            // "templates\template_choosing\<name>". Renaming an enum member points it at a
            // different key.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("templates\\template_choosing" + @"\" + application_type.ToString()), System.Convert.ToInt32(val));
            SetPerformTemplateMatching(application_type, val);
        }

        /// <summary>
        /// updates private member and writes to configuration. 
        /// doesn't close file, this is because setting are stored in local and considered as cache.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteRecoveryTimerInterval(int val)
        {
            // The value is in seconds, as the key name says. It is stored exactly as given, with
            // no range check.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\recovery\\recovery_timer_interval_in_sec"), System.Convert.ToInt32(val));
            RecoveryTimerInterval = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteActivateRecovery(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\recovery\\activate_write_recovery_timer"), System.Convert.ToInt32(val));
            ActivateRecovery = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteGracePeriod(int val)
        {
            // The spooler keys sit outside "editor" but go through the same reports path
            // translation.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("spooler" + "\\" + "grace_period"), System.Convert.ToInt32(val));
            GracePeriod = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="bVal"></param>
        public override void WriteIgnoreGracePeriodInShutdown(bool bVal)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("spooler" + "\\" + "ignore_grace_period_in_shutdown"),
                                   System.Convert.ToInt32(bVal));
            this.IgnoreGracePeriodInShutdown = bVal;
        }

        /// <summary>
        /// updates private member and writes to configuration. 
        /// doesn't close file, this is because setting are stored in local and considered as cache.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteShowTransactionsAlerts(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("spooler\\show_transactions_alerts"), System.Convert.ToInt32(val));
            ShowTransactionsAlerts = val;
            // Setting this flag raises the restart notification. The new value only takes effect
            // after the application restarts.
            this.NeedApplicationRestart = true; //throw event - do not remove
        }

        /// <summary>
        /// Writes the value for showing addendum confirmation alerts.
        /// </summary>
        /// <param name="val">The value to set.</param>
        public override void WriteShowAddendumConfirmationAlerts(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\addendum_confirmation_message"), System.Convert.ToInt32(val));
            this.ShowAddendumConfirmationAlerts = val;
        }

        /// <summary>
        /// updates private member and writes to configuration. 
        /// doesn't close file, this is because setting are stored in local and considered as cache.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteTransactionsAlertsMode(enTransactionsAlertsMode val)
        {
            // Stored as the enum name rather than a number, so reading it back depends on the
            // member names staying the same.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("spooler" + "\\" + "transactions_alerts_mode"), val.ToString());
            TransactionsAlertsMode = val;
            // As with the transactions alerts, changing the mode needs an application restart.
            this.NeedApplicationRestart = true; //throw event - do not remove
        }

        /// <summary>
        /// Writes the value for use abbreviations.
        /// </summary>
        /// <param name="val">The value to set.</param>
        public override void WriteUseAbbreviations(bool val)
        {
            // This key name is what readers of this setting look up. Changing its spelling here
            // alone would separate what is written from what is read.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\use_abbreviatios"), System.Convert.ToInt32(val));
            UseAbbreviations = val;
        }

        /// <summary>
        /// Writes the value for supports correction sync playback
        /// </summary>
        /// <param name="val">The value to set.</param>
        public override void WriteSupportsCorrectionSyncPlayback(bool val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\supports_correction_sync_playback"), System.Convert.ToInt32(val));
            this.SupportsCorrectionSyncPlayback = val;
        }

        /// <inheritdoc/>
        public override void WriteFastSigningMode(enSigningMode val)
        {
            // Fast and slow signing modes are stored under separate "spooler\fast" and
            // "spooler\slow" subtrees with the same leaf name.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("spooler" + "\\fast\\" + "signing_mode"), val.ToString());
            this.FastSigningMode = val;
        }

        /// <inheritdoc/>
        public override void WriteSlowSigningMode(enSigningMode val)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("spooler" + "\\slow\\" + "signing_mode"), val.ToString());
            this.SlowSigningMode = val;
        }
    }
}
