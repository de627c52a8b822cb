/*
 * Holds the dictation settings, each fixed once by the constructor and then read by other code.
 * Most setters are protected, so outside code can change only ConText, LanguageID, the two
 * per-mode arrays and ReportVoiceRecUsedValue, the last three through the Set methods below. The
 * per-mode arrays SyncOnLogin and SynchronizationMinInterval are indexed by a streaming flag
 * turned into 0 or 1, so each must hold at least two entries.
 */
using Infra;
using System;
using System.Collections.Generic;

namespace REPINFRA
{
	public class DictationConfigurationBase : ConfigurationBase
	{
		public bool SynchronousPlayback { get; protected set; }
		public bool AcousticFeedback { get; protected set; }
		public bool EnableAutoPunctuation { get; protected set; }

		// Properties for Dragon Medical module:
		public VoiceProfileOfflineSyncMode OfflineSyncMode { get; protected set; }
		/// <summary>
		/// Two-slot array read through GetSyncOnLogin: index 0 is used when not streaming and index
		/// 1 when streaming. A shorter array makes the streaming lookup throw
		/// IndexOutOfRangeException.
		/// </summary>
		public Boolean[] SyncOnLogin { get; protected set; }
		/// <summary>
		/// Same 0/1 layout as SyncOnLogin: slot 0 for non-streaming, slot 1 for streaming, read and
		/// written through GetSyncMinInterval and SetSyncMinInterval.
		/// </summary>
		public Int32[] SynchronizationMinInterval { get; protected set; }

		public Boolean StartRecordOnEditorOpening { get; protected set; }
		public Boolean StartRecordOnTemplateReplacement { get; protected set; }
		public Boolean OneTimeInformationMessage { get; protected set; }

		// dynamic variables:
		public String ConText { get; set; }
		/// <summary>
		/// Public setter, unlike most properties here, so this value can change after construction.
		/// </summary>
		public Int32 LanguageID { get; set; }

		public RecordingMode RecordingMode { get; protected set; }

		public String ReportVoiceRecUsedValue { get; protected set; }
		public String ReportVoiceRecUsedTag { get; protected set; }
		public String ReportFirstVoiceRecUsedTimeTag { get; protected set; }
		public Int32 AutoBackspaceInterval { get; protected set; }

		public enMicrophoneType MicrophoneType { get; protected set; }
		public enMicrophoneType FootPedalType { get; protected set; }
		public enMicrophoneType DictationMicrophoneType { get; protected set; }
		public bool PlayRecordingNotificationSounds { get; protected set; }
		public bool BringEditorToFrontOnRecord { get; protected set; }
		public bool ToggleOnRecordIfEditorIsHidden { get; protected set; }

		public byte[] RecordingStartSound { get; protected set; }
		public byte[] RecordingEndSound { get; protected set; }

		/// <summary>
		/// Get-only, so only the constructor can assign the list, but code holding the reference
		/// can still add or remove entries.
		/// </summary>
		public List<LanguageConfig> AllLanguages { get; }
		/// <summary>
		/// Private setter, so unlike the protected properties even subclasses cannot change it
		/// after construction.
		/// </summary>
		public bool EnableMultiLanguage { get; private set; }

		public string ReportMasterTemplateByLanguageTag { get; protected set; }

		public Boolean SyncInBackground { get; protected set; }
		public Int32 SynchronizationDelay { get; protected set; }
		public Int32 RebuildGrammarTimeLimitInMilliSec { get; protected set; }

		// Should we set <m_ReportVoiceRecUsedValue> tag after dictation is used, even before report is signed 
		public Boolean EnableSetVoiceRecordingTagAfterRecordingUsed { get; protected set; }

		// Tag to set when recording is dictated only
		public String ReportVoiceRecUsedDictationOnlyValue { get; protected set; }

		// Environment does not support recording.
		public Boolean EnableVoiceRecordingUsed { get; protected set; }

		// Enable the selectable list of options RT/TE
		public Boolean EnableFirstTimeTagAfterRecordingUsed { get; protected set; }

		/// <summary>
		/// Stores every argument as given, with no checks. A null array makes the matching Get and
		/// Set methods throw NullReferenceException. Note that
		/// bSetReportVoiceRecUsedTagAfterRecordUsed lands in
		/// EnableSetVoiceRecordingTagAfterRecordingUsed.
		/// </summary>
		public DictationConfigurationBase(
		bool bSynchronousPlayback,
		bool bAcousticFeedback,
		bool bEnableAutoPunctuation,
		VoiceProfileOfflineSyncMode enOfflineSyncMode,
		Boolean[] bSyncOnLogin,
		Int32[] iSynchronizationMinInterval,
		Boolean bStartRecordOnEditorOpening,
		Boolean bStartRecordOnTemplateReplacement,
		Boolean bOneTimeInformationMessage,
		String sReportVoiceRecUsedValue,
		String sReportVoiceRecUsedTag,
		String sReportFirstVoiceRecUsedTimeTag,
		String sConText,
		Int32 iLanguageID,
		RecordingMode enRecordingMode,
		int iAutoBackspaceInterval,
		enMicrophoneType eMicrophoneType,
		enMicrophoneType eFootPedalType,
		enMicrophoneType eDictationMicrophoneType,
		Int32 iRebuildGrammarTimeLimitInMilliSec,
		Boolean bSyncInBackground,
		Int32 iSynchronizationDelay,
		bool bPlayRecordingNotificationSounds,
		bool bBringEditorToFrontOnRecord,
		bool bToggleOnRecordIfEditorIsHidden,
		byte[] aRecordingStartSound,
		byte[] aRecordingEndSound,
		Boolean bSetReportVoiceRecUsedTagAfterRecordUsed,
		String sReportVoiceRecUsedDictationOnlyValue,
		Boolean bEnableVoiceRecordingUsed,
		Boolean bEnableFirstTimeTagAfterRecordingUsed,
		List<LanguageConfig> allLanguages,
		bool bEnableMultiLanguage,
		string sReportMasterTemplateByLanguageTag
		)
		{
			SynchronousPlayback = bSynchronousPlayback;
			AcousticFeedback = bAcousticFeedback;
			EnableAutoPunctuation = bEnableAutoPunctuation;
			OfflineSyncMode = enOfflineSyncMode;
			// Keeps the caller's array reference rather than a copy, so SetSyncOnLogin also
			// changes the array the caller passed in.
			SyncOnLogin = bSyncOnLogin;
			SynchronizationMinInterval = iSynchronizationMinInterval;
			StartRecordOnEditorOpening = bStartRecordOnEditorOpening;
			StartRecordOnTemplateReplacement = bStartRecordOnTemplateReplacement;
			OneTimeInformationMessage = bOneTimeInformationMessage;
			ReportVoiceRecUsedValue = sReportVoiceRecUsedValue;
			ReportVoiceRecUsedTag = sReportVoiceRecUsedTag;
			ReportFirstVoiceRecUsedTimeTag = sReportFirstVoiceRecUsedTimeTag;
			ReportVoiceRecUsedDictationOnlyValue = sReportVoiceRecUsedDictationOnlyValue;
			EnableSetVoiceRecordingTagAfterRecordingUsed = bSetReportVoiceRecUsedTagAfterRecordUsed;
			ConText = sConText;
			LanguageID = iLanguageID;
			RecordingMode = enRecordingMode;
			AutoBackspaceInterval = iAutoBackspaceInterval;
			MicrophoneType = eMicrophoneType;
			FootPedalType = eFootPedalType;
			DictationMicrophoneType = eDictationMicrophoneType;
			RebuildGrammarTimeLimitInMilliSec = iRebuildGrammarTimeLimitInMilliSec;
			SyncInBackground = bSyncInBackground;
			SynchronizationDelay = iSynchronizationDelay;
			PlayRecordingNotificationSounds = bPlayRecordingNotificationSounds;
			BringEditorToFrontOnRecord = bBringEditorToFrontOnRecord;
			ToggleOnRecordIfEditorIsHidden = bToggleOnRecordIfEditorIsHidden;
			RecordingStartSound = aRecordingStartSound;
			RecordingEndSound = aRecordingEndSound;
			EnableVoiceRecordingUsed = bEnableVoiceRecordingUsed;
			EnableFirstTimeTagAfterRecordingUsed = bEnableFirstTimeTagAfterRecordingUsed;
			AllLanguages = allLanguages;
			EnableMultiLanguage = bEnableMultiLanguage;
			ReportMasterTemplateByLanguageTag = sReportMasterTemplateByLanguageTag;
		}

		/// <summary>
		/// Convert.ToInt32 maps false to 0 and true to 1; for example, bIsStreaming = true returns
		/// SyncOnLogin[1].
		/// </summary>
		public Boolean GetSyncOnLogin(bool bIsStreaming)
		{
			return SyncOnLogin[Convert.ToInt32(bIsStreaming)];
		}

		/// <summary>
		/// Writes into the stored array in place, so every holder of that array sees the new value.
		/// </summary>
		public void SetSyncOnLogin(bool bIsStreaming, bool val)
		{
			SyncOnLogin[Convert.ToInt32(bIsStreaming)] = val;
		}

		/// <summary>
		/// Same index rule as GetSyncOnLogin: bIsStreaming = false reads
		/// SynchronizationMinInterval[0].
		/// </summary>
		public Int32 GetSyncMinInterval(bool bIsStreaming)
		{
			return SynchronizationMinInterval[Convert.ToInt32(bIsStreaming)];
		}

		/// <summary>
		/// Changes the stored array in place, like SetSyncOnLogin.
		/// </summary>
		public void SetSyncMinInterval(bool bIsStreaming, int val)
		{
			SynchronizationMinInterval[Convert.ToInt32(bIsStreaming)] = val;
		}

		/// <summary>
		/// Lets outside code replace ReportVoiceRecUsedValue, whose own setter is protected.
		/// </summary>
		public void SetReportVoiceRecUsedValue(String val)
		{
			ReportVoiceRecUsedValue = val;
		}
	}
}
