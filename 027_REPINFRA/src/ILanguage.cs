/*
 * Looks up the text string for a MessageTag value.
 */
namespace REPINFRA
{
	public interface ILanguage
	{
		string GetText(MessageTag MessageTag);
	}
}
