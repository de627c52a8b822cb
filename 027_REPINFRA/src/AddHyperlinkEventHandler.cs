/*
 * Four delegate signatures for adding and editing hyperlinks, each taking a sender and
 * HyperlinkEventArgs.
 */
namespace REPINFRA
{
	public delegate void AddHyperlinkEventHandler (object o, HyperlinkEventArgs e);
	public delegate void AddHyperlinkHandler (object sender, HyperlinkEventArgs e);
	public delegate void EditHyperlinkEventHandler (object o, HyperlinkEventArgs e);
	public delegate void EditHyperlinkHandler (object sender, HyperlinkEventArgs e);

}
