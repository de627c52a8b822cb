/*
 * Carries a template name, an ITemplateContainerBase and a FoundAbbreviationContainerType, all set
 * once in the constructor and exposed only through getters, with "reporting.found.abbreviation"
 * passed to BaseEventArgs. Nothing checks the arguments, so null values pass through.
 */
using Infra;

namespace REPINFRA
{
	public class FoundAbbreviationEventArgs : BaseEventArgs
	{
		private string m_TemplateName;
		private ITemplateContainerBase m_TemplateContainer;
		private FoundAbbreviationContainerType m_TemplateContainerType;

		public FoundAbbreviationEventArgs(string _templateName, ITemplateContainerBase _templateContainer, FoundAbbreviationContainerType _templateContainerType)
			: base("reporting.found.abbreviation")
		{
			m_TemplateName = _templateName;
			m_TemplateContainer = _templateContainer;
			m_TemplateContainerType = _templateContainerType;

		}
		public string TemplateName
		{
			get
			{
				return m_TemplateName;
			}
		}

		public ITemplateContainerBase TemplateContainer
		{
			get
			{
				return m_TemplateContainer;
			}
		}

		public FoundAbbreviationContainerType TemplateContainerType
		{
			get
			{
				return m_TemplateContainerType;
			}
		}


	}
}
