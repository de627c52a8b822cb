using Infra;

namespace REPINFRA
{
    /// <summary>
    /// The Appearance configuration
    /// </summary>
    public abstract class AppearanceConfiguration
    {

        #region Members

        private string m_sViewMode;    
        /// <summary>
        /// Both arrays are indexed by the integer value of enReportingApplicationType and must
        /// cover every type in use.
        /// </summary>
        private bool[] m_bPlaybackControlVisible;
        private enLayoutType[] m_enLayoutType;
        private int m_iIndentationSize;
        private bool m_bEnableIndentation;
        private bool m_bEnableContextMenuParagraphFormat;
        private bool m_bEnableContextMenuPageSetup;
        private bool m_bEnableLimitedView;
        private bool m_bKeepPasteFormat;
        private bool m_bEnableContextMenuPageBreak;
        private int m_iNormalViewLeftPadding;
        private int m_iNormalViewTopPadding;
        private enTemplateViewMode m_enTemplateViewMode;
        private enTemplateViewMode m_enAutotextViewMode;

        #endregion Members

        #region Public Interface

        public enum enLayoutType
        {
            Full = 0,
            Limited = 1
        }

        public enum enTemplateViewMode
        {
            TREE_VIEW = 0,
            FLAT_LIST = 1
        }

        public AppearanceConfiguration( string sViewMode,
            bool[] bPlaybackControlVisible,
            enLayoutType[] layoutType,
            int iIndentationSize,
            bool bEnableIndentation,
            bool bEnableContextMenuParagraphFormat,
            bool bEnableContextMenuPageSetup,
            bool bEnableContextMenuPageBreak,
            bool bEnableLimitedView,
            bool bKeepPasteFormat,
            int iNormalViewLeftPadding,
            int iNormalViewTopPadding,
            enTemplateViewMode templateViewMode,
            enTemplateViewMode autotextViewMode
        )
        {
            m_sViewMode = sViewMode;            
            // The arrays are stored by reference; setters write into the caller's arrays.
            m_bPlaybackControlVisible = bPlaybackControlVisible;
            m_enLayoutType = layoutType; 
            m_iIndentationSize = iIndentationSize;
            m_bEnableIndentation = bEnableIndentation;
            m_bEnableContextMenuParagraphFormat = bEnableContextMenuParagraphFormat;
            m_bEnableContextMenuPageSetup = bEnableContextMenuPageSetup;           
            m_bEnableLimitedView = bEnableLimitedView;
            m_bKeepPasteFormat = bKeepPasteFormat;
            m_iNormalViewLeftPadding = iNormalViewLeftPadding;
            m_iNormalViewTopPadding = iNormalViewTopPadding;
            // Assigned out of parameter order; each field still gets its own parameter.
            m_bEnableContextMenuPageBreak = bEnableContextMenuPageBreak;
            m_enTemplateViewMode = templateViewMode;
            m_enAutotextViewMode = autotextViewMode;
        }

        public string ViewMode
        {
            get { return m_sViewMode; }
            // Only changes memory; WriteViewMode must be called first to persist it.
            set { m_sViewMode = value; }
        } 
        
        public int IndentationSize
        {
            get { return m_iIndentationSize; }
            // No write hook exists for indentation size, so this change is not persisted here.
            set { m_iIndentationSize = value; }
        }
         
        public bool EnableIndentation
        {
            get { return m_bEnableIndentation; }
        }

        public bool EnableContextMenuParagraphFormat
        {
            get { return m_bEnableContextMenuParagraphFormat; }
        } 
        
        public bool EnableContextMenuPageSetup
        {
            get { return m_bEnableContextMenuPageSetup; }
        }

        public bool EnableContextMenuPageBreak
        {
            get { return m_bEnableContextMenuPageBreak; }
        }

        public bool EnableLimitedView
        {
            get { return m_bEnableLimitedView; }
        }
 
        /// <summary>
        /// Throws IndexOutOfRangeException if the array has no entry for this application type.
        /// </summary>
        public bool IsPlaybackControlVisible(enReportingApplicationType application_type)
        {
            return m_bPlaybackControlVisible[(int)application_type];
        }
        public void SetPlaybackControlVisible(enReportingApplicationType application_type, bool val)
        {
            m_bPlaybackControlVisible[(int)application_type] = val;
        }        

        /// <summary>
        /// When limited view is disabled this always returns Full, whatever the array holds for the
        /// application type.
        /// </summary>
        public enLayoutType GetLayoutType(enReportingApplicationType application_type)
        {
            if ( !EnableLimitedView )
            {
                return enLayoutType.Full;
            }
            return m_enLayoutType[(int)application_type];
        }
        /// <summary>
        /// Ignored silently while limited view is disabled, so a stored Limited value cannot be set
        /// then.
        /// </summary>
        public void SetLayoutType(enReportingApplicationType application_type, enLayoutType val)
        {
            if ( EnableLimitedView )
            {
                m_enLayoutType[(int)application_type] = val;
            }
        }

        public bool KeepPasteFormat
        {
            get { return m_bKeepPasteFormat; }
        }

        public int NormalViewLeftPadding
        {
            get { return m_iNormalViewLeftPadding; }
        }

        public int NormalViewTopPadding
        {
            get { return m_iNormalViewTopPadding; }
        }

        public enTemplateViewMode TemplateViewMode
        {
            get { return m_enTemplateViewMode; }
            set { m_enTemplateViewMode = value; }
        }

        public enTemplateViewMode AutotextViewMode
        {
            get { return m_enAutotextViewMode; }
            set { m_enAutotextViewMode = value; }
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
        #endregion Public Interface
    }
}
