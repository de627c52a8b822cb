/*
 * Delegate for the found-abbreviation event, carrying FoundAbbreviationEventArgs.
 */
using System.Windows.Forms;

namespace REPINFRA
{
	public delegate void FoundAbbreviationHandler(
		object sender,
		FoundAbbreviationEventArgs e);
}
