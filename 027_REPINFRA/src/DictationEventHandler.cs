
/*
 * Delegate for the personal-lexicon-ended notification, carrying PersonalLexiconEventArgs.
 */
namespace REPINFRA
{
	public delegate void PersonalLexiconEndedHandler(
		object sender,
		PersonalLexiconEventArgs args);
}
