/*
 * Delegate notified when the live-hyperlinks setting changes, carrying its event args.
 */
namespace REPINFRA
{
	public delegate void EnableLiveHyperlinksChangedEventHandler(object sender, EnableLiveHyperlinksChangedEventArgs e);
}
