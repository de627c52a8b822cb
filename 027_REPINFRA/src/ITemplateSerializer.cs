/*
 * Contract for serializing a template's content from an editor range in a chosen format, with the
 * editor supplied through Init.
 */
namespace REPINFRA
{
	public interface ITemplateSerializer
	{
		void Init(IEditor editor);
		bool SerializeTemplateContent(ITemplateBase template, REPINFRA.IRange range, REPINFRA.enSerializeFormat serializeFormat, bool bAutoTextCreation = false);

		REPINFRA.enSerializeFormat SerializeFormat { get; }
	}
}
