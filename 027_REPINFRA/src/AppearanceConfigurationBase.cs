using System;
using Infra;

namespace REPINFRA
{
	/// <summary>
	/// The base class for the Appearance module's Configuration. 
	/// </summary>
	public class AppearanceConfigurationBase : ConfigurationBase
	{
		// Constants

		public enum enLayoutType { Full, Limited, DEFAULT_SINGLE_WINDOW }
		/// <summary>
		/// TemplateViewMode and AutotextViewMode choose between a tree and a flat list on their
		/// own.
		/// </summary>
		public enum enTemplateViewMode { TREE_VIEW, FLAT_LIST, SortedByClassification }

		// Properties

		/// <summary>
		/// Application's main view mode ("Tabbed" / "Bar")
		/// </summary>
		public string ViewMode { get; protected set; }

		/// <summary>
		/// Whether to display the play bar.
		/// Valid only in "tabbed" view mode
		/// </summary>
		public Boolean[] PlaybackControlVisible { get; protected set; }

		/// <summary>
		/// Indexed by (int)enReportingApplicationType, like PlaybackControlVisible. It is only
		/// consulted when EnableLimitedView is true.
		/// </summary>
		public enLayoutType[] LayoutType { get; protected set; }
		/// <summary>
		/// The size of a single indentation step (in points)
		/// </summary>
		public int IndentationSize { get; protected set; }

		/// <summary>
		/// Enables tab stops and indentation through the TAB key.
		/// </summary>
		public Boolean EnableIndentation { get; protected set; }
		/// <summary>
		/// Enable this context menu option, which does nothing visible by itself.
		/// </summary>
		public Boolean EnableContextMenuParagraphFormat { get; protected set; }
		/// <summary>
		/// Enable this context menu option, which does nothing visible by itself.
		/// </summary>
		public Boolean EnableContextMenuPageSetup { get; protected set; }
		/// <summary>
		/// When this context menu option is chosen, a paragraph containing a space engine will be added.
		/// This paragraph will not be deleteable.
		/// </summary>
		public Boolean EnableContextMenuPageBreak { get; protected set; }
		/// <summary>
		/// Whether to use the printer's margins instead.
		/// </summary>
		public Boolean EnableLimitedView { get; protected set; }
		/// <summary>
		/// When true, if adding content to a report containing sensitive content\
		/// while there's selected text, the added text will copy it's font 
		/// correctly.
		/// </summary>
		public Boolean KeepPasteFormat { get; protected set; }
		/// <summary>
		/// Padding of the normal view, in the same units the editor uses for layout.
		/// </summary>
		public int NormalViewLeftPadding { get; protected set; }
		public int NormalViewTopPadding { get; protected set; }
		public enTemplateViewMode TemplateViewMode { get; protected set; }
		public enTemplateViewMode AutotextViewMode { get; protected set; }
		public Boolean AllowDragAndDrop { get; protected set; }
		public Boolean EnableOptionalWritingDirection { get; protected set; }
		/// <summary>
		/// Settings for the speech progress bar and balloon notifications. Each duration goes with
		/// the flag whose name matches it.
		/// </summary>
		public Boolean DockedSpeechProgressBar { get; protected set; }
		public Boolean SpeechInitStartedBalloon { get; protected set; }
		public Boolean SpeechInitEndedBalloon { get; protected set; }
		public Boolean SpeechSyncEndedBalloon { get; protected set; }
		public Int32 SpeechInitStartedBalloonDuration { get; protected set; }
		public Int32 SpeechInitEndedBalloonDuration { get; protected set; }

		// If we want to avoid blocking on a modal dialog while speech initialization is still going on
		// since otherwise we won't get the callback after the initialization and the initialization will be delayed
		public Boolean ModalDialogsAreTopMost { get; protected set; }

		// Constructor

		/// <summary>
		/// Initialize a new instance from a list of parameters
		/// Documented in the ConfigurationBase class.
		/// </summary>
		public AppearanceConfigurationBase(string sViewMode,
		Boolean[] bPlaybackControlVisible,
		enLayoutType[] layoutType,
		int iIndentationSize,
		Boolean bEnableIndentation,
		Boolean bEnableContextMenuParagraphFormat,
		Boolean bEnableContextMenuPageSetup,
		Boolean bEnableContextMenuPageBreak,
		Boolean bEnableLimitedView,
		Boolean bKeepPasteFormat,
		int iNormalViewLeftPadding,
		int iNormalViewTopPadding,
		enTemplateViewMode eTemplateViewMode,
		enTemplateViewMode eAutotextViewMode,
		Boolean bAllowDragAndDrop,
		Boolean bEnableOptionalWritingDirection,
		Boolean bDockedSpeechProgressBar,
		Boolean bSpeechInitStartedBalloon,
		Int32 iSpeechInitStartedBalloonDuration,
		Boolean bSpeechInitEndedBalloon,
		Boolean bSpeechSyncEndedBalloon,
		Int32 iSpeechInitEndedBalloonDuration,
		Boolean bModalDialogsAreTopMost)
		{
			// The arrays are kept by reference, so the Set methods below write into the caller's
			// arrays.
			ViewMode = sViewMode;
			PlaybackControlVisible = bPlaybackControlVisible;
			LayoutType = layoutType;
			IndentationSize = iIndentationSize;
			EnableIndentation = bEnableIndentation;
			EnableContextMenuParagraphFormat = bEnableContextMenuParagraphFormat;
			EnableContextMenuPageSetup = bEnableContextMenuPageSetup;
			EnableLimitedView = bEnableLimitedView;
			KeepPasteFormat = bKeepPasteFormat;
			NormalViewLeftPadding = iNormalViewLeftPadding;
			NormalViewTopPadding = iNormalViewTopPadding;
			EnableContextMenuPageBreak = bEnableContextMenuPageBreak;
			TemplateViewMode = eTemplateViewMode;
			AutotextViewMode = eAutotextViewMode;
			AllowDragAndDrop = bAllowDragAndDrop;
			EnableOptionalWritingDirection = bEnableOptionalWritingDirection;
			DockedSpeechProgressBar = bDockedSpeechProgressBar;
			SpeechInitStartedBalloon = bSpeechInitStartedBalloon;
			SpeechInitStartedBalloonDuration = iSpeechInitStartedBalloonDuration;
			SpeechInitEndedBalloon = bSpeechInitEndedBalloon;
			SpeechSyncEndedBalloon = bSpeechSyncEndedBalloon;
			SpeechInitEndedBalloonDuration = iSpeechInitEndedBalloonDuration;
			ModalDialogsAreTopMost = bModalDialogsAreTopMost;
		}

		/// <summary>
		/// Indexed by the enum value cast to int. The array must cover every application type.
		/// </summary>
		public Boolean IsPlaybackControlVisible(enReportingApplicationType application_type)
		{
			return PlaybackControlVisible[(Int32)application_type];
		}

		public void SetPlaybackControlVisible(enReportingApplicationType application_type, Boolean val)
		{
			PlaybackControlVisible[(Int32)application_type] = val;
		}

		/// <summary>
		/// When limited view is disabled the answer is always Full, whatever is stored in
		/// LayoutType.
		/// </summary>
		public enLayoutType GetLayoutType(enReportingApplicationType application_type)
		{
			if (EnableLimitedView == false)
				return enLayoutType.Full;
			return LayoutType[(Int32)application_type];
		}

		/// <summary>
		/// Ignored when limited view is disabled, so the stored layout cannot drift away from what
		/// GetLayoutType reports.
		/// </summary>
		public void SetLayoutType(enReportingApplicationType application_type, enLayoutType val)
		{
			if (EnableLimitedView == true)
				LayoutType[(Int32)application_type] = val;
		}
	}
}
