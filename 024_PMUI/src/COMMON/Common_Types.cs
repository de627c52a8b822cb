namespace COMMON
{
	public enum ICON_SIZE
	{
		SMALL_ICON,
		STANDARD_ICON,
		LARGE_ICON
	}

	public enum NODES_HELPER_TYPE
	{
		PATIENT_NODE,
		STUDY_NODE,
		SERIES_NODE,
		IMAGE_NODE,
		/// <summary>
		/// MAX_HELPERS equals the helper type count (4), so it can size per-type arrays.
		/// </summary>
		MAX_HELPERS
	}

	public delegate void	ProduceCommandHandler(REPINFRA.BaseEventArgs args);

	public enum SELECTION_TYPE
	{
		PATIENT_SEL,
		STUDY_SEL,
		SERIES_GROUP_SEL,
		IMAGE_SEL,
		Count
	}

	public enum SORTING_ORDER
	{
		SORT_ASC,
		SORT_DESC
	}

	public enum STUDY_ACTION_TYPE
	{
		EXPLORE_STUDY,
		LOAD_STUDY,
		NO_ACTION
	}

	public struct SelObject
	{
		public int			nModelID;
		public string		sNameUnique;
	}

	public enum VIEWS
	{
		STUDIES_LIST_VIEW,
		SERIES_VIEW,
		MINI_MONITORS_VIEW,
		REPORT_VIEW,
		/// <summary>
		/// MAX_VIEWS equals the real view count (4), and NO_VIEW follows it, so looping below
		/// MAX_VIEWS skips NO_VIEW.
		/// </summary>
		MAX_VIEWS,
		NO_VIEW
	}

	/// <summary>
	/// The views (StudiesList .. Report) index the manager's view array, in the order of VIEWS;
	/// Thumbnails, Text and Report are also the series/report modes of the main form.
	/// </summary>
	public enum VIEW_TYPE
	{
		StudiesList,
		Thumbnails,
		Minimonitors,
		Report,
		Num_Views_Types,
		Text
	}

	public delegate void	WindowClosingHandler();

	public struct popup_item
	{
		public string		m_sName;
		public string		m_sDisplayedName;
		public bool			m_bEnable;
		public bool			m_bVisible;
	}
}
