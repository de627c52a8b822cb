using Infra;

namespace REPINFRA
{
    /// <summary>
    /// The Appearance configuration
    /// </summary>
    public abstract class AppearanceConfiguration : AppearanceConfigurationBase
    {
        public AppearanceConfiguration(AppearanceConfigurationBase b)
            : base(b.ViewMode, b.PlaybackControlVisible, b.LayoutType, b.IndentationSize,
                   b.EnableIndentation, b.EnableContextMenuParagraphFormat, b.EnableContextMenuPageSetup, b.EnableContextMenuPageBreak,
                   b.EnableLimitedView, b.KeepPasteFormat, b.NormalViewLeftPadding, b.NormalViewTopPadding,
                   b.TemplateViewMode, b.AutotextViewMode, b.AllowDragAndDrop, b.EnableOptionalWritingDirection,
                   b.DockedSpeechProgressBar, b.SpeechInitStartedBalloon, b.SpeechInitStartedBalloonDuration, b.SpeechInitEndedBalloon,
                   b.SpeechSyncEndedBalloon, b.SpeechInitEndedBalloonDuration, b.ModalDialogsAreTopMost)
        {
        }

        /// <summary>
        /// When updating the settings, this function is called before updating the ViewMode
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WriteViewMode(string val);
        /// <summary>
        /// When updating the settings, this function is called before updating the PlaybackControlMode
        /// </summary>
        /// <param name="val">The new value</param>
        public abstract void WritePlaybackControlVisible(enReportingApplicationType application_type, bool val);

        /// <summary>
        /// When updating the settings, this function is called before updating the Layout value
        /// </summary>
        public abstract void WriteLayoutType(enReportingApplicationType application_type, enLayoutType val);

        /// <summary>
        /// When updating the settings, this function is called before updating the Template view mode value
        /// </summary>
        public abstract void WriteTemplateViewMode(enTemplateViewMode templateViewMode);

        /// <summary>
        /// When updating the settings, this function is called before updating the AutoText view mode value
        /// </summary>
        public abstract void WriteAutotextViewMode(enTemplateViewMode autotextViewMode);
        public abstract void WriteAllowDragAndDrop(bool bAllowDragAndDrop);
    }
}
