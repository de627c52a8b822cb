namespace REPINFRA
{
	/// <summary>
	/// Template container with a default template that can be read, set or chosen.
	/// </summary>
	public interface IDocumentTemplateContainer : ITemplateContainer
	{
		IDocumentTemplate DefaultTemplate
		{
			get;
			set;
		}
		/// <summary>
		/// Select any template as default to use.
		/// </summary>
		void SelectDefaultTemplate();
		/// <summary>
		/// Returns factory default template name
		/// </summary>
		string FactoryDefaultTemplateName
		{
			get;
		}
	}
}
