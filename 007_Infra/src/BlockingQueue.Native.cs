namespace Infra
{
	public partial class BlockingQueue
	{
		/// <summary>
		/// Closes the queue, so that waiting Dequeue calls return null.
		/// </summary>
		private void DisposeUnmanaged ()
		{
			Close ();
		}
	}
}
