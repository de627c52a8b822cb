/*
 * Delegate for template events, taking a sender and TemplateEventArgs.
 */
namespace REPINFRA
{
	public delegate void TemplateEventHandler (object o, TemplateEventArgs e);
}
