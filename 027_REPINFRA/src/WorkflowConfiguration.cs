namespace REPINFRA
{
    /// <summary>
    /// WorkflowConfiguration class
    /// </summary>
    public abstract class WorkflowConfiguration : WorkflowConfigurationBase
    {
        public WorkflowConfiguration(WorkflowConfigurationBase b)
            : base(b.AlertReplaceTemplate, b.AlertSignTemplate, b.PromptOnDismiss, b.SelectFirstField,
                   b.SelectFirstEmptyField, b.PerformTemplateMatching, b.RecoveryMechanismType, b.RecoverySnapshotInterval,
                   b.RecoveryTimerInterval, b.ActivateRecovery, b.EnableTimerRecovery, b.RecoveryOnUiThread,
                   b.RecoveryInInternalFormat, b.MaxControlPoolSize, b.UseControlPooling, b.GracePeriod,
                   b.IgnoreGracePeriodInShutdown, b.DisableGracePeriodSystemWide, b.EnableReportingCRN, b.ShowTransactionsAlerts,
                   b.ShowAddendumConfirmationAlerts, b.TransactionsAlertsMode, b.UseAbbreviations, b.AbbreviationExecutionChars,
                   b.IgnoreErrorsInWAVSerialization, b.SupportsCorrectionSyncPlayback, b.FastSigningMode, b.SlowSigningMode,
                   b.IsFast, b.SaveToServerBeforeGracePeriod, b.ForceAssignTo, b.ForceAssignToOnSign,
                   b.EnablePasswordForSpecificTransitions, b.PasswordRequiredTransitions, b.CheckMandatoryFieldsForSpecificTransitions, b.MandatoryFieldsCheckRequiredTransitions,
                   b.EnableServerGracePeriod, b.IsTemplateSystemOnlyModeEnabled, b.FirstSignedBylTag, b.FirstSignedByStatus,
                   b.DisableSystemTemplateAssociationDeletion, b.SupportPerformTransitionsConcurrently, b.IsUsingSEM, b.MaxInternalUndoActions,
                   b.EnableInternalUndo, b.EnablePrintOnSign, b.PrintLinkedStudies, b.PrintOnSignMode)
        {
        }


        public bool SignConfirmPassword { get; set; }

        /// <summary>
        /// When updating the settings, this function is called before updating the Alert MessageBox behavior
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteAlertReplaceTemplate(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the Alert MessageBox behavior
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteAlertSignTemplate(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the PromptOnDismiss
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WritePromptOnDismiss(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the SelectFirstField
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteSelectFirstField(bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the PerformTemplate Matching
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WritePerformTemplateMatching(enReportingApplicationType application_type, bool val);      
        
        /// <summary>
        /// When updating the settings, this function is called before updating the ActivateRecovery
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteActivateRecovery(bool val);
        
        /// <summary>
        /// When updating the settings, this function is called before updating the Recovery Timer Interval
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteRecoveryTimerInterval(int val);

        /// <summary>
        /// When updating the settings, this function is called before updating the grace period value
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteGracePeriod(int val);

        /// <summary>
        /// When updating the settings, this function is called before updating the
        /// IgnoreGracePeriodInShutdown option 
        /// </summary>
        /// <param name="bVal">The new value</param>
        public abstract void WriteIgnoreGracePeriodInShutdown(bool bVal);
        public abstract void WriteSelectFirstEmptyField(bool val);
        public abstract void WriteShowTransactionsAlerts(bool val);
        public abstract void WriteShowAddendumConfirmationAlerts(bool val);
        public abstract void WriteTransactionsAlertsMode(enTransactionsAlertsMode val);
        public abstract void WriteUseAbbreviations(bool val);
        public abstract void WriteSupportsCorrectionSyncPlayback(bool val);
        public abstract void WriteFastSigningMode(enSigningMode val);
        public abstract void WriteSlowSigningMode(enSigningMode val);
    }    
}
