namespace REPINFRA
{
  /// <summary>
	/// Defines the behavior of the progress bar control.
	/// </summary>
	/// <remarks>
	/// Used by template containers.
	/// </remarks>
	public interface IProgressBar
	{
		/// <summary>
		/// Updates progress bar value.
		/// If the value is equal to Maximum then progress bar is hidden.
		/// </summary>
		/// <param name="sText">Text to display. (If null has no effect)</param>
		/// <param name="iProgress">New value for the progress bar.</param>
		void Show(string sText, int iProgress);
		/// <summary>
		/// Like Show, but with a timeout, in the same unit the implementation uses.
		/// </summary>
		void TimerShow(int timout, string sText, int iProgress);
		/// <summary>
		/// Hide the progress bar
		/// </summary>
		void Hide();
		/// <summary>
		/// Invert the visibility of the progress bar.
		/// </summary>
		void Toggle();
		/// <summary>
		/// Write-only; it sets the bar value without changing the text.
		/// </summary>
		int Progress { set; }
	};
}
