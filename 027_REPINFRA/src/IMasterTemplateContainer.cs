/*
 * Master template container that also exposes a read-only default master template.
 */
namespace REPINFRA
{
	public interface IMasterTemplateContainer : IMasterTemplateContainerBase
	{
		IMasterTemplate DefaultMasterTemplate
		{
			get;
		}
	}
}
