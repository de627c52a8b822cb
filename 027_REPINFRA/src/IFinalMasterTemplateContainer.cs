/*
 * Master template container exposing a default final master template.
 */
namespace REPINFRA
{
    public interface IFinalMasterTemplateContainer : IMasterTemplateContainerBase
    {
        IFinalMasterTemplate DefaultFinalMasterTemplate { get; }
    }
}
