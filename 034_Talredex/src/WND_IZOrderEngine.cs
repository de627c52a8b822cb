namespace Talredex
{
    using System.Windows.Forms;
    using System.Collections.Generic;
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

	/// <summary>
	/// Contract for tracking the stacking order of panels identified by integer ids. Moving a panel
	/// to front or back must shift the other panels' indices so they stay consistent.
	/// SetPanelZOrder, MoveToFront, MoveToBack, MinimizePanel and RestorePanel return false for an
	/// unknown id. IsPanelVisible also returns false for an unknown id.
	/// </summary>
	public abstract class Wnd_IZOrderEngine
	{
		/// <summary>
		/// Returns a list with all panel id's (unordered).
		/// </summary>
		/// <returns>List of panel id's.</returns>
		public abstract List<int> GetPanels();

		/// <summary>
		/// Retrieve a panel's index from the zorder engine.
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>the zorder panel index of the panel.</returns>
		public abstract int GetPanelZOrder(int panelID);

		/// <summary>
		/// Sets a panel to a new index. 
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <param name="depth">the requested panel index.</param>
		/// <returns>false if panel id is not found.</returns>
		public abstract bool SetPanelZOrder(int panelID, int depth);
        
		/// <summary>
		/// Moves the panel to front. This should effect all other panel's index
		/// by shifting them accordingly. 
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>false if panel id is not found.</returns>
		public abstract bool MoveToFront(int panelID);

		/// <summary>
		/// Moves the panel to back. This should effect all other panel's index
		/// by shifting them accordingly. 
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>false if panel id is not found.</returns>
		public abstract bool MoveToBack(int panelID);

		/// <summary>
		/// Minimizes the panel.
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>false if panel id is not found.</returns>
		public abstract bool MinimizePanel(int panelID);

		/// <summary>
		/// Restores the panel.
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>false if panel id is not found.</returns>
		public abstract bool RestorePanel(int panelID);

		/// <summary>
		/// Checks if the current panel is visible.
		/// </summary>
		/// <param name="panelID">the id of the panel.</param>
		/// <returns>false if panel id is not found or panel not visible.</returns>
		public abstract bool IsPanelVisible(int panelID);

	}
}
