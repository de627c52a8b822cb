namespace PMUI
{
	/// <summary>
	/// Summary description for PMUI_SelectionManager.
	/// </summary>
	public class PMUI_SelectionManager:COMMON.Common_BaseSelectionManager
	{
		/// <summary>
		/// Adds nothing to the base selection manager.
		/// </summary>
		public PMUI_SelectionManager()
		{
		}
	}
}
