/*
 * Defines configuration holders for smart selection, speller, capitalization, formatting, MS Word,
 * scrolling and report fields. Each class derives from ConfigurationBase and takes all its values
 * through one constructor that copies each argument into a matching property. Nothing here reads,
 * parses or validates the values, so callers must pass complete and consistent settings. Most
 * setters are protected, so only derived classes can change a value after construction; a few
 * speller properties have public setters. Lists, dictionaries, sets and arrays are kept by
 * reference, so later changes made through the caller's own reference show through these objects.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using Infra;
using UTL2Lib;

namespace REPINFRA
{
	/// <summary>
	/// Holds six boolean options, all set once in the constructor below; the class adds no behavior
	/// beyond what ConfigurationBase provides.
	/// </summary>
	public class SmartSelectionConfigurationBase : ConfigurationBase
	{
		public bool KeepEndLine { get; protected set; }
		public bool OmitHalfField { get; protected set; }
		public bool SelectWordEdges { get; protected set; }
		public bool SelectWholeWordWhenDictationStarting { get; protected set; }
		public bool SelectWholeWordWhenDictationStartingOnlyWOSelection { get; protected set; }
		public bool PositionCaretBetweenWordsOnNextWordSelection { get; protected set; }


		/// <summary>
		/// Arguments map one-to-one, in order, onto the six properties; since all are bool,
		/// swapping two at a call site compiles without any warning.
		/// </summary>
		public SmartSelectionConfigurationBase(bool bKeepEndLine,
												bool bOmitHalfField,
												bool bSelectWordEdges,
												bool bSelectWholeWordWhenDictationStarting,
												bool bSelectWholeWordWhenDictationStartingOnlyWOSelection,
												bool bPositionCaretBetweenWordsOnNextWordSelection)
		{
			KeepEndLine = bKeepEndLine;
			OmitHalfField = bOmitHalfField;
			SelectWordEdges = bSelectWordEdges;
			SelectWholeWordWhenDictationStarting = bSelectWholeWordWhenDictationStarting;
			SelectWholeWordWhenDictationStartingOnlyWOSelection = bSelectWholeWordWhenDictationStartingOnlyWOSelection;
			PositionCaretBetweenWordsOnNextWordSelection = bPositionCaretBetweenWordsOnNextWordSelection;

		}
	}

	/// <summary>
	/// Speller settings in two groups: general options, then HsSpell options for dictionaries,
	/// timers and the grammar disclaimer.
	/// </summary>
	public class SpellerConfigurationBase : ConfigurationBase
	{
		//Generic
		public string UserDictionaryFileName { get; protected set; }
		public string SystemDictionaryFileName { get; protected set; }
		public string LanguageCode { get; protected set; }
		public bool EnableSpeller { get; protected set; }
		/// <summary>
		/// ShowSuggestions and CheckIncorrectWords have public setters, unlike the general options
		/// around them, so any holder of this object can change them after construction.
		/// </summary>
		public bool ShowSuggestions { get; set; }
		public bool CheckIncorrectWords { get; set; }
		public bool RunBeforeSign { get; protected set; }
		public bool RunBeforeSpecificTransitions { get; protected set; }
		/// <summary>
		/// The set is stored exactly as passed, not copied, and may be null because the constructor
		/// checks nothing.
		/// </summary>
		public ISet<TransitionID> RequiredTransitionsSet { get; protected set; }

		//HsSpell 
		public string DictionaryPath { get; protected set; }
		public List<string> OpenOfficeDictionaries { get; protected set; }
		public List<string> CustomUserDictionaries { get; protected set; }
		public string MedicalSuffix { get; protected set; }
		public string IgnoreCaseOptions { get; protected set; }
		public string IgnoreWordOptions { get; protected set; }
		public enDictionaryOption DictionaryOption { get; protected set; }
		public string DictionaryName { get; protected set; }
		public int SuggestionsMaxNumber { get; protected set; }
		/// <summary>
		/// UserDictionaryData and SystemDictionaryData are typed object with public setters, so
		/// whoever assigns them decides their content type; OptionsData is also object, but only
		/// derived classes can reset it.
		/// </summary>
		public object UserDictionaryData { get; set; }
		public int GrammarCheckerTimerInterval { get; protected set; }
		public object SystemDictionaryData { get; set; }
		public object OptionsData { get; protected set; }
		public string OptionsFileName { get; protected set; }
		public bool ShowGrammerCheckerDisclaimer { get; protected set; }
		public bool GrammerDisclaimerWasShown { get; protected set; }
		public string GrammerDisclaimerText { get; protected set; }
		public bool BackgroudSpellChecker { get; protected set; }
		public int BackgroundSpellerDueTime { get; protected set; }
		public int BackgroundSpellerTimerInterval { get; protected set; }
		public string SpellCheckerDataPath { get; protected set; }

		/// <summary>
		/// Thirty parameters assigned by position; many neighbors share a type (string, int, bool),
		/// so an argument in the wrong slot compiles unnoticed. The assignments below follow a
		/// different order than the parameters, which has no effect because each assignment stands
		/// alone.
		/// </summary>
		public SpellerConfigurationBase(string sLanguageCode,
										string sUserDictionaryFileName,
										bool bEnableSpeller,
										bool bShowSuggestions,
										bool bCheckIncorrectWords,
										bool bRunBeforeSign,
										bool bRunBeforeSpecificTransitions,
										ISet<TransitionID> iRequiredTransitionsSet,
										string sDictionaryPath,
										List<string> lOpenOfficeDictionaries,
										List<string> lCustomUserDictionaries,
										string sMedicalSuffix,
										string sIgnoreCaseOptions,
										string sIgnoreWordOptions,
										enDictionaryOption eDictionaryOption,
										string sDictionaryName,
										int iSuggestionsMaxNumber,
										object oUserDictionaryData,
										object oSystemDictionaryData,
										object oOptionsData,
										string sSystemDictionaryFileName,
										string sOptionsFileName,
										int iGrammarCheckerTimerInterval,
										bool bShowGrammerCheckerDisclaimer,
										bool bGrammerDisclaimerWasShown,
										string sGrammerDisclaimerText,
										bool bBackgroudSpellChecker,
										int backgroundSpellerDueTime,
										int backgroundSpellerTimerInterval,
										string sSpellCheckerFilesPath)
		{
			LanguageCode = sLanguageCode;
			UserDictionaryFileName = sUserDictionaryFileName;
			EnableSpeller = bEnableSpeller;
			ShowSuggestions = bShowSuggestions;
			CheckIncorrectWords = bCheckIncorrectWords;
			RunBeforeSign = bRunBeforeSign;
			RunBeforeSpecificTransitions = bRunBeforeSpecificTransitions;
			RequiredTransitionsSet = iRequiredTransitionsSet;
			DictionaryPath = sDictionaryPath;
			OpenOfficeDictionaries = lOpenOfficeDictionaries;
			CustomUserDictionaries = lCustomUserDictionaries;
			MedicalSuffix = sMedicalSuffix;
			IgnoreCaseOptions = sIgnoreCaseOptions;
			IgnoreWordOptions = sIgnoreWordOptions;
			DictionaryOption = eDictionaryOption;
			DictionaryName = sDictionaryName;
			SuggestionsMaxNumber = iSuggestionsMaxNumber;
			UserDictionaryData = oUserDictionaryData;
			GrammarCheckerTimerInterval = iGrammarCheckerTimerInterval;
			SystemDictionaryData = oSystemDictionaryData;
			SystemDictionaryFileName = sSystemDictionaryFileName;
			OptionsData = oOptionsData;
			OptionsFileName = sOptionsFileName;
			ShowGrammerCheckerDisclaimer = bShowGrammerCheckerDisclaimer;
			GrammerDisclaimerWasShown = bGrammerDisclaimerWasShown;
			GrammerDisclaimerText = sGrammerDisclaimerText;
			BackgroudSpellChecker = bBackgroudSpellChecker;
			BackgroundSpellerDueTime = backgroundSpellerDueTime;
			BackgroundSpellerTimerInterval = backgroundSpellerTimerInterval;
			// The last parameter, sSpellCheckerFilesPath, ends up in SpellCheckerDataPath; the
			// names differ, so trace the value by this pairing.
			SpellCheckerDataPath = sSpellCheckerFilesPath;
		}
	}

	/// <summary>
	/// Character and word lists for capitalization; every collection is stored by reference, and
	/// none is checked for null or duplicates.
	/// </summary>
	public class CapitalizationConfigurationBase : ConfigurationBase
	{
		public bool IsCapitalizationEnabled { get; protected set; }

		/// <summary>
		/// PostWordAllowedChars is the only property in this class marked NonCFGPrintable, while
		/// ToString below passes the whole instance to ComponentInfra.PropertiesToString.
		/// </summary>
		[NonCFGPrintable]
		public Dictionary<char, char> PostWordAllowedChars { get; protected set; }
		public List<char> AdditionalInWordChars { get; protected set; }
		public List<char> EndSentence { get; protected set; }
		public List<char> EndLine { get; protected set; }

		public List<char> PostEndLineAllowedChars { get; protected set; }
		public List<char> PostEndLineMustChars { get; protected set; }

		public List<char> PostEndSentenceAllowedChars { get; protected set; }
		public List<char> PostEndSentenceMustChars { get; protected set; }

		public List<string> CapitalaizedWords { get; protected set; }
		/// <summary>
		/// Arguments pair with properties by position: the sixth becomes PostEndLineAllowedChars
		/// and the seventh PostEndLineMustChars; both are List&lt;char&gt;, so swapping them
		/// compiles.
		/// </summary>
		public CapitalizationConfigurationBase(bool bIsCapitalizationEnabled, Dictionary<char, char> dPostWordAllowedChars,
												List<char> lAdditionalInWordChars,
												List<char> lEndSentence,
												List<char> lEndLine,
												List<char> lPostEndLineAllowedChars,
												List<char> lPostEndLineMustChars,
												List<char> lPostEndSentenceAllowedChars,
												List<char> lPostEndSentenceMustChars,
												List<string> lCapitalaizedWords)
		{
			IsCapitalizationEnabled = bIsCapitalizationEnabled;			
			PostWordAllowedChars = dPostWordAllowedChars;
			AdditionalInWordChars = lAdditionalInWordChars;
			EndSentence = lEndSentence;
			EndLine = lEndLine;
			CapitalaizedWords = lCapitalaizedWords;
			PostEndLineMustChars = lPostEndLineMustChars;
			PostEndLineAllowedChars = lPostEndLineAllowedChars;
			PostEndSentenceMustChars = lPostEndSentenceMustChars;
			PostEndSentenceAllowedChars = lPostEndSentenceAllowedChars;
		}
		/// <summary>
		/// The text comes entirely from ComponentInfra.PropertiesToString applied to this instance;
		/// the class adds no formatting of its own.
		/// </summary>
		public override string ToString()
		{
			return ComponentInfra.PropertiesToString(this);
		}
	}

	/// <summary>
	/// Font, zoom, color and list settings. Minimum, maximum and default sizes and zooms are stored
	/// exactly as given with no range check, so min 8, max 72 and default 100 are kept unchanged;
	/// keeping the default within range is the caller's job.
	/// </summary>
	public class FormatterConfigurationBase : ConfigurationBase
	{
		public int MinFontSize { get; protected set; }
		public int MaxFontSize { get; protected set; }
		public int DefaultFontSize { get; protected set; }
		public int TemplateAutotextFontSize { get; protected set; }
		public int MinZoom { get; protected set; }
		public int MaxZoom { get; protected set; }
		public int DefaultZoom { get; protected set; }
		public bool ShowWhiteSpaceCharacters { get; protected set; }
		/// <summary>
		/// System.Drawing.Color is a struct, so each color property holds its own copy of the value
		/// passed in.
		/// </summary>
		public System.Drawing.Color HighLightColor { get; protected set; }
		public System.Drawing.Color PenColor { get; protected set; }
		public System.Drawing.Color ForeColor { get; protected set; }
		public System.Drawing.Color BackColor { get; protected set; }
		public System.Drawing.Color HyperlinkColor { get; protected set; }
		public string DefaultFont { get; protected set; }

		public string TextPrecursorInList { get; protected set; }
		public bool WritingDirectionLeftToRight { get; protected set; }
		public bool GoToEndOfParagraphBeforeNextListItem { get; protected set; }
		public bool NextBulletAppliesNumberList { get; protected set; }

		/// <summary>
		/// Eighteen parameters; the first seven are all int, so a font size swapped with a zoom
		/// value compiles silently.
		/// </summary>
		public FormatterConfigurationBase(int iMinFontSize,
											int iMaxFontSize,
											int iDefaultFontSize,
											int iTemplateAutotextFontSize,
											int iMinZoom,
											int iMaxZoom,
											int iDefaultZoom,
											bool bShowWhiteSpaceCharacters,
											System.Drawing.Color cHighLightColor,
											System.Drawing.Color cPenColor,
											System.Drawing.Color cForeColor,
											System.Drawing.Color cBackColor,
											System.Drawing.Color cHyperlinkColor,
											string sDefaultFont,
											string sTextPrecursorInList,
											bool bWritingDirectionLeftToRight,
											bool bGoToEndOfParagraphBeforeNextListItem,
											bool bNextBulletAppliesNumberList)
		{
			MinFontSize = iMinFontSize;
			MaxFontSize = iMaxFontSize;
			DefaultFontSize = iDefaultFontSize;
			TemplateAutotextFontSize = iTemplateAutotextFontSize;
			MinZoom = iMinZoom;
			MaxZoom = iMaxZoom;
			DefaultZoom = iDefaultZoom;
			ShowWhiteSpaceCharacters = bShowWhiteSpaceCharacters;
			HighLightColor = cHighLightColor;
			PenColor = cPenColor;
			ForeColor = cForeColor;
			BackColor = cBackColor;
			HyperlinkColor = cHyperlinkColor;
			DefaultFont = sDefaultFont;
			TextPrecursorInList = sTextPrecursorInList;
			WritingDirectionLeftToRight = bWritingDirectionLeftToRight;
			GoToEndOfParagraphBeforeNextListItem = bGoToEndOfParagraphBeforeNextListItem;
			NextBulletAppliesNumberList = bNextBulletAppliesNumberList;
		}


		/// <summary>
		/// Same delegation as the capitalization class: ComponentInfra.PropertiesToString renders
		/// this instance.
		/// </summary>
		public override string ToString()
		{
			return ComponentInfra.PropertiesToString(this);
		}

	}

	/// <summary>
	/// Four MS Word values kept as given; nothing restricts the opacity double to any range here.
	/// </summary>
	public class MSWordConfigurationBase : ConfigurationBase
	{
		//MS Word
		public double ProtectionFormOpacity { get; protected set; }
		public bool ShouldRestoreSpellingCheck { get; protected set; }
		public bool ShouldDisableSpellingCheck { get; protected set; }
		public int AllocateFramersCount { get; protected set; }

		public MSWordConfigurationBase(double dProtectionFormOpacity,
										bool bShouldRestoreSpellingCheck,
										bool bShouldDisableSpellingCheck,
										int iAllocateFramersCount)
		{
			ProtectionFormOpacity = dProtectionFormOpacity;
			ShouldRestoreSpellingCheck = bShouldRestoreSpellingCheck;
			ShouldDisableSpellingCheck = bShouldDisableSpellingCheck;
			AllocateFramersCount = iAllocateFramersCount;
		}
	}

	public class ScrollConfigurationBase : ConfigurationBase
	{
		//Initial 
		public bool ScrollInitialField { get; protected set; }

		//AutoScroll, ForwardTab, BackwardTab
		public ScrollToFieldType ScrollToType { get; protected set; }
		/// <summary>
		/// Stored as any int, including zero or negative; no check happens here.
		/// </summary>
		public int LinesToJumpInAutoScroll { get; protected set; }
		public ScrollConfigurationBase(bool bScrollInitialField, ScrollToFieldType eScrollToType, int iLinesToJumpInAutoScroll)
		{
			ScrollInitialField = bScrollInitialField;
			ScrollToType = eScrollToType;
			LinesToJumpInAutoScroll = iLinesToJumpInAutoScroll;
		}
	}

	/// <summary>
	/// Report field settings: mandatory checks, delimiters for fields and replace tags, prior-study
	/// text pieces, and options for automatic insertion of priors and procedures. Only the two
	/// Formatter properties compute anything; every other property is a stored constructor
	/// argument.
	/// </summary>
	public class FieldConfigurationBase : ConfigurationBase
	{
		public bool CheckMandatoryTextFields { get; protected set; }
		public bool ShouldStoreImpressionSection { get; protected set; }
		public int NumberOfTagReplacementRecursions { get; protected set; }

		public string LeftFieldDelimiter { get; protected set; }
		public string RightFieldDelimiter { get; protected set; }
		public string DefaultLeftFieldDelimiter { get; protected set; }
		public string DefaultRightFieldDelimiter { get; protected set; }

		/// <summary>
		/// Built on each read from the current delimiters, custom left first, then default. With
		/// LeftFieldDelimiter "&lt;" and DefaultLeftFieldDelimiter "[" it returns "&lt;[";
		/// string.Format writes a null argument as empty text, so with only "[" set it returns "[".
		/// </summary>
		public string LeftFieldFormatter { get { return string.Format("{0}{1}", LeftFieldDelimiter, DefaultLeftFieldDelimiter); } }
		/// <summary>
		/// The right side mirrors that order, default first, then custom:
		/// DefaultRightFieldDelimiter "]" and RightFieldDelimiter "&gt;" give "]&gt;", so a field
		/// wraps as "&lt;[name]&gt;".
		/// </summary>
		public string RightFieldFormatter { get { return string.Format("{0}{1}", DefaultRightFieldDelimiter, RightFieldDelimiter); } }

		public string ReplaceTagLeftDelimiter { get; protected set; }
		public string ReplaceTagRightDelimiter { get; protected set; }
		public string ReplaceInnerTagLeftDelimiter { get; protected set; }
		public string ReplaceInnerTagRightDelimiter { get; protected set; }
		public string ReplaceTagLeftReadOnlyDelimiter { get; protected set; }
		public string ReplaceTagRightReadOnlyDelimiter { get; protected set; }
		public string ReplaceTagLeftHyperlinkDelimiter { get; protected set; }
		public string ReplaceTagRightHyperlinkDelimiter { get; protected set; }

		public string ImpressionSectionIdentifier { get; protected set; }
		public string AdditionalMandatorySections { get; protected set; }
		public string PrefixText { get; protected set; }
		public string SuffixText { get; protected set; }
		public string PriorStudyPrefixText { get; protected set; }
		public string PriorStudySuffixText { get; protected set; }
		public string PriorStudySeperatorText { get; protected set; }
		public string PriorStudyText { get; protected set; }
		public bool PriorStudiesOrder { get; protected set; }
		public bool AdditionalMandatorySectionsCaseSensitive { get; protected set; }

		public FieldOption FieldOption { get; protected set; }
		public string HyperlinkSearchPattern { get; protected set; }
		public bool CheckBracketsLegality { get; protected set; }

		/// <summary>
		/// Kept as one raw string, not a parsed list.
		/// </summary>
		public string ExcludeInsertPriorsByModality { get; protected set; }

		public bool ExcludeInsertPriorsWithSR { get; protected set; }

		/// <summary>
		/// Filled from the constructor parameter bEnableAutomaticCopyPriors; the names differ, so
		/// match the two by this pairing rather than by name.
		/// </summary>
		public bool EnableAutomaticInsertPriors { get; protected set; }
		public bool EnableAutomaticInsertProcedures { get; protected set; }


		public bool DisableAutomaticInsertPriorsWhenReportExists { get; protected set; }

		// BF: 13/8/2009, PrioBug 20449, BTS 94173 - Populate "Prior Studies" field in Western Style.
		public DefaultFieldValue PriorsFieldDefaultValueType { get; protected set; }

		public string PriorsFieldDefaultValueCostumText { get; protected set; }

		/// <summary>
		/// Both indication arrays are stored by reference as passed, so they may be null or shared
		/// with the caller.
		/// </summary>
		public string[] PriorTextFieldTextIndications { get; protected set; }
        public string[] ProcedureTextFieldTextIndications { get; protected set; }

        public bool AutoTextSelectFirstField { get; protected set; }

		/// <summary>
		/// Thirty-eight parameters assigned by position. Parameters four through twenty-three are
		/// twenty strings in a row, so a swapped pair compiles unnoticed; the four field delimiters
		/// use a c prefix although they are strings.
		/// </summary>
		public FieldConfigurationBase(bool bCheckMandatoryTextFields,
										bool bShouldStoreImpressionSection,
										int iNumberOfTagReplacementRecursions,
										string cLeftFieldDelimiter,
										string cRightFieldDelimiter,
										string cDefaultLeftFieldDelimiter,
										string cDefaultRightFieldDelimiter,
										string sReplaceTagLeftDelimiter,
										string sReplaceTagRightDelimiter,
										string sReplaceInnerTagLeftDelimiter,
										string sReplaceInnerTagRightDelimiter,
										string sReplaceTagLeftReadOnlyDelimiter,
										string sReplaceTagRightReadOnlyDelimiter,
										string sReplaceTagLeftHyperlinkDelimiter,
										string sReplaceTagRightHyperlinkDelimiter,
										string sImpressionSectionIdentifier,
										string sAdditionalMandatorySections,
										string sPrefixText,
										string sSuffixText,
										string sPriorStudyPrefixText,
										string sPriorStudySuffixText,
										string sPriorStudySeperatorText,
										string sPriorStudyText,
										bool bPriorStudiesOrder,
										bool bAdditionalMandatorySectionsCaseSensitive,
										FieldOption eFieldOption,
										string sHyperlinkSearchPattern,
										bool bCheckBracketsLegality,
										string sExcludeInsertPriorsByModality,
										bool bExcludeInsertPriorsWithSR,
										bool bEnableAutomaticCopyPriors,
										bool bEnableAutomaticInsertProcedures,
										bool bDisableAutomaticInsertPriorsWhenReportExists,
										DefaultFieldValue ePriorsFieldDefaultValue,
										string sPriorsFieldDefaultValueCostumText,
										string[] priorTextFieldTextIndications,
                                        string[] procedureTextFieldTextIndications,
                                        bool bAutoTextSelectFirstField)
		{
			CheckMandatoryTextFields = bCheckMandatoryTextFields;
			ShouldStoreImpressionSection = bShouldStoreImpressionSection;
			// Accepts any int, including zero or negative; no limit is applied here.
			NumberOfTagReplacementRecursions = iNumberOfTagReplacementRecursions;
			LeftFieldDelimiter = cLeftFieldDelimiter;
			RightFieldDelimiter = cRightFieldDelimiter;
			DefaultLeftFieldDelimiter = cDefaultLeftFieldDelimiter;
			DefaultRightFieldDelimiter = cDefaultRightFieldDelimiter;
			ReplaceTagLeftDelimiter = sReplaceTagLeftDelimiter;
			ReplaceTagRightDelimiter = sReplaceTagRightDelimiter;
			ReplaceInnerTagLeftDelimiter = sReplaceInnerTagLeftDelimiter;
			ReplaceInnerTagRightDelimiter = sReplaceInnerTagRightDelimiter;
			ReplaceTagLeftReadOnlyDelimiter = sReplaceTagLeftReadOnlyDelimiter;
			ReplaceTagRightReadOnlyDelimiter = sReplaceTagRightReadOnlyDelimiter;
			ReplaceTagLeftHyperlinkDelimiter = sReplaceTagLeftHyperlinkDelimiter;
			ReplaceTagRightHyperlinkDelimiter = sReplaceTagRightHyperlinkDelimiter;
			ImpressionSectionIdentifier = sImpressionSectionIdentifier;
			AdditionalMandatorySections = sAdditionalMandatorySections;
			PrefixText = sPrefixText;
			SuffixText = sSuffixText;
			PriorStudyPrefixText = sPriorStudyPrefixText;
			PriorStudySuffixText = sPriorStudySuffixText;
			PriorStudySeperatorText = sPriorStudySeperatorText;
			PriorStudyText = sPriorStudyText;
			PriorStudiesOrder = bPriorStudiesOrder;
			AdditionalMandatorySectionsCaseSensitive = bAdditionalMandatorySectionsCaseSensitive;
			FieldOption = eFieldOption;
			HyperlinkSearchPattern = sHyperlinkSearchPattern;
			CheckBracketsLegality = bCheckBracketsLegality;
			ExcludeInsertPriorsByModality = sExcludeInsertPriorsByModality;
			ExcludeInsertPriorsWithSR = bExcludeInsertPriorsWithSR;
			EnableAutomaticInsertPriors = bEnableAutomaticCopyPriors;
			EnableAutomaticInsertProcedures = bEnableAutomaticInsertProcedures;
			DisableAutomaticInsertPriorsWhenReportExists = bDisableAutomaticInsertPriorsWhenReportExists;
			PriorsFieldDefaultValueType = ePriorsFieldDefaultValue;
			PriorsFieldDefaultValueCostumText = sPriorsFieldDefaultValueCostumText;
			PriorTextFieldTextIndications = priorTextFieldTextIndications;
			ProcedureTextFieldTextIndications = procedureTextFieldTextIndications;
			AutoTextSelectFirstField = bAutoTextSelectFirstField;

        }
	}	
}
