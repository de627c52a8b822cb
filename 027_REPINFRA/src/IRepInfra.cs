using System;
using System.Drawing;

namespace REPINFRA
{
    #region DictationConfiguration Class

    /// <summary>
    /// Holds dictation settings in memory; each abstract Write method persists one setting, while
    /// the matching property setter only changes the in-memory copy.
    /// </summary>
    public abstract class DictationConfiguration
    {
        private bool m_bSynchronousPlayback;
        private bool m_bAcousticFeedback;
        private bool m_bEnableAutoPunctuation;
        private VoiceProfileOfflineSyncMode m_enOfflineSyncMode;
        /// <summary>
        /// Two slots indexed by Convert.ToInt32(bIsStreaming), so index 0 is the non-streaming
        /// value and index 1 the streaming value; the array must hold at least two entries.
        /// </summary>
        private bool[] m_bSyncOnLogin;
        /// <summary>
        /// Indexed like m_bSyncOnLogin: slot 0 for non-streaming, slot 1 for streaming.
        /// </summary>
        private int[] m_iSynchronizationMinInterval;
        private string m_sContext;
        private int m_iLanguageId;
        private RecordingMode m_enRecordingMode;
        private int m_iAutoBackspaceInterval;
        private enMicrophoneType m_enMicrophoneType;
        private enMicrophoneType m_enFootPedalType;
        private enMicrophoneType m_enDictationMicrophoneType;

        public abstract void WriteSynchronousPlayback(bool val);
        public abstract void WriteAcousticFeedback(bool val);
        public abstract void WriteEnableAutoPunctuation(bool val);
        public abstract void WriteOfflineSyncMode(VoiceProfileOfflineSyncMode val);
        public abstract void WriteSyncOnLogin(bool bIsStreaming, bool val);
        public abstract void WriteSyncMinInterval(bool bIsStreaming, int val);
        public abstract void WriteConText(string val);
        public abstract void WriteLanguageID(int val);
        public abstract void WriteRecordingMode(RecordingMode val);
        public abstract void WriteAutoBackspaceInterval(int val);
        public abstract void WriteMicrophoneType(enMicrophoneType val);
        public abstract void WriteFootPedalType(enMicrophoneType val);
        public abstract void WriteDictationMicrophoneType(enMicrophoneType val);

        /// <summary>
        /// The arrays are stored by reference, so later Set calls write into the caller's arrays;
        /// both need length two or the getters throw IndexOutOfRangeException.
        /// </summary>
        public DictationConfiguration(bool bSynchronousPlayback, bool bAcousticFeedback, bool bEnableAutoPunctuation,
                                      VoiceProfileOfflineSyncMode enOfflineSyncMode, bool[] bSyncOnLogin,
                                      int[] iSynchronizationMinInterval, string sContext, int iLanguageId,
                                      RecordingMode enRecordingMode, int iAutoBackspaceInterval, enMicrophoneType microphone_type, 
                                      enMicrophoneType foot_pedal_type, enMicrophoneType dictation_pedal_type)
        {
            m_bSynchronousPlayback = bSynchronousPlayback;
            m_bAcousticFeedback = bAcousticFeedback;
            m_bEnableAutoPunctuation = bEnableAutoPunctuation;
            m_enOfflineSyncMode = enOfflineSyncMode;
            m_bSyncOnLogin = bSyncOnLogin;
            m_iSynchronizationMinInterval = iSynchronizationMinInterval;
            m_sContext = sContext;
            m_iLanguageId = iLanguageId;
            m_enRecordingMode = enRecordingMode;
            m_iAutoBackspaceInterval = iAutoBackspaceInterval;

            m_enMicrophoneType = microphone_type;
            m_enFootPedalType = foot_pedal_type;
            // The parameter named dictation_pedal_type feeds the dictation microphone type, not
            // the foot pedal.
            m_enDictationMicrophoneType = dictation_pedal_type;
        }

        public bool SynchronousPlayback
        {
            get
            {
                return m_bSynchronousPlayback;
            }
            set
            {
                m_bSynchronousPlayback = value;
            }
        }

        public bool AcousticFeedback
        {
            get
            {
                return m_bAcousticFeedback;
            }
            set
            {
                m_bAcousticFeedback = value;
            }
        }

        public bool EnableAutoPunctuation
        {
            get
            {
                return m_bEnableAutoPunctuation;
            }
            set
            {
                m_bEnableAutoPunctuation = value;
            }
        }

        public VoiceProfileOfflineSyncMode OfflineSyncMode
        {
            get
            {
                return m_enOfflineSyncMode;
            }
            set
            {
                m_enOfflineSyncMode = value;
            }
        }

        /// <summary>
        /// false reads slot 0 and true reads slot 1; a null array throws NullReferenceException.
        /// </summary>
        public bool GetSyncOnLogin(bool bIsStreaming)
        {
            return m_bSyncOnLogin[Convert.ToInt32(bIsStreaming)];
        }

        /// <summary>
        /// Changes only the in-memory value; persisting it takes WriteSyncOnLogin.
        /// </summary>
        public void SetSyncOnLogin(bool bIsStreaming, bool val)
        {
            m_bSyncOnLogin[Convert.ToInt32(bIsStreaming)] = val;
        }

        /// <summary>
        /// Same slot rule as GetSyncOnLogin: false is index 0, true is index 1.
        /// </summary>
        public int GetSyncMinInterval(bool bIsStreaming)
        {
            return m_iSynchronizationMinInterval[Convert.ToInt32(bIsStreaming)];
        }

        /// <summary>
        /// Changes only the in-memory value; persisting it takes WriteSyncMinInterval.
        /// </summary>
        public void SetSyncMinInterval(bool bIsStreaming, int val)
        {
            m_iSynchronizationMinInterval[Convert.ToInt32(bIsStreaming)] = val;
        }

        public string ConText
        {
            get
            {
                return m_sContext;
            }
            set
            {
                m_sContext = value;
            }
        }

        public int LanguageID
        {
            get
            {
                return m_iLanguageId;
            }
            set
            {
                m_iLanguageId = value;
            }
        }

        public RecordingMode RecordingMode
        {
            get
            {
                return m_enRecordingMode;
            }
            set
            {
                m_enRecordingMode = value;
            }
        }

        public int AutoBackspaceInterval
        {
            get
            {
                return m_iAutoBackspaceInterval;
            }
            set
            {
                m_iAutoBackspaceInterval = value;
            }
        }

        public enMicrophoneType MicrophoneType
        {
            get
            {
                return m_enMicrophoneType;
            }
            set
            {
                m_enMicrophoneType = value;
            }
        }

        public enMicrophoneType FootPedalType
        {
            get
            {
                return m_enFootPedalType;
            }
            set
            {
                m_enFootPedalType = value;
            }
        }

        public enMicrophoneType DictationMicrophoneType
        {
            get
            {
                return m_enDictationMicrophoneType;
            }
            set
            {
                m_enDictationMicrophoneType = value;
            }
        }
    }

    #endregion

    #region ObjectInsertionConfiguration Class

    /// <summary>
    /// Image insertion settings kept in memory; derived classes persist each one through the
    /// matching Write method.
    /// </summary>
    public abstract class ObjectInsertionConfiguration
    {
        private ObjectInsertionPoint m_DefaultObjectInsertionPoint;
        /// <summary>
        /// Kept as a string; this class does not parse it as a colour.
        /// </summary>
        private string m_PlaceHolderImageColor;
        private bool m_bUseSimplifiedImagelayout;
        private bool m_bUsePlaceHolderImages;
        private bool m_bSupportAsymmetricImageLayout;

        public abstract void WriteDefaultObjectInsertionPoint(ObjectInsertionPoint val);
        public abstract void WritePlaceHolderImageColor(string val);
        public abstract void WriteUseSimplifiedImageLayout(bool val);
        public abstract void WriteUsePlaceHolderImages(bool val);
        public abstract void WriteSupportAsymmetricImageLayout(bool val);

        public ObjectInsertionConfiguration(ObjectInsertionPoint defaultObjectInsertionPoint,
                                            string placeHolderImageColor, bool bUseSimplifiedImageLayout,
                                            bool bUsePlaceHolderImages, bool bSupportAsymmetricImageLayout)
        {
            m_DefaultObjectInsertionPoint = defaultObjectInsertionPoint;
            m_PlaceHolderImageColor = placeHolderImageColor;
            m_bUseSimplifiedImagelayout = bUseSimplifiedImageLayout;
            m_bUsePlaceHolderImages = bUsePlaceHolderImages;
            m_bSupportAsymmetricImageLayout = bSupportAsymmetricImageLayout;
        }

        public ObjectInsertionPoint DefaultObjectInsertionPoint
        {
            get
            {
                return m_DefaultObjectInsertionPoint;
            }
            set
            {
                m_DefaultObjectInsertionPoint = value;
            }
        }

        public string PlaceHolderImageColor
        {
            get
            {
                return m_PlaceHolderImageColor;
            }
            set
            {
                m_PlaceHolderImageColor = value;
            }
        }

        public bool UseSimplifiedImageLayout
        {
            get
            {
                return m_bUseSimplifiedImagelayout;
            }
            set
            {
                m_bUseSimplifiedImagelayout = value;
            }
        }

        public bool UsePlaceHolderImages
        {
            get
            {
                return m_bUsePlaceHolderImages;
            }
            set
            {
                m_bUsePlaceHolderImages = value;
            }
        }

        public bool SupportAsymmetricImageLayout
        {
            get
            {
                return m_bSupportAsymmetricImageLayout;
            }
            set
            {
                m_bSupportAsymmetricImageLayout = value;
            }
        }
    }

    #endregion

    #region KeyboardShortcutsConfiguration Class

    /// <summary>
    /// Next and previous field shortcuts, plus the lists of allowed choices for each.
    /// </summary>
    public abstract class KeyboardShortcutsConfiguration
    {
        private string m_NextFieldShortcut;
        private string m_PreviousFieldShortcut;
        private string[] m_NextFieldPossibleShortcuts;
        private string[] m_PreviousFieldPossibleShortcuts;

        public abstract void WriteNextFieldShortcut(string val);
        public abstract void WritePreviousFieldShortcut(string val);

        public KeyboardShortcutsConfiguration(string nextFieldShortcut, string previousFieldShortcut, 
                                              string[] nextFieldPossibleShortcuts, 
                                              string[] previousFieldPossibleShortcuts)
        {
            m_NextFieldShortcut = nextFieldShortcut;
            m_PreviousFieldShortcut = previousFieldShortcut;
            m_NextFieldPossibleShortcuts = nextFieldPossibleShortcuts;
            m_PreviousFieldPossibleShortcuts = previousFieldPossibleShortcuts;
        }

        public string NextFieldShortcut
        {
            get
            {
                return m_NextFieldShortcut;
            }
            set
            {
                // The comparison only skips assigning an equal value; nothing else happens on
                // change.
                if(m_NextFieldShortcut != value)
                {
                    m_NextFieldShortcut = value;
                }
            }
        }

        public string PreviousFieldShortcut
        {
            get
            {
                return m_PreviousFieldShortcut;
            }
            set
            {
                if(m_PreviousFieldShortcut != value)
                {
                    m_PreviousFieldShortcut = value;
                }
            }
        }

        /// <summary>
        /// Returns the stored array itself, so callers can change its entries; there is no setter.
        /// </summary>
        public string[] NextFieldPossibleShortcuts
        {
            get
            {
                return m_NextFieldPossibleShortcuts;
            }
        }

        public string[] PreviousFieldPossibleShortcuts
        {
            get
            {
                return m_PreviousFieldPossibleShortcuts;
            }
        }
    }

    #endregion

    #region PageSetupConfiguration Class

    /// <summary>
    /// Page margins and paper size as plain integers; this class does no range or consistency
    /// checks between margins and paper size.
    /// </summary>
    public abstract class PageSetupConfiguration
    {
        private int m_iMarginsTop;
        private int m_iMarginsBottom;
        private int m_iMarginsLeft;
        private int m_iMarginsRight;

        private int m_iPaperWidth;
        private int m_iPaperHeight;

        public abstract void WriteMarginsTop(int val);
        public abstract void WriteMarginsBottom(int val);
        public abstract void WriteMarginsLeft(int val);
        public abstract void WriteMarginsRight(int val);

        public abstract void WritePaperWidth(int val);
        public abstract void WritePaperHeight(int val);

        public PageSetupConfiguration(int iMarginsTop, int iMarginsBottom, int iMarginsLeft, int iMarginsRight, 
                                      int iPaperWidth, int iPaperHeight)
        {
            m_iMarginsTop = iMarginsTop;
            m_iMarginsBottom = iMarginsBottom;
            m_iMarginsLeft = iMarginsLeft;
            m_iMarginsRight = iMarginsRight;
            
            m_iPaperWidth = iPaperWidth;
            m_iPaperHeight = iPaperHeight;
        }

        public int MarginsTop
        {
            get
            {
                return m_iMarginsTop;
            }
            set
            {
                // Equal values are skipped; no change notification follows an assignment.
                if(m_iMarginsTop != value)
                {
                    m_iMarginsTop = value;
                }
            }
        }

        public int MarginsBottom
        {
            get
            {
                return m_iMarginsBottom;
            }
            set
            {
                if(m_iMarginsBottom != value)
                {
                    m_iMarginsBottom = value;
                }
            }
        }

        public int MarginsLeft
        {
            get
            {
                return m_iMarginsLeft;
            }
            set
            {
                if(m_iMarginsLeft != value)
                {
                    m_iMarginsLeft = value;
                }
            }
        }

        public int MarginsRight
        {
            get
            {
                return m_iMarginsRight;
            }
            set
            {
                if(m_iMarginsRight != value)
                {
                    m_iMarginsRight = value;
                }
            }
        }

        public int PaperWidth
        {
            get
            {
                return m_iPaperWidth;
            }
            set
            {
                if(m_iPaperWidth != value)
                {
                    m_iPaperWidth = value;
                }
            }
        }

        public int PaperHeight
        {
            get
            {
                return m_iPaperHeight;
            }
            set
            {
                if(m_iPaperHeight != value)
                {
                    m_iPaperHeight = value;
                }
            }
        }
    }

    #endregion

    #region AlternativeCursorConfiguration Struct

    /// <summary>
    /// Immutable once built; the default struct value has the cursor disabled, width 0 and an empty
    /// colour.
    /// </summary>
    public struct AlternativeCursorConfiguration
    {
        private bool m_bEnableCursor;
        private int m_iCursorWidth;
        private Color m_cursorColor;

        public AlternativeCursorConfiguration(bool bEnableCursor, int iCursorWidth, Color cursorColor)
        {
            m_bEnableCursor = bEnableCursor;
            m_iCursorWidth = iCursorWidth;
            m_cursorColor = cursorColor;
        }

        public bool EnableCursor
        {
            get
            {
                return m_bEnableCursor;
            }
        }

        public int CursorWidth
        {
            get
            {
                return m_iCursorWidth;
            }
        }

        public Color CursorColor
        {
            get
            {
                return m_cursorColor;
            }
        }
    }

    #endregion

    #region CharactersMappingConfiguration Struct

    /// <summary>
    /// Immutable flag plus table; the default struct value has a null table, so check it before use
    /// even when replacement is off.
    /// </summary>
    public struct CharactersMappingConfiguration
    {
        private bool m_bEnableCharReplacement;
        private System.Collections.Generic.Dictionary<int, int> m_charMappingTable;

        public CharactersMappingConfiguration(bool bEnableCharReplacement, System.Collections.Generic.Dictionary<int, int> charMappingTable)
        {
            m_bEnableCharReplacement = bEnableCharReplacement;
            m_charMappingTable = charMappingTable;
        }

        public bool EnableCharReplacement
        {
            get
            {
                return m_bEnableCharReplacement;
            }
        }
        
        public System.Collections.Generic.Dictionary<int, int> CharMappingTable
        {
            get
            {
                // Returns the shared dictionary, so changes made through it affect every copy of
                // this struct.
                return m_charMappingTable;
            }
        }
    }

    #endregion

    #region ExportConfiguration Class

    /// <summary>
    /// Read-only export settings fixed at construction, including PDF signing details.
    /// </summary>
    public class ExportConfiguration
    {
        private int m_iTextTableColumnBlankPadding;
        private string m_sTextTableColumnSuffix;

        private bool m_bEnablePDFExport;
        private bool m_bEnableRTFExport;
        
        private bool m_bEnablePDFDigitalSignature;
        private string m_sPDFDigitalSignatureCertificateFile;
        /// <summary>
        /// Held as plain text in memory for the lifetime of this object.
        /// </summary>
        private string m_sPDFDigitalSignatureCertificatePassword;
        private string m_sPDFDigitalSignatureTimeServerURL;

        public ExportConfiguration(int iTextTableColumnBlankPadding, string sTextTableColumnSuffix,
                                   bool bEnablePDFExport, bool bEnableRTFExport,
                                   bool bEnablePDFDigitalSignature, string sPDFDigitalSignatureCertificateFile,
                                   string sPDFDigitalSignatureCertificatePassword,
                                   string sPDFDigitalSignatureTimeServerURL)
        {
            m_iTextTableColumnBlankPadding = iTextTableColumnBlankPadding;
            m_sTextTableColumnSuffix = sTextTableColumnSuffix;
            
            m_bEnablePDFExport = bEnablePDFExport;
            m_bEnableRTFExport = bEnableRTFExport;

            m_bEnablePDFDigitalSignature = bEnablePDFDigitalSignature;
            m_sPDFDigitalSignatureCertificateFile = sPDFDigitalSignatureCertificateFile;
            m_sPDFDigitalSignatureCertificatePassword = sPDFDigitalSignatureCertificatePassword;
            m_sPDFDigitalSignatureTimeServerURL = sPDFDigitalSignatureTimeServerURL;
        }

        public int TextTableColumnBlankPadding
        {
            get
            {
                return m_iTextTableColumnBlankPadding;
            }
        }

        public string TextTableColumnSuffix
        {
            get
            {
                return m_sTextTableColumnSuffix;
            }
        }

		public bool EnablePDFExport
		{
			get
			{
				return m_bEnablePDFExport;
			}
		}

		public bool EnableRTFExport
		{
			get
			{
				return m_bEnableRTFExport;
			}
        }

        public bool EnablePDFDigitalSignature
        {
            get
            {
                return m_bEnablePDFDigitalSignature;
            }
        }
        
        public string PDFDigitalSignatureCertificateFile
        {
            get
            {
                return m_sPDFDigitalSignatureCertificateFile;
            }
        }

        public string PDFDigitalSignatureCertificatePassword
        {
            get
            {
                return m_sPDFDigitalSignatureCertificatePassword;
            }
        }

        public string PDFDigitalSignatureTimeServerURL
        {
            get
            {
                return m_sPDFDigitalSignatureTimeServerURL;
            }
        }
    }

    #endregion

	#region ColorCodingConfiguration

	/// <summary>
	/// Colour coding settings; only the apply flag and the container can change after construction.
	/// </summary>
	public abstract class ColorCodingConfiguration
	{
		private bool m_bApplyColorCoding;
		private ColorCodingContainer m_ColorCodingContainer;

		private Color m_NeutralBackgroundColor;
		private Color m_NeutralTextColor;
		
		private bool m_bAlwaysApplyNeutralColors;

		public abstract void WriteApplyColorCoding(bool value);
		public abstract void WriteColorCodingContainer(ColorCodingContainer colorCodingContainer);

		public ColorCodingConfiguration(ColorCodingContainer colorCodingContainer, bool bApplyColorCoding,  Color neutralBackgroundColor, 
			Color neutralTextColor, bool bAlwaysApplyNeutralColors)
		{
			m_ColorCodingContainer = colorCodingContainer;
			m_bApplyColorCoding = bApplyColorCoding;
			m_NeutralBackgroundColor = neutralBackgroundColor;
			m_NeutralTextColor = neutralTextColor;
			m_bAlwaysApplyNeutralColors = bAlwaysApplyNeutralColors;
		}

		public bool ApplyColorCoding
		{
			get
			{
				return m_bApplyColorCoding;
			}
			set
			{
				m_bApplyColorCoding = value;
			}
		}


		public ColorCodingContainer ColorCodingContainer
		{
			get
			{
				return m_ColorCodingContainer;
			}
			set
			{
				m_ColorCodingContainer = value;
			}
		}

		public Color NeutralBackgroundColor
		{
			get
			{
				return m_NeutralBackgroundColor;
			}
		}

		public Color NeutralTextColor
		{
			get
			{
				return m_NeutralTextColor;
			}
		}

		public bool AlwaysApplyNeutralColors
		{
			get
			{
				return m_bAlwaysApplyNeutralColors;
			}
		}
	}
	#endregion

	#region LinkedStudiesConfiguration Class

	/// <summary>
	/// Read-only header and body templates for linked studies.
	/// </summary>
	public class LinkedStudiesConfiguration
	{
		private string m_sLinkedStudiesMaterTemplateHeader;
		private string m_sLinkedStudiesMaterTemplateBody;
		private bool m_bAddLinkedStudiesToMasterTemplateManually;

		public LinkedStudiesConfiguration(string sLinkedStudiesMaterTemplateHeader, string sLinkedStudiesMaterTemplateBody, bool bAddLinkedStudiesToMasterTemplateManually)
		{
			m_sLinkedStudiesMaterTemplateHeader = sLinkedStudiesMaterTemplateHeader;
			m_sLinkedStudiesMaterTemplateBody = sLinkedStudiesMaterTemplateBody;
			m_bAddLinkedStudiesToMasterTemplateManually = bAddLinkedStudiesToMasterTemplateManually;
		}

		public string LinkedStudiesMaterTemplateHeader
		{
			get
			{
				return m_sLinkedStudiesMaterTemplateHeader;
			}
		}

		public string LinkedStudiesMaterTemplateBody
		{
			get
			{
				return m_sLinkedStudiesMaterTemplateBody;
			}
		}

		public bool AddLinkedStudiesToMasterTemplateManually
		{
			get
			{
				return m_bAddLinkedStudiesToMasterTemplateManually;
			}
		}

	}

	#endregion

	#region MasterTemplateTextLocationHelper

	/// <summary>
	/// Converts TextLocationOption to and from its lowercase string form.
	/// </summary>
	public class MasterTemplateTextLocationHelper
	{
		public static string ToString(TextLocationOption addendumLocationOption)
		{
			// For example, AboveBody becomes "abovebody"; FromString ignores case, so the two
			// round-trip.
			return addendumLocationOption.ToString().ToLower();
		}

		/// <summary>
		/// An empty string returns AboveBody without logging; an unparseable string logs an error
		/// and also returns AboveBody.
		/// </summary>
		public static TextLocationOption FromString(string s)
		{
			TextLocationOption ret = TextLocationOption.AboveBody;
			// A null string passes this check and reaches Enum.Parse, which throws; the catch then
			// logs it and AboveBody is returned.
			if (string.Empty != s)
			{
				try
				{
					// Enum.Parse also accepts numeric strings, so "7" yields a value even if no
					// member has it.
					ret = (TextLocationOption)Enum.Parse(typeof(TextLocationOption), s, true);
				}
				catch (Exception e)
				{
					Infra.Log.Error((Infra.PackageID)4890000, "AddendumLocationOption.FromString() cannot parse string: " + s, e);
				}
			}
			return ret;
		}
	}

	#endregion
}
