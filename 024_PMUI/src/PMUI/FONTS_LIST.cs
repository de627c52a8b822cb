namespace PMUI
{
    /// <summary>
    /// An enum of font sizes to be used by the GUI windows
    /// </summary>
	public enum FONTS_LIST
	{
        /// <summary>
        /// This is the default font size.
        /// This should be the size to use, in most cases.
        /// </summary>
	    LIST_FONT_SIZE,
        /// <summary>
        /// Font size for the top title in the studies list header button.
        /// </summary>
        STUDY_HEADER_TOP_TITLE,
        /// <summary>
        /// Font size for the bottom title in the studies list header button.
        /// </summary>
        STUDY_HEADER_BOTTOM_TITLE,
		/// <summary>
        /// number of font elements in the enum.
        /// </summary>
		MAX_FONTS_ELEMENTS
	}
}
