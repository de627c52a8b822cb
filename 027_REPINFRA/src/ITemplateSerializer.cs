namespace REPINFRA
{
	/// <summary>
	/// Serializes template content from an editor range; Init must be called with the editor first.
	/// </summary>
	public interface ITemplateSerializer
	{
		void Init(IEditor editor);
		/// <summary>
		/// bAutoTextCreation marks serialization for creating autotext.
		/// </summary>
		bool SerializeTemplateContent(ITemplateBase template, Infra.IRange range, Infra.enSerializeFormat serializeFormat, bool bAutoTextCreation = false);

		Infra.enSerializeFormat SerializeFormat { get; }
	}
}
