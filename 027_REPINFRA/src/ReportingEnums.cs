using Infra;

namespace REPINFRA
{
	/// <summary>
	/// Specifies the visibility options of the main panes of the RepInfraSettings class.
	/// </summary>
	public enum ContextPaneMode{ ON, OFF, REPLACE_ORDER, SIDE_BY_SIDE }

	/// <summary>
	/// Specifies the behavior of the RepInfraSettings class when a fatal error occurs in the current report not yet associated.
	/// </summary>
	public enum NotificationType { MESSAGE_BOX, BALLOON, NONE}

	/// <summary>
	/// Represents the preferences to what style the generated Snapshot and Timer recoverable data 
	/// will be serialized to. This is required for compatability with next and previous versions of
	/// RepInfra.
	/// </summary>
	public enum ExportMode
	{
		/// <summary>
		/// The mode picks the recovery data layout, so a writer and a reader must use the same
		/// mode.
		/// </summary>
		Regular, // writes and reads single binary file
		NoKeyImages, // writes and reads an extra folder with files that represents different key image data
		// export of a report's content: key images bound into the export or left out of it
		WITH_BOUND_KEY_IMAGES,
		WITHOUT_BOUND_KEY_IMAGES
	}
}
