using System;

namespace REPINFRA
{
  /// <summary>
  /// This interface specifies the Application settings that affect the process of Dictation
  /// </summary>
  public interface IApplicationSettingsDictationControl
  {
    #region DICTATION
    
    /// <summary>
    /// Same event as in IApplicationSettingsNotifier, so the dictation side can subscribe without
    /// the whole notifier.
    /// </summary>
    event EventHandler PlayRecordingNotificationSounds;

    #endregion
  }

  /// <summary>
  /// This interface specifies the Application settings that affect Report Editor only
  /// </summary>
  public interface IApplicationSettingsNotifier
  {
    #region GENERAL

    /// <summary>
    /// The before and after events bracket a reset to system settings, so subscribers can save
    /// state first and reload it after.
    /// </summary>
    event EventHandler BeforeResetToSystem;
    event EventHandler AfterResetToSystem;
    event EventHandler ResetLayout;

    #endregion

    #region SPELL_CHECKER

    event EventHandler SpellCheckerOptionsChanged;

    #endregion

    #region DICTATION

    event EventHandler EnableTalkingFields;
    event EventHandler PlayRecordingNotificationSounds;

    #endregion

    #region STRUCTURED_FIELDS

    /// <summary>
    /// Raised when live prior or live procedure settings change, which affects the field uniqueness
    /// checks.
    /// </summary>
    event EventHandler EnableLivePriors;
    event EventHandler EnableLiveProcedures;

    #endregion

    #region REPORT_EDITOR_RECOVERY

    event EventHandler RecoverySettingsChanged;

    #endregion
    #region REPORT_EDITOR_HYPERLINK

    /// <summary>
    /// Uses its own argument type so the new hyperlink setting goes with the event.
    /// </summary>
    event EnableLiveHyperlinksChangedEventHandler EnableLiveHyperlinksChanged;

    #endregion
  }
}
