namespace REPINFRA
{

    /// <summary>
    /// Read-only holder for the live hyperlink settings. The feature is controlled by two switches,
    /// a global one and one from the report settings.
    /// </summary>
    public class LiveHyperlinksConfigurationBase : ConfigurationBase
    {
        #region Public properties

        /// <summary>
        /// Gets whether the live hyperlink feature is enabled.
        /// </summary>
        public bool Enabled { get { return (EnableFeature && EnableFromReportingApplicationSettings); } }

        /// <summary>
        /// Gets whether the live hyperlink feature is enabled from the global setting
        /// </summary>
        public bool EnableFeature { get; protected set; }

        /// <summary>
        /// Gets whether the live hyperlink feature is enabled from the Report Settings
        /// </summary>
        public bool EnableFromReportingApplicationSettings { get; protected set; }

        /// <summary>
        /// Gets whether the hyperlinks are updated on editor opening
        /// </summary>
        public bool EnableUpdateOnEditorOpening { get; protected set; }

        /// <summary>
        /// Gets whether the application waits for priors before performing live hyperlinks.
        /// </summary>
        public bool WaitForPriorsBookmarksToLoad { get; protected set; }

        /// <summary>
        /// Gets the time in seconds to wait for priors, in case it was enabled.
        /// </summary>
        public int TimeToWaitForPriorsInSeconds { get; protected set; }

        /// <summary>
        /// Gets the notification type to issue if not all priors bookmarks are loaded.
        /// </summary>
        public NotificationType NotAllBookmarksLoadedNotificationType { get; protected set; }

        /// <summary>
        /// Gets whether live deletion of hyperlinks is enabled.
        /// </summary>
        public bool EnableLiveDeletion { get; protected set; }

        /// <summary>
        /// Gets whether user should get a notification when the hyperlink text was deleted.
        /// </summary>
        public bool NotifyTextDeletionOnUpdate { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// bFeatureEnabled fills EnableFeature and bEnableLiveHyperlinks fills
        /// EnableFromReportingApplicationSettings. Enabled is true only when both are true. For
        /// example, true and false gives Enabled = false.
        /// </summary>
        public LiveHyperlinksConfigurationBase(
            bool bFeatureEnabled,
            bool bEnableLiveHyperlinks,
            bool bEnableUpdateOnEditorOpening,
            bool bEnableWaitForPriorLoading,
            int iTimeToWaitForPriorsInSeconds,
            NotificationType enNotAllBookmarksLoadedNotificationType,
            bool bEnableLiveDeletion,
            bool bNotifyTextDeletionOnUpdate)
        {
            EnableFeature = bFeatureEnabled;
            EnableFromReportingApplicationSettings = bEnableLiveHyperlinks;
            EnableUpdateOnEditorOpening = bEnableUpdateOnEditorOpening;
            // Only a flag. TimeToWaitForPriorsInSeconds is stored whether or not waiting is
            // enabled.
            WaitForPriorsBookmarksToLoad = bEnableWaitForPriorLoading;
            // The value is stored as given, with no range check, so zero or a negative number
            // passes through unchanged.
            TimeToWaitForPriorsInSeconds = iTimeToWaitForPriorsInSeconds;
            NotAllBookmarksLoadedNotificationType = enNotAllBookmarksLoadedNotificationType;
            EnableLiveDeletion = bEnableLiveDeletion;
            NotifyTextDeletionOnUpdate = bNotifyTextDeletionOnUpdate;
        }
    }

    /// <summary>
    /// Adds persistence of the report-level switch. Writing it does not change the global
    /// EnableFeature, so Enabled can still stay false.
    /// </summary>
    public abstract class LiveHyperlinksConfiguration : LiveHyperlinksConfigurationBase
    {
        /// <summary>
        /// Writes the 'EnableFromReportingApplicationSettings' configuration value.
        /// </summary>
        public abstract void WriteEnableFromReportingApplicationSettings(bool bEnable);

        /// <summary>
        /// Copies the stored EnableFromReportingApplicationSettings, not the combined Enabled
        /// value, so both switches are kept separately in the copy.
        /// </summary>
        public LiveHyperlinksConfiguration(LiveHyperlinksConfigurationBase liveHyperlinksConfigurationBase)
            : base(
            liveHyperlinksConfigurationBase.EnableFeature,
            liveHyperlinksConfigurationBase.EnableFromReportingApplicationSettings,
            liveHyperlinksConfigurationBase.EnableUpdateOnEditorOpening,
            liveHyperlinksConfigurationBase.WaitForPriorsBookmarksToLoad,
            liveHyperlinksConfigurationBase.TimeToWaitForPriorsInSeconds,
            liveHyperlinksConfigurationBase.NotAllBookmarksLoadedNotificationType,
            liveHyperlinksConfigurationBase.EnableLiveDeletion,
            liveHyperlinksConfigurationBase.NotifyTextDeletionOnUpdate)
        {
        }
    }
}
