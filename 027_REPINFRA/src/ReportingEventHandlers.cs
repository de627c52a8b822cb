/*
 * Delegates for initialization completion, taking only a parameter object, and for progress bar
 * events.
 */
namespace REPINFRA
{
	public delegate void InitializationCompletedHandler(InitializationCompletedParams initializationCompletedParams);

	
	public delegate void ProgressBarEventHandler (
		object o,
		ProgressBarEventArgs e);

}
