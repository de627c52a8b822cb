/*
 * Master template container exposing a default wetread master template.
 */
namespace REPINFRA
{
    public interface IWetreadMasterTemplateContainer : IMasterTemplateContainerBase
    {
        IWetreadMasterTemplate DefaultWetreadMasterTemplate { get; }
    }
}
