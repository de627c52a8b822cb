	// All flags for a panel
	public enum ZOrderedPanelAttributes
	{
		/// <summary>
		/// Values are distinct bits so attributes can be combined, for example FLOATING | APP_3D
		/// gives 0x09.
		/// </summary>
		NONE = 0x00, FLOATING = 0x01, BACKGROUND = 0x02, ALWAYS_ON_TOP = 0x04, APP_3D = 0x08, UTILITY = 0x10
	}
