/*
 * Master template container that also exposes a default addendum master template.
 */
namespace REPINFRA
{
    public interface IAddendumMasterTemplateContainer : IMasterTemplateContainerBase 
    {
        IAddendumMasterTemplate DefaultAddendumMasterTemplate { get; }
    }
}
