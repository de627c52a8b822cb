/*
 * Delegates for prior-link events and for passing HTML data, each with a sender.
 */
namespace REPINFRA
{
	public delegate void PriorlinkEventHandler (object o, PriorlinkEventArgs e);
	public delegate void HTMLDataEventHandler(object o, HTMLDataArgs e);

}
