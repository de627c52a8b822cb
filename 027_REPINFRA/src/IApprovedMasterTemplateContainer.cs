/*
 * Master template container exposing a default approved master template.
 */
namespace REPINFRA
{
    public interface IApprovedMasterTemplateContainer : IMasterTemplateContainerBase
    {
        IApprovedMasterTemplate DefaultApprovedMasterTemplate { get; }
    }
}
