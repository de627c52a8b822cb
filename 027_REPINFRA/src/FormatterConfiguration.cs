using System.Windows.Forms;
using System.Drawing;

namespace REPINFRA
{
	/// <summary>
	/// FormatterConfiguration
	/// </summary>
	public abstract class FormatterConfiguration
	{
        #region memebers

		private int m_iMinFontSize;
		private int m_iMaxFontSize;
		private int m_iDefaultFontSize;
		private int m_iMinZoom;
		private int m_iMaxZoom;
		private int m_iDefaultZoom;
		private bool m_bShowWhiteSpaceCharacters;
		private Color m_HighLightColor;
		private Color m_PenColor;
		private Color m_ForeColor;
		private Color m_BackColor;
		private string m_sDefaultFont;
        private string m_sTextPrecursorInList;

        #endregion members

        #region Public Interface

        /// <summary>
        /// Sizes and zooms are stored as given; nothing here enforces Min &lt;= Default &lt;= Max.
        /// </summary>
        public FormatterConfiguration(int iMinFontSize,
		                              int iMaxFontSize,
		                              int iDefaultFontSize,
		                              int iMinZoom,
		                              int iMaxZoom,
		                              int iDefaultZoom,
		                              bool bShowWhiteSpaceCharacters,
		                              Color HighLightColor,
		                              Color PenColor,
		                              Color ForeColor,
		                              Color BackColor,
		                              string sDefaultFont,
                                      string sTextPrecursorInList)
		{
			m_iMinFontSize = iMinFontSize;
			m_iMaxFontSize = iMaxFontSize;
			m_iDefaultFontSize = iDefaultFontSize;
			m_iMinZoom = iMinZoom;
			m_iMaxZoom = iMaxZoom;
			m_iDefaultZoom = iDefaultZoom;
			m_bShowWhiteSpaceCharacters = bShowWhiteSpaceCharacters;
			m_HighLightColor = HighLightColor;
			m_PenColor = PenColor;
			m_ForeColor = ForeColor;
			m_BackColor = BackColor;
			m_sDefaultFont = sDefaultFont;
            m_sTextPrecursorInList = sTextPrecursorInList;
		}

		public bool WritingDirectionLeftToRight { get; protected set; }

		public int MinFontSize
		{
			get { return m_iMinFontSize; }
		}

		public int MaxFontSize
		{
			get { return m_iMaxFontSize; }
		}

		/// <summary>
		/// The setter does not clamp to MinFontSize..MaxFontSize; callers must persist through
		/// WriteDefaultFontSize first.
		/// </summary>
		public int DefaultFontSize
		{
			get { return m_iDefaultFontSize; }
			set { m_iDefaultFontSize = value; }
		}

		public int MinZoom
		{
			get { return m_iMinZoom; }
		}
		public int MaxZoom
		{
			get { return m_iMaxZoom; }
		}
		/// <summary>
		/// No clamping against MinZoom or MaxZoom; persistence goes through WriteDefaultZoom.
		/// </summary>
		public int DefaultZoom
		{
			get { return m_iDefaultZoom; }
            set { m_iDefaultZoom = value; }
        }
		public bool ShowWhiteSpaceCharacters
		{
			get { return m_bShowWhiteSpaceCharacters; }
			set { m_bShowWhiteSpaceCharacters = value; }
		}

		public Color HighLightColor
		{
			get { return m_HighLightColor; }
			set{ m_HighLightColor = value;}
		}

		public Color PenColor
		{
			get { return m_PenColor; }
            set { m_PenColor = value; }
        }
		/// <summary>
		/// ForeColor is read-only, unlike the other colors, and has no write hook.
		/// </summary>
		public Color ForeColor
		{
			get{ return m_ForeColor;}
		}
		/// <summary>
		/// BackColor can change at runtime; WriteBackColor is expected to be called before this
		/// setter.
		/// </summary>
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; }
		}

		public string DefaultFont
		{
			get { return m_sDefaultFont; }
			set { m_sDefaultFont = value; }
		}

        public string TextPrecursorInList
        {
            get { return m_sTextPrecursorInList; }
        }

		/// <summary>
		/// When updating the settings, this function is called before updating the BackColor value
		/// </summary>
		/// <param name="color">The value the FormatterConfiguration control will get as a backcolor</param>
		public abstract void WriteBackColor( Color color );

		/// <summary>
		/// When updating the settings, this function is called before updating the Formatter Default Zoom
		/// </summary>
		/// <param name="iZoomValue">The new zoom value</param>
		public abstract void WriteDefaultZoom( int iZoomValue );

		/// <summary>
		/// When updating the settings, this function is called before updating the ShowWhiteSpaceCharacters value
		/// </summary>
		/// <param name="bShow">Indicates if whiteSpace characters should be shown or not</param>
		public abstract void WriteShowWhiteSpaceCharacters( bool bShow );

		/// <summary>
		/// When updating the settings, this function is called before updating the HighLightColor value
		/// </summary>
		/// <param name="sHighlightColor">The value the speller will get as a highlight color</param>
		public abstract void WriteHighlightColor( Color sHighlightColor );

        /// <summary>
        /// When updating the settings, this function is called before updating the PenColor value
        /// </summary>
        /// <param name="sPenColor">The value the Formatter will get as a pen color</param>
        public abstract void WritePenColor(Color sPenColor);

		/// <summary>
		/// When updating the settings, this function is called before updating the DefaultFont value
		/// </summary>
		/// <param name="val">The new default font name</param>
		public abstract void WriteDefaultFont( string val );

		/// <summary>
		/// When updating the settings, this function is called before updating the DefaultFontSize value
		/// </summary>
		/// <param name="val">The new font size</param>
		public abstract void WriteDefaultFontSize( int val );

        /// <summary>
        /// Overrides the normal implementation to dump the configuration
        /// in a CFG readable format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Output depends on the public property set, so renames alter the dumped CFG keys.
            return ComponentInfra.PropertiesToString(this);
        }

        #endregion Public Interface
    }
}
