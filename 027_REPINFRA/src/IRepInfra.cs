/*
 * Declares abstract settings classes for dictation, object insertion, keyboard shortcuts, page
 * setup, cursor, character mapping, export, colour coding and linked studies. Each one is built by
 * reading values from an existing instance of its base type and passing them to the base
 * constructor, so a subclass starts from a snapshot of that source object. The abstract Write
 * methods declare how single values are changed, and each subclass decides how a value is stored.
 * A helper turns a TextLocationOption to and from text, and it logs parse failures and falls back
 * to a default instead of throwing.
 */
using System;
using System.Drawing;

namespace REPINFRA
{
    #region DictationConfiguration Class

    /// <summary>
    /// Abstract, so it is only used through a subclass that supplies the body of each writer below.
    /// </summary>
    public abstract class DictationConfiguration : DictationConfigurationBase
    {
        /// <summary>
        /// Arguments are positional, so their order must match the base constructor's parameter
        /// list exactly. Many neighbours share a type, such as the runs of bools, and swapping two
        /// of them would still compile but load each value into the wrong setting. Adding a setting
        /// to the base means adding its property here in the same position.
        /// </summary>
        public DictationConfiguration(DictationConfigurationBase b)
            : base(b.SynchronousPlayback, b.AcousticFeedback, b.EnableAutoPunctuation, b.OfflineSyncMode,
                   b.SyncOnLogin, b.SynchronizationMinInterval, b.StartRecordOnEditorOpening, b.StartRecordOnTemplateReplacement,
                   b.OneTimeInformationMessage, b.ReportVoiceRecUsedValue, b.ReportVoiceRecUsedTag, b.ReportFirstVoiceRecUsedTimeTag,
                   b.ConText, b.LanguageID, b.RecordingMode, b.AutoBackspaceInterval,
                   b.MicrophoneType, b.FootPedalType, b.DictationMicrophoneType, b.RebuildGrammarTimeLimitInMilliSec,
                   b.SyncInBackground, b.SynchronizationDelay, b.PlayRecordingNotificationSounds, b.BringEditorToFrontOnRecord,
                   b.ToggleOnRecordIfEditorIsHidden, b.RecordingStartSound, b.RecordingEndSound, b.EnableSetVoiceRecordingTagAfterRecordingUsed,
                   b.ReportVoiceRecUsedDictationOnlyValue, b.EnableVoiceRecordingUsed, b.EnableFirstTimeTagAfterRecordingUsed, b.AllLanguages,
                   b.EnableMultiLanguage, b.ReportMasterTemplateByLanguageTag)
        {
        }


        /// <summary>
        /// Not every copied setting has a writer here: SyncInBackground, SynchronizationDelay and
        /// EnableMultiLanguage, among others, only arrive through the constructor.
        /// </summary>
        public abstract void WriteSynchronousPlayback(bool val);
        public abstract void WriteAcousticFeedback(bool val);
        public abstract void WriteEnableAutoPunctuation(bool val);
        public abstract void WriteOfflineSyncMode(VoiceProfileOfflineSyncMode val);
        /// <summary>
        /// Unlike the other writers, this one and WriteSyncMinInterval take a streaming flag next
        /// to the value, so callers must pass the mode as well as the new setting.
        /// </summary>
        public abstract void WriteSyncOnLogin(bool bIsStreaming, bool val);
        public abstract void WriteSyncMinInterval(bool bIsStreaming, int val);
        public abstract void WriteConText(string val);
        public abstract void WriteLanguageID(int val);
        public abstract void WriteRecordingMode(RecordingMode val);
        public abstract void WriteAutoBackspaceInterval(int val);
        public abstract void WriteMicrophoneType(enMicrophoneType val);
        public abstract void WriteFootPedalType(enMicrophoneType val);
        public abstract void WriteDictationMicrophoneType(enMicrophoneType val);
        public abstract void WritePlayRecordingNotificationSounds(Boolean val);
        public abstract void WriteStartRecordingOnEditorOpening(Boolean val);
        public abstract void WriteRecordingStartSound(byte[] val);
        public abstract void WriteRecordingEndSound(byte[] val);
        /// <summary>
        /// This is the only reader declared here, and the subclass decides which language config
        /// counts as current.
        /// </summary>
        public abstract LanguageConfig GetCurrentLanguageConfig();
    }

    #endregion

    #region ObjectInsertionConfiguration Class

    public abstract class ObjectInsertionConfiguration : ObjectInsertionConfigurationBase
    {
        /// <summary>
        /// Uses the same positional copy as the dictation constructor, so the nine values must stay
        /// in the base constructor's order.
        /// </summary>
        public ObjectInsertionConfiguration(ObjectInsertionConfigurationBase b)
            : base(b.DefaultObjectInsertionPoint, b.PlaceHolderImageColor, b.UseSimplifiedImageLayout, b.UsePlaceHolderImages,
                   b.SupportAsymmetricImageLayout, b.TableDisplayFactor, b.InsertPageBreakBeforeKeyImages, b.KeyImageAsHyperlinkEnabled,
                   b.KeyImageAsHyperlinkText)
        {
        }


        public abstract void WriteDefaultObjectInsertionPoint(ObjectInsertionPoint val);
        /// <summary>
        /// The placeholder colour is written as a string. The two key-image hyperlink settings have
        /// no writer.
        /// </summary>
        public abstract void WritePlaceHolderImageColor(string val);
        public abstract void WriteUseSimplifiedImageLayout(bool val);
        public abstract void WriteUsePlaceHolderImages(bool val);
        public abstract void WriteSupportAsymmetricImageLayout(bool val);
        public abstract void WriteTableDisplayFactor(Double val);
        public abstract void WriteInsertPageBreakBeforeKeyImages(Boolean val);
    }

    #endregion

    #region KeyboardShortcutsConfiguration Class

    public abstract class KeyboardShortcutsConfiguration : KeyboardShortcutsConfigurationBase
    {
        /// <summary>
        /// Copies the current shortcuts together with their lists of possible choices, again
        /// strictly by position, so a swap between two arguments of the same type would compile
        /// unnoticed.
        /// </summary>
        public KeyboardShortcutsConfiguration(KeyboardShortcutsConfigurationBase b)
            : base(b.CtrlAltPassedToTX, b.NextFieldShortcut, b.PreviousFieldShortcut, b.SelectNextWordShortcut,
                   b.SelectPreviousWordShortcut, b.InsertPriorsShortcut, b.NewLineShortcut, b.ToggleEditorShortcut,
                   b.HyperlinkToLastBookmarkShortcut, b.HyperlinkToLastPriorShortcut, b.RecordShortcut, b.ScratchThatShortcut,
                   b.StructuredFieldOptionShortcutModifier, b.AppendFieldOptionShortcutModifier, b.InsertProceduresShortcut, b.TogglePlayStopShortcut,
                   b.StructuredFieldOptionShortcutType, b.AppendFieldOptionShortcutType, b.NextFieldPossibleShortcuts, b.PreviousFieldPossibleShortcuts,
                   b.SelectNextWordPossibleShortcuts, b.SelectPreviousWordPossibleShortcuts, b.RecordPossibleShortcuts, b.ScratchThatPossibleShortcuts,
                   b.InsertPriorsPossibleShortcuts, b.NewLinePossibleShortcuts, b.ToggleEditorPossibleShortcuts, b.HyperlinkToLastBookmarkPossibleShortcuts,
                   b.HyperlinkToLastPriorPossibleShortcuts, b.StructuredFieldOptionPossibleModifierShortcuts, b.AppendFieldOptionPossibleModifierShortcuts, b.InsertProceduresPossibleShortcuts,
                   b.TogglePlayStopPossibleShortcuts, b.StructuredFieldOptionPossibleShortcutsType, b.AppendFieldOptionPossibleShortcutsType, b.ChangeLanguageShortcut)
        {
        }


        /// <summary>
        /// Writers take the shortcut as text. The possible-shortcut lists, CtrlAltPassedToTX and
        /// the TogglePlayStop and ChangeLanguage shortcuts have no writer here.
        /// </summary>
        public abstract void WriteNextFieldShortcut(string val);
        public abstract void WritePreviousFieldShortcut(string val);
        public abstract void WriteSelectNextWordShortcut(String val);
        public abstract void WriteSelectPreviousWordShortcut(String val);
        public abstract void WriteRecordShortcut(String val);
        public abstract void WriteScratchThatShortcut(String val);
        public abstract void WriteStructuredFieldOptionShortcutModifier(String val);
        public abstract void WriteStructuredFieldOptionShortcutType(String val);
        public abstract void WriteInsertPriorsShortcut(String val);
        public abstract void WriteNewLineShortcut(String val);
        public abstract void WriteToggleEditorShortcut(String val);
        public abstract void WriteHyperlinkToLastBookmarkShortcut(String val);
        public abstract void WriteHyperlinkToLastPriorShortcut(String val);
        public abstract void WriteAppendFieldOptionShortcutType(String val);
        public abstract void WriteAppendFieldOptionShortcutModifier(String val);
        public abstract void WriteInsertProceduresShortcut(String val);
    }

    #endregion

    #region PageSetupConfiguration Class

    public abstract class PageSetupConfiguration : PageSetupConfigurationBase
    {
        /// <summary>
        /// Margins and paper size come first, then UseCFGMargins, which has no writer below.
        /// </summary>
        public PageSetupConfiguration(PageSetupConfigurationBase b)
            : base(b.MarginsTop, b.MarginsBottom, b.MarginsLeft, b.MarginsRight,
                   b.PaperWidth, b.PaperHeight, b.UseCFGMargins)
        {
        }


        public abstract void WriteMarginsTop(int val);
        public abstract void WriteMarginsBottom(int val);
        public abstract void WriteMarginsLeft(int val);
        public abstract void WriteMarginsRight(int val);

        public abstract void WritePaperWidth(int val);
        public abstract void WritePaperHeight(int val);
    }

    #endregion

    #region AlternativeCursorConfiguration Class

    /// <summary>
    /// The alternative cursor settings, built from their base.
    /// </summary>
    public abstract class AlternativeCursorConfiguration : AlternativeCursorConfigurationBase
    {
        /// <summary>
        /// Copies the enable flag, width and colour. No writers are declared, so changing them is
        /// left entirely to subclasses.
        /// </summary>
        public AlternativeCursorConfiguration(AlternativeCursorConfigurationBase b)
            : base(b.EnableCursor, b.CursorWidth, b.CursorColor)
        {
        }
    }

    #endregion

    #region CharactersMappingConfiguration Class

    /// <summary>
    /// Flag plus table; the table may be null, so check it before use even when replacement is off.
    /// </summary>
    public abstract class CharactersMappingConfiguration : CharactersMappingConfigurationBase
    {
        public CharactersMappingConfiguration(CharactersMappingConfigurationBase b)
            : base(b.EnableCharReplacement, b.CharMappingTable)
        {
        }
    }

    #endregion

    #region ExportConfiguration Class

    /// <summary>
    /// Declares only the copy constructor, so subclasses supply any way of changing export
    /// settings.
    /// </summary>
    public abstract class ExportConfiguration : ExportConfigurationBase
    {
        /// <summary>
        /// Passes 34 values by position. The PDF and RTF behaviour settings sit in parallel runs,
        /// so keep each one in its slot when editing.
        /// </summary>
        public ExportConfiguration(ExportConfigurationBase b)
            : base(b.TextTableColumnBlankPadding, b.TextTableColumnSuffix, b.EnablePDFExport, b.EnableRTFExport,
                   b.BoundKeyImages, b.PDFLinksBehaviour, b.PDFKeyImagesBehavior, b.PDFAnalysisBehavior,
                   b.PDFStructuredFieldsBehavior, b.RTFLinksBehaviour, b.RTFKeyImagesBehavior, b.RTFAnalysisBehavior,
                   b.RTFStructuredFieldsBehavior, b.HTMLKeyImagesBehavior, b.EnablePDFDigitalSignature, b.PDFDigitalSignatureCertificateFile,
                   b.PDFDigitalSignatureCertificatePassword, b.PDFDigitalSignatureTimeServerURL, b.AnalysisTableExportMode, b.VueMotionServerName,
                   b.VueMotionProtocol, b.AddNewLineSeparatorOnAddendum, b.ShowPrelimNotificationOnReviewedReport, b.ShowPrelimNotificationOnWetReadReport,
                   b.UseTextEncoding, b.EncodingCodePage, b.ExportStructuredFieldXml, b.AdditionalUrlParams,
                   b.ShowNotificationOnWetReadReport, b.ShowNotificationOnPrelimReport, b.ShowNotificationOnAddendumReport, b.ShowNotificationOnReviewedReport,
                   b.ShowNotificationOnApprovedReport, b.ShowNotificationOnFinalReport)
        {
        }

    }

    #endregion

	#region ColorCodingConfiguration

	/// <summary>
	/// Colour coding settings; each Write method persists one setting.
	/// </summary>
	public abstract class ColorCodingConfiguration : ColorCodingConfigurationBase
	{
		/// <summary>
		/// Copies the container, flags and colours in base-constructor order.
		/// NeutralBackgroundColor, NeutralTextColor and ExtendUndo, among others, have no writer
		/// below.
		/// </summary>
		public ColorCodingConfiguration(ColorCodingConfigurationBase b)
		    : base(b.ColorCodingContainer, b.ApplyColorCoding, b.NeutralBackgroundColor, b.NeutralTextColor,
		           b.AlwaysApplyNeutralColors, b.AlwaysRemoveColorsOnSign, b.ChangeBackgroundDuringRecord, b.RemoveColorsFromOtherUserDraft,
		           b.InverseSelectionBackgroundColor, b.RecordingBackgroundColor, b.ExtendUndo)
		{
		}


		public abstract void WriteApplyColorCoding(bool value);
		public abstract void WriteColorCodingContainer(ColorCodingContainer colorCodingContainer);
		public abstract void WriteChangeBackgroundDuringRecord(Boolean isChangeBackgroundDuringRecord);
		public abstract void WriteRecordingBackgroundColor(Color recordingBackgroundColor);
		/// <summary>
		/// Takes an enSelectionBackgroundColor mode rather than a Color.
		/// </summary>
		public abstract void WriteInverseSelectionBackgroundColor(enSelectionBackgroundColor selectionColorMode);
	}
	#endregion

	#region LinkedStudiesConfiguration Class

	public abstract class LinkedStudiesConfiguration : LinkedStudiesConfigurationBase
	{
		/// <summary>
		/// Copies the LinkedStudiesMaterTemplate header, body and footer, the single-study header
		/// and the related flags, in base-constructor order.
		/// </summary>
		public LinkedStudiesConfiguration(LinkedStudiesConfigurationBase b)
		    : base(b.LinkedStudiesMaterTemplateHeader, b.LinkedStudiesMaterTemplateBody, b.LinkedStudiesMaterTemplateFooter, b.LinkedStudiesForContextPane,
		           b.AddLinkedStudiesToMasterTemplateManually, b.IncludeCurrentProcedure, b.AlwaysInsertLinkedStudyNotification, b.SingleLinkedStudiesMaterTemplateHeader)
		{
		}

	}

	#endregion

	#region MasterTemplateTextLocationHelper

	/// <summary>
	/// Pairs a lower-case text form with a case-insensitive parse, so text produced by ToString
	/// reads back to the same TextLocationOption.
	/// </summary>
	public class MasterTemplateTextLocationHelper
	{
		/// <summary>
		/// Lower-cases the enum member name, so AboveBody becomes "abovebody". A value with no
		/// named member comes out as its number.
		/// </summary>
		public static string ToString(TextLocationOption addendumLocationOption)
		{
			return addendumLocationOption.ToString().ToLower();
		}

		/// <summary>
		/// Returns AboveBody for empty input without logging. For unparseable input it logs and
		/// still returns AboveBody, so callers cannot tell a bad string from an empty one by the
		/// result.
		/// </summary>
		public static TextLocationOption FromString(string s)
		{
			TextLocationOption ret = TextLocationOption.AboveBody;
			// Only the empty string skips parsing. Null is not equal to string.Empty, so it
			// reaches Enum.Parse, which throws, and the exception is caught below.
			if (string.Empty != s)
			{
				try
				{
					// ignoreCase is true, so "abovebody" and "AboveBody" both parse. A numeric
					// string such as "1" is accepted as that underlying value even if no member
					// has it.
					ret = (TextLocationOption)Enum.Parse(typeof(TextLocationOption), s, true);
				}
				catch (Exception e)
				{
					// The failing input is appended to the message, and ret keeps its AboveBody
					// default.
					Infra.Log.Error((Infra.PackageID)4890000, "AddendumLocationOption.FromString() cannot parse string: " + s, e);
				}
			}
			return ret;
		}
	}

	#endregion
}
