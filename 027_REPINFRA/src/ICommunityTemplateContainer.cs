/*
 * Template container that also carries a settable target container and a settable list of
 * clipboard template names.
 */
namespace REPINFRA
{
	using System.Collections.Generic;
	using Infra;
	
	public interface ICommunityTemplateContainer : ITemplateContainer
	{
		ITemplateContainer TargetContainer
		{
			get;
			set;
		}

		List<string> ClipboardTemplateNamesContainer
		{
			get;
			set;
		}
	}
}
